/*
 * Builds closed GraphicsPath outlines of rectangles with rounded corners (all four, the top two,
 * or the bottom two) by chaining quarter-circle arcs and straight edges clockwise.
 * SmoothingModeGraphics switches a Graphics to another smoothing mode and restores the old mode on
 * Dispose, so it is used as a using block around drawing.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GarriRel.tool
{
    static class GraphicsTools
    {
        /// <summary>
        /// 创建所有角均为弧形的矩形对应的图形路径
        /// </summary>
        /// <param name="rectangle">矩形结构，描述了园角矩形的大小和位置</param>
        /// <param name="radius">弧形半径</param>
        /// <returns></returns>
        /// <remarks>
        /// 默认弧形角起始方向为左向上，正方向为顺时针
        /// </remarks>
        public static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            // Each corner arc lies in a square whose side is twice the radius.
            int d = radius << 1;

            // Example: for (0,0,100,40) with radius 8, the arcs lie in 16×16 boxes at (0,0),
            // (84,0), (84,24) and (0,24), and the top edge runs from (8,0) to (92,0).
            graphicsPath.AddArc(l, t, d, d, 180, 90);    //pen from left starts from 90 degree
            graphicsPath.AddLine(l + radius, t, l + w - radius, t);
            graphicsPath.AddArc(l + w - d, t, d, d, 270, 90);  //in GDI+, 0 degree is the east direction
            graphicsPath.AddLine(l + w, t + radius, l + w, t + h - radius);
            graphicsPath.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            graphicsPath.AddLine(l + w - radius, t + h, l + radius, t + h);
            graphicsPath.AddArc(l, t + h - d, d, d, 90, 90);
            graphicsPath.AddLine(l, t + h - radius, l, t + radius);

            // Closing the figure joins the last edge back to the first arc, so the outline can be
            // filled.
            graphicsPath.CloseFigure();

            return graphicsPath;
        }

        /// <summary>
        /// The top corners are rounded as in CreateRoundRectangle; the right and left edges run
        /// straight down to square bottom corners.
        /// </summary>
        public static GraphicsPath CreateTopRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            int d = radius << 1;

            graphicsPath.AddArc(l, t, d, d, 180, 90);    //pen from left starts from 90 degree
            graphicsPath.AddLine(l + radius, t, l + w - radius, t);
            graphicsPath.AddArc(l + w - d, t, d, d, 270, 90);  //in GDI+, 0 degree is the east direction
            graphicsPath.AddLine(l + w, t + radius, l + w, t + h);
            graphicsPath.AddLine(l + w, t + h, l, t + h);
            graphicsPath.AddLine(l, t + h, l, t + radius);

            graphicsPath.CloseFigure();

            return graphicsPath;
        }

        /// <summary>
        /// Starts at the square top-left corner and runs clockwise; only the bottom-right and
        /// bottom-left corners are arcs.
        /// </summary>
        public static GraphicsPath CreateBottomRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            int d = radius << 1;

            graphicsPath.AddLine(l, t, l + w, t);
            graphicsPath.AddLine(l + w, t, l + w, t + h - radius);
            graphicsPath.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            graphicsPath.AddLine(l + w - radius, t + h, l + radius, t + h);
            graphicsPath.AddArc(l, t + h - d, d, d, 90, 90);
            graphicsPath.AddLine(l, t + h - radius, l, t);

            graphicsPath.CloseFigure();

            return graphicsPath;
        }
    }

    /// <summary>
    /// Changes a Graphics' smoothing mode on construction and restores the saved mode when
    /// disposed.
    /// </summary>
    public class SmoothingModeGraphics : IDisposable
    {
        private SmoothingMode _oldMode;
        private Graphics _graphics;

        /// <summary>
        /// Create an instance of SmoothingMode class, SmoothingMode is set to "AntiAlias"
        /// </summary>
        /// <param name="graphics"></param>
        public SmoothingModeGraphics(Graphics graphics)
            : this(graphics, SmoothingMode.AntiAlias)
        {
        }

        /// <summary>
        /// Create an instance of SmoothingMode class
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="newMode"></param>
        public SmoothingModeGraphics(Graphics graphics, SmoothingMode newMode)
        {
            _graphics = graphics;
            // The mode is saved before it is changed, so Dispose can put back whatever the caller
            // had.
            _oldMode = graphics.SmoothingMode;

            graphics.SmoothingMode = newMode;
        }

        /// <summary>
        /// Restore Graphics' old SmoothingMode
        /// </summary>
        public void Dispose()
        {
            _graphics.SmoothingMode = _oldMode;
        }
    }
}
