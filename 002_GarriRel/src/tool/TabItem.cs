/*
 * Represents one tab: it stores text, state and six outline points, builds its outline from a
 * start point, hit-tests the mouse against it, and draws itself with the colors and fonts of its
 * parent TabItemsControl. TabCollection calls CalculatePoints first, then CalculateStatus or
 * ClickHandle as the mouse moves or clicks, and then Render. Hit testing uses the box from
 * Points[4].X to Points[1].X and from Points[1].Y to Points[4].Y, so it only works after the
 * points are computed. Hovering sets Checked, a click sets Selected, and Selected is cleared only
 * by a click that lands on another tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 标签页项
    /// </summary>
    public class TabItem
    {
        /// <summary>
        /// 角度π／６
        /// </summary>
        private double Angle_fir = Math.PI / 6;
        /// <summary>
        /// 角度π／３
        /// </summary>
        private double Angle_sec = Math.PI / 3;
        /// <summary>
        /// 标签页项名称
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// 标签页项名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 标签页项附加数据
        /// </summary>
        private object _tag;
        /// <summary>
        /// 标签页项附加数据
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// 标签页项显示文本
        /// </summary>
        private string _text;
        /// <summary>
        /// 标签页项显示文本
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// 标签页项的展开长度
        /// </summary>
        private int _TabLayoutLength = 50;
        /// <summary>
        /// 标签页项的展开长度
        /// </summary>
        public int TabLayoutLength
        {
            get { return _TabLayoutLength; }
            set { _TabLayoutLength = value; }
        }
        /// <summary>
        /// 索引
        /// </summary>
        private int _Index = -1;
        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// 坐标
        /// </summary>
        private Point[] _Points = new Point[6];
        /// <summary>
        /// 坐标
        /// </summary>
        public Point[] Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        /// <summary>
        /// 标签页项状态
        /// </summary>
        private TabStatus _TabStatus;
        /// <summary>
        /// 标签页项状态
        /// </summary>
        public TabStatus TabStatus
        {
            get { return _TabStatus; }
            set { _TabStatus = value; }
        }
        /// <summary>
        /// 父级选项卡控件
        /// </summary>
        private TabItemsControl _ParentControl;
        /// <summary>
        /// 父级选项卡控件
        /// </summary>
        public TabItemsControl ParentControl
        {
            get
            {
                return _ParentControl;
            }
            set 
            {
                _ParentControl = value;
            }
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// 鼠标经过事件
        /// </summary>
        public event EventHandler MouseHover;
        /// <summary>
        /// 双击事件
        /// </summary>
        public event EventHandler DoubleClick;
        /// <summary>
        /// 初始化标签页项
        /// </summary>
        public TabItem()
        {
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        protected virtual void OnClick(object sender, EventArgs e)
        {
            if (Click != null)
            { 
                Click(sender, e);
            }
            // The parent is always notified after the item's own handlers, with the parent as
            // sender, so ParentControl must be set before a click arrives.
            ParentControl.OnTabItemsClick(ParentControl, new TabItemsClickEventArgs(this));
        }
        /// <summary>
        /// 鼠标经过事件
        /// </summary>
        protected virtual void OnMouseHover(object sender, EventArgs e)
        { 
            if (MouseHover != null) { MouseHover(sender, e); }
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        protected virtual void OnDoubleClick(object sender, EventArgs e)
        { 
            if (DoubleClick != null) { DoubleClick(sender, e); }
        }
        /// <summary>
        /// 验证是否在控件当中
        /// </summary>
        /// <param name="pt">点</param>
        public bool ValidateInControl(Point pt)
        {
            // A rectangle test, not a polygon test. In the horizontal layout, the slanted left
            // strip and the right tip fall outside the box.
            if (pt.X >= _Points[4].X && pt.X <= Points[1].X &&
                pt.Y >= _Points[1].Y && pt.Y <= Points[4].Y)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 验证是否在控件当中
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        public bool ValidateInControl(int x, int y)
        {
            return ValidateInControl(new Point(x, y));
        }
        /// <summary>
        /// 初始化坐标
        /// </summary>
        /// <param name="spt">起始点</param>
        /// <param name="heightorwidth">高或宽</param>
        /// <param name="splitwidth">起始分割位</param>
        public Point[] CalculatePoints(Point spt, int heightorwidth, int splitwidth)
        {
            // The size is stored so that Render can size the text rectangle without recomputing
            // it.
            this._heightorwidth = heightorwidth;

            if (ParentControl.TabAlignLayout == TabAlignLayout.Horizonal)
            {
                // Example with start (5,5), split 0, thickness 30 and length 50: P0=(5,5),
                // P1=(72,5), P2=(79,17), P3=(72,35), P4=(22,35). The hit box is x 22..72 and y
                // 5..35.
                _Points[0] = new Point(spt.X + splitwidth, spt.Y);
                // The top edge is the length plus the slant width thickness·tan30°, so the text
                // area from P4 to P3 keeps the full TabLayoutLength.
                _Points[1] = new Point((int)(heightorwidth * Math.Tan(Angle_fir) + TabLayoutLength) 
                    + _Points[0].X, _Points[0].Y);
                _Points[2] = new Point((int)(heightorwidth * Math.Cos(Angle_sec) * Math.Sin(Angle_fir))
                    + _Points[1].X, (int)(heightorwidth * Math.Cos(Angle_sec) * Math.Cos(Angle_fir)) 
                    + _Points[1].Y);
                _Points[3] = new Point(_Points[1].X, _Points[1].Y + heightorwidth);
                _Points[4] = new Point(_Points[3].X - TabLayoutLength, _Points[3].Y);
                _Points[5] = _Points[0];
            }
            else
            {
                // Vertical tabs stack downward: the split shifts the start down, the width runs
                // along X and TabLayoutLength runs along Y.
                _Points[0] = new Point(spt.X, spt.Y + splitwidth);
                _Points[1] = new Point(spt.X + heightorwidth, _Points[0].Y);
                // The right edge stops about half the width short of the bottom, and P3 sits at
                // the bottom about half the width in from the right, which cuts the lower right
                // corner at roughly 45 degrees.
                _Points[2] = new Point(_Points[1].X, _Points[1].Y + TabLayoutLength - (int)(heightorwidth / 2
                    * Math.Tan(Angle_fir*1.5)));
                _Points[3] = new Point(_Points[2].X - heightorwidth / 2, _Points[1].Y + TabLayoutLength);
                _Points[4] = new Point(_Points[0].X, _Points[0].Y + TabLayoutLength);
                _Points[5] = _Points[0];
            }

            return Points;
        }

        /// <summary>
        /// 计算状态
        /// </summary>
        public void CalculateStatus(Point pt)
        {
            // Uses the same box as ValidateInControl. Checked marks the hover highlight, and a
            // Selected tab is never downgraded here.
            if (pt.X >= _Points[4].X && pt.X <= Points[1].X &&
                pt.Y >= _Points[1].Y && pt.Y <= Points[4].Y)
            {
                if (_TabStatus != TabStatus.Selected)
                {
                    _TabStatus = TabStatus.Checked;
                }
            }
            else
            {
                if (_TabStatus != TabStatus.Selected)
                {
                    _TabStatus = TabStatus.Common;
                }
            }
        }

        private int _heightorwidth;

        /// <summary>
        /// 计算显示
        /// </summary>
        /// <param name="g">绘图操作</param>
        public virtual void Render(Graphics g)
        {
            // Checked and Selected both draw with the selected colors and font; only Common uses
            // the common set.
            Color bc = this.TabStatus != TabStatus.Common ? 
                ParentControl.SelectedBackColor : ParentControl.CommonBackColor;
            Color fc = this.TabStatus != TabStatus.Common ?
                ParentControl.SelectedForeColor : ParentControl.CommonForeColor;
            Pen pen = new Pen(bc);
            Font font = this.TabStatus != TabStatus.Common ?
                ParentControl.SelectedFont : ParentControl.CommonFont;
            // Outline and fill use the same color, so the tab appears as one solid shape.
            g.DrawPolygon(pen, _Points);
            pen.Dispose();
            using (Brush fill = new SolidBrush(bc))
            {
                g.FillPolygon(fill, _Points);
            }

            using (StringFormat sf = new StringFormat())
            using (Brush textBrush = new SolidBrush(fc))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;

                if (ParentControl.TabAlignLayout == TabAlignLayout.Verticality)
                {
                    sf.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
                    // Vertical text runs down a box from P0 that is the tab's width across and
                    // TabLayoutLength down.
                    g.DrawString(Text, font, textBrush, new Rectangle(_Points[0].X,
                        _Points[0].Y + 2, _heightorwidth, TabLayoutLength), sf);
                }
                else
                {
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    // Horizontal text is centered in the hit box, starting at P4.X so it avoids
                    // the slanted left strip.
                    g.DrawString(Text, font, textBrush, new Rectangle(_Points[4].X,
                        _Points[1].Y + 2, TabLayoutLength, _heightorwidth), sf);
                }
            }
        }
        /// <summary>
        /// 点击处理
        /// </summary>
        public void ClickHandle(Point pt)
        {
            // Only the tab under the click becomes Selected and raises Click. Every other tab is
            // reset to Common.
            if (ValidateInControl(pt))
            {
                _TabStatus = TabStatus.Selected;
                // State is set before Click is raised, so handlers and the parent already see this
                // tab as Selected.
                OnClick(this, new EventArgs());
            }
            else
            {
                _TabStatus = TabStatus.Common;
            }
        }
    }
}
