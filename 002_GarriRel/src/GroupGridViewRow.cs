using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace GarriRel
{
    /// <summary>
    /// 组行
    /// </summary>
    public class GroupGridViewRow : DataGridViewRow
    {
        //可见性
        public bool IsExpanded { private set; get; }

        //组标题
        public string Title { set; get; }

        //父Grid
        public GroupGridView ParentGridView { set; get; }

        /// <summary>
        /// Child rows owned by this group. Expand and collapse change visibility of these rows
        /// only.
        /// </summary>
        private List<DataGridViewRow> groupRows { set; get; }

        public GroupGridViewRow()
            : base()
        {
            IsExpanded = false;
            groupRows = new List<DataGridViewRow>();
        }

        /// <summary>
        /// 展开组
        /// </summary>
        public void ExpandGroup()
        {
            // The state flag is updated even when the group has no rows.
            IsExpanded = true;
            foreach (DataGridViewRow row in groupRows)
            {
                row.Visible = true;
            }
        }

        /// <summary>
        /// 收缩组
        /// </summary>
        public void CollapseGroup()
        {
            IsExpanded = false;
            foreach (DataGridViewRow row in groupRows)
            {
                row.Visible = false;
            }
        }

        /// <summary>
        /// 转换组状态，展开与收缩转换
        /// </summary>
        public void Toggle()
        {
            if (IsExpanded)
            {
                CollapseGroup();
            }
            else
            {
                ExpandGroup();
            }
        }

        /// <summary>
        /// Mirrors the glyph box drawn in Paint: x from 5 to 15 past the row's left edge, y
        /// starting at (Height-6)/2-2. For a row height of 22, the y range is 6 to 16.
        /// ParentGridView must be set before this is called.
        /// </summary>
        public bool IsIconHit(DataGridViewCellMouseEventArgs e)
        {
            System.Drawing.Rectangle rect = ParentGridView.GetRowDisplayRectangle(e.RowIndex, false);
            // e.X is relative to the clicked cell, so it is moved into grid coordinates first, and
            // then by the horizontal scroll, which Paint takes off the glyph.
            int x = e.X + ParentGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left
                + ParentGridView.HorizontalScrollingOffset;

            if (x > rect.Left + 5 && x < rect.Left + 15 &&
                e.Y > (rect.Height - 1 - 5) / 2 - 2 && e.Y < (rect.Height - 1 - 5) / 2 + 10 - 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mono clones a row member by member, so each clone gets its own list of child rows.
        /// </summary>
        public override object Clone()
        {
            GroupGridViewRow row = (GroupGridViewRow)base.Clone();
            row.groupRows = new List<DataGridViewRow>();
            return row;
        }

        public DataGridViewRow AddRowToGroup(params object[] values)
        {
            // Child rows use the grid's RowTemplate, and values are given in column order. A new
            // row stays visible until CollapseGroup runs.
            DataGridViewRow row = ParentGridView.RowTemplate.Clone() as DataGridViewRow;
            if (row == null)
            {
                throw new NullReferenceException("行模板为空或者组模板类型不是DataGridViewRow");
            }

            row.CreateCells(ParentGridView, values);
            ParentGridView.Rows.Add(row);
            groupRows.Add(row);

            return row;
        }

        #region 处理Paint

        /// <summary>
        /// 重绘组行
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="rowBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="rowState"></param>
        /// <param name="isFirstDisplayedRow"></param>
        /// <param name="isLastVisibleRow"></param>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            // Background and bottom line span only the visible columns, not the whole client
            // width.
            int width = ParentGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);

            Color backColor;
            // A selected group row uses the selection color so it matches selected child rows.
            if (Selected)
                backColor = ParentGridView.DefaultCellStyle.SelectionBackColor;
            else
                backColor = ParentGridView.DefaultCellStyle.BackColor;

            // Draw Background
            using (Brush gridBrush = new SolidBrush(backColor))
            {
                graphics.FillRectangle(gridBrush, rowBounds.X, rowBounds.Y, width, rowBounds.Height);
            }

            // Draw border on bottom
            using (Brush gridLinePen = new SolidBrush(Color.FromKnownColor(KnownColor.GradientActiveCaption)))
            {
                // Bottom border is 2 px high, drawn inside the row bounds.
                graphics.FillRectangle(gridLinePen, rowBounds.Left, rowBounds.Top + rowBounds.Height - 2, width, 2);
            }

            using (StringFormat format = new StringFormat())
            using (Font Font = new Font(ParentGridView.Font, FontStyle.Bold))
            using (Brush textBrush = new SolidBrush(ParentGridView.DefaultCellStyle.ForeColor))
            {
                format.LineAlignment = StringAlignment.Center;

                //draw text
                // The title is drawn once across the row, starting 20 px in to clear the glyph at +5.
                // It moves with horizontal scrolling.
                graphics.DrawString(Title, Font, textBrush, rowBounds.Left - ParentGridView.HorizontalScrollingOffset + 20, rowBounds.Top + rowBounds.Height / 2, format);
            }


            int x = rowBounds.Left - ParentGridView.HorizontalScrollingOffset + 5;       //the x coordinate of the left side of the box.
            // Same formula as IsIconHit. For a row height of 22, this is Top + 6.
            int y = rowBounds.Y + (rowBounds.Height - 1 - 5) / 2 - 2;   //the y coordinate of the top of the box

            //draw the expand/collpase rectangle 
            if (Application.RenderWithVisualStyles)
            {
                VisualStyleRenderer renderer;
                // Themed tree glyphs are used when visual styles are active; otherwise a boxed
                // minus or plus is drawn by hand.
                if (IsExpanded)
                    renderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Opened);
                else
                    renderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Closed);

                Rectangle newRect = new Rectangle(x, y, 10, 10);
                renderer.DrawBackground(graphics, newRect);
            }
            else
            {
                int width2 = 8;           //the width of the box
                int height = 8;          //the height of the box

                using (Pen boxPen = new Pen(SystemBrushes.ControlDark))
                using (Pen signPen = new Pen(Color.FromArgb(255, 0, 0, 0)))
                {
                    //draw the box
                    graphics.DrawRectangle(boxPen, x, y, width2, height);
                    graphics.FillRectangle(Brushes.White, x + 1, y + 1, width2 - 1, height - 1);

                    //draw the '-' 
                    graphics.DrawLine(signPen, x + 2, y + 4, x + width2 - 2, y + 4);

                    //if it is not expanded, draw '+'
                    if (IsExpanded == false)
                    {
                        // Adding the vertical bar turns the '-' into a '+' for collapsed groups.
                        graphics.DrawLine(signPen, x + 4, y + 2, x + 4, y + height - 2);
                    }
                }
            }
        }

        #endregion
    }
}
