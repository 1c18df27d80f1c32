/*
 * Draws a link cell whose text holds several semicolon-separated links side by side, and reports
 * which one was clicked. Paint splits the text and saves the pieces and their rectangles in
 * fields. OnContentClick uses those fields to match the cursor to a piece, so a click relies on an
 * earlier Paint of the current value. The piece is passed on only when the grid is a
 * DataGridViewEx.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GarriRel.tool
{
    /// <summary>
    /// 生成DataGridView多链接列
    /// </summary>
    public class DataGridMulLinkCell : DataGridViewLinkCell
    {
        string[] values;
        Rectangle[] recs;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            values = formattedValue.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (values != null && values.Length > 0)
            {
                recs = new Rectangle[values.Length];
                // The width is split evenly by integer division. For example, a 100-pixel cell
                // with three links gives 33-pixel slots and leaves one pixel unused at the right.
                int w = cellBounds.Width / values.Length;
                for (int i = 0; i < values.Length; i++)
                {
                    recs[i] = new Rectangle(cellBounds.X + w * i, cellBounds.Y, w, cellBounds.Height);
                    base.Paint(graphics, clipBounds, recs[i], rowIndex, cellState, values[i], values[i], errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
            else
            {
                // With no links the cell is still painted, empty, and holds no link rectangles.
                recs = null;
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }

        /// <summary>
        /// The links span the whole cell, so the whole cell takes content clicks, not only the
        /// width of the joined text.
        /// </summary>
        protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            return new Rectangle(Point.Empty, GetSize(rowIndex));
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            if(this.DataGridView != null && this.DataGridView is DataGridViewEx && this.recs != null)
            {
                // The cursor is converted to grid client coordinates, the same space as the
                // cellBounds used to build recs.
                var p = this.DataGridView.PointToClient(Cursor.Position);
                for (int i = 0; i < recs.Length; i++)
                {
                    // Only X is compared because every slot spans the cell's full height. A point
                    // on a shared edge goes to the left slot, since the loop stops at the first
                    // match.
                    if(p.X <= recs[i].Right && p.X >= recs[i].Left)
                    {
                        (this.DataGridView as DataGridViewEx).RaiseMulLinkCellContentClickEvent(values[i],e);
                        break;
                    }
                }
            }
        }
    }
}
