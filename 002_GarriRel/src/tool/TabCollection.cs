/*
 * Holds the tabs of a TabItemsControl, lays them out one after another, routes mouse hover, leave
 * and click to each tab, and paints them. CalculatePoints must run first: ClickHandle,
 * CalculateStatus and MouseLeave do nothing until it has laid out at least one tab. Layout reads
 * TabAlignLayout from the owning control, so that control has to be set before then.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 选项卡集合
    /// </summary>
    public class TabCollection:Collection<TabItem>
    {
        /// <summary>
        /// 是否计算过
        /// </summary>
        private bool _isCalculate = false;
        /// <summary>
        /// 父级控件
        /// </summary>
        private TabItemsControl _TabItemsControl;
        /// <summary>
        /// 父级控件
        /// </summary>
        public TabItemsControl TabItemsControl
        {
            get { return _TabItemsControl; }
            set { _TabItemsControl = value; }
        }
        /// <summary>
        /// 初始化标签页项集合
        /// </summary>
        public TabCollection()
        {
        }
        /// <summary>
        /// 初始化标签页项集合
        /// </summary>
        /// <param name="tabitemscontrol">标签页选项卡控件</param>
        public TabCollection(TabItemsControl tabitemscontrol)
        {
            // Only this constructor sets the owner; after the parameterless one, the
            // TabItemsControl property must be assigned before CalculatePoints, which dereferences
            // it for every tab.
            _TabItemsControl = tabitemscontrol;
        }
        /// <summary>
        /// 点击处理
        /// </summary>
        public void ClickHandle(Point pt)
        {
            // _isCalculate stays false until CalculatePoints has run with at least one tab, so
            // clicks before layout are ignored.
            if (Count > 0 && _isCalculate)
            {
                bool flag=false;
                for (int i = 0; i < Count; i++)
                {
                    // OR-ing the results makes flag true if the point lies in any tab's hit box.
                    flag |= this[i].ValidateInControl(pt);
                }
                // A click outside every tab returns here, so the current selection is kept instead
                // of being cleared.
                if (!flag) { return; }

                for (int i = 0; i < Count; i++)
                {
                    // Every tab gets the click, so any tab that is not under it loses its state.
                    this[i].ClickHandle(pt);
                }
            }
        }
        /// <summary>
        /// 计算坐标
        /// </summary>
        /// <param name="heightorwidth">高或宽</param>
        /// <param name="splitwidth">开始位置</param>
        public void CalculatePoints(int heightorwidth, int splitwidth, Padding padding)
        {
            // Positions are computed on every call, so tabs added later and size changes get
            // their points too.
            if (Count > 0)
            {
                for (int i = 0; i < Count; i++)
                {
                    Point spt=new Point();

                    // The first tab starts at the padding's top-left corner.
                    if (i == 0)
                    {
                        spt.X = padding.Left;
                        spt.Y = padding.Top;
                    }
                    else
                    {
                        // A horizontal tab starts at the previous tab's Points[1], the top right
                        // of its hit box; a vertical one starts at Points[4], its bottom left. The
                        // split gap is added inside TabItem.CalculatePoints.
                        spt = this._TabItemsControl.TabAlignLayout == TabAlignLayout.Horizonal ? 
                            this[i - 1].Points[1] : this[i-1].Points[4];
                    }

                    // The tab's thickness is the given size less the padding across the layout,
                    // e.g. 40 with top and bottom padding of 5 gives 30. Only the first tab gets a
                    // split of 0, so gaps fall between tabs.
                    this[i].CalculatePoints(spt, this._TabItemsControl.TabAlignLayout == TabAlignLayout.Horizonal ?
                        heightorwidth - padding.Top - padding.Bottom : heightorwidth - padding.Left - padding.Right,
                        i == 0 ? 0 : splitwidth);
                }
                // Once set, the flag is never cleared, so hit testing keeps using the latest
                // computed points.
                _isCalculate = true;
            }
        }
        /// <summary>
        /// Hover update: each tab sets its own Checked or Common state from the point, leaving
        /// Selected tabs as they are.
        /// </summary>
        public void CalculateStatus(Point pt)
        {
            if (Count > 0 && _isCalculate)
            {
                for (int i = 0; i < Count; i++)
                {
                    this[i].CalculateStatus(pt);
                }
            }
        }
        /// <summary>
        /// 处理控件离开
        /// </summary>
        public void MouseLeave()
        {
            if (Count > 0 && _isCalculate)
            {
                for (int i = 0; i < Count; i++)
                {
                    // Leaving the control removes the hover highlight (Checked) but keeps the
                    // Selected tab.
                    if (this[i].TabStatus != TabStatus.Selected)
                    {
                        this[i].TabStatus = TabStatus.Common;
                    }
                }
            }
        }
        /// <summary>
        /// 计算指针信息
        /// </summary>
        public Cursor CalculateCursor(Point pt)
        {
            // Unlike the other handlers, this does not wait for layout; a Hand cursor is shown
            // over any tab's hit box.
            bool flag = false;
            for (int i = 0; i < Count; i++)
            {
                flag |= this[i].ValidateInControl(pt);
            }
            if (!flag) { return Cursors.Default; }
            return Cursors.Hand;
        }
        /// <summary>
        /// 计算状态
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        public void CalculateStatus(int x, int y)
        {
            CalculateStatus(new Point(x, y));
        }
        /// <summary>
        /// 计算显示
        /// </summary>
        /// <param name="g">绘制操作</param>
        public virtual void Render(Graphics g)
        {
            // Tabs are painted in index order, so a later tab draws over an earlier one where
            // their shapes overlap.
            if (Count > 0)
            {
                for (int i = 0; i < Count; i++)
                {
                    this[i].Render(g);
                }
            }
        }
    }
}
