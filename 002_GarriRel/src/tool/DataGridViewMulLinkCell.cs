/*
 * Provides a link column whose cells are built from a DataGridMulLinkCell template. It also
 * provides drawing helpers: a dot grid set pixel by pixel through GDI, and a small filled triangle
 * pointing in a given direction.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing;

namespace GarriRel.tool
{
    /// <summary>
    /// DataGridView link column that supports multi-link cells.
    /// </summary>
    public class DataGridViewMulLinkCellColumn : DataGridViewLinkColumn
    {
        public DataGridViewMulLinkCellColumn()
        {
            // Every cell the column creates is a copy of this template.
            CellTemplate = new DataGridMulLinkCell();
        }
    }

    public class RenderHelper
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern uint SetPixel(IntPtr hdc, int X, int Y, int crColor);

        /// <summary>
        /// Dots start at the rectangle's top-left corner and include its Right and Bottom edges.
        /// With a step of 4×4 on (0,0,8,8), that gives dots at 0, 4 and 8 on each axis, nine in
        /// all.
        /// </summary>
        internal static void RenderGrid(Graphics g, Rectangle rect, Size pixelsBetweenDots, Color outerColor)
        {
            int c = ColorTranslator.ToWin32(outerColor);
            // The device context stays held until ReleaseHdc, and the Graphics cannot be used for
            // drawing in the meantime.
            IntPtr hdc = g.GetHdc();
            for (int x = rect.X; x <= rect.Right; x += pixelsBetweenDots.Width)
                for (int y = rect.Y; y <= rect.Bottom; y += pixelsBetweenDots.Height)
                    SetPixel(hdc, x, y, c);
            g.ReleaseHdc(hdc);
        }

        internal static void RenderArrowInternal(Graphics g, Rectangle dropDownRect, ArrowDirection direction, Brush brush)
        {
            // The triangle is centred on the rectangle's middle, 8 px across and 3 px deep.
            Point middle = new Point(dropDownRect.Left + dropDownRect.Width / 2, dropDownRect.Top + dropDownRect.Height / 2);
            Point[] points = null;
            switch (direction)
            {
                case ArrowDirection.Left:
                    // With a 20×20 rectangle at the origin, the middle is (10,10), so the left
                    // arrow has its base at x=11, from y=6 to y=14, and its tip at (8,10).
                    points = new Point[] { new Point(middle.X + 1, middle.Y - 4), new Point(middle.X + 1, middle.Y + 4), new Point(middle.X - 2, middle.Y) };
                    break;
                case ArrowDirection.Up:
                    points = new Point[] { new Point(middle.X - 4, middle.Y + 1), new Point(middle.X + 4, middle.Y + 1), new Point(middle.X, middle.Y - 2) };
                    break;
                case ArrowDirection.Right:
                    points = new Point[] { new Point(middle.X - 2, middle.Y - 4), new Point(middle.X - 2, middle.Y + 4), new Point(middle.X + 1, middle.Y) };
                    break;
                // Down and any other value draw a downward arrow.
                default:
                    points = new Point[] { new Point(middle.X - 4, middle.Y - 1), new Point(middle.X + 4, middle.Y - 1), new Point(middle.X, middle.Y + 2) };
                    break;
            }
            g.FillPolygon(brush, points);
        }
    }
}
