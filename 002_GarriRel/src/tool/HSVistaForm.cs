/*
 * Draws a borderless WinForms window with its own frame, built from eight edge and corner images
 * with color overlays, plus a title icon, title text and picture-box buttons for minimize,
 * maximize/restore and close. The mouse handlers share a few flags (button down, dragging,
 * resizing) and the grabbed edge. MouseDown records the press offset and sets the down flag.
 * MouseMove then either drags the window by its title strip or, in normal state with the buttons
 * visible, picks a cursor and an edge and resizes. MouseUp applies any pending outline bounds and
 * clears all flags. Resizing is either live on every move or deferred, using a screen outline that
 * MouseUp turns into real bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarriRel.Properties;

namespace GarriRel.tool
{
    /// <summary>
    /// The edge or corner grabbed for a resize, where NORMAL means none. The code only compares
    /// these values for equality, so the numbers themselves carry no meaning here.
    /// </summary>
    public enum VistaMousePosition
    {
        NORMAL = 0,

        TOP = 1,

        BOTTOM = 2,

        LEFT = 3,

        RIGHT = 4,

        LEFTTOP = 11,

        RIGHTTOP = 22,

        LEFTBOTTOM = 33,

        RIGHTBOTTOM = 44
    };

    public class HSVistaForm : Form
    {
        /// <summary>
        /// 成员
        /// </summary>
        //边框的实际宽度
        private int m_FormEdge = 5;
        //窗体变大、变小时使用的方式
        private int m_FormSizeMoveMode = 1;

        // Background color
        private Color m_cVistaBackColor = SystemColors.Control;
     
        //头上说明文字
        private String m_szTopDescript = "";
        //头上说明的字体颜色
        private Color m_cTitleFontColor = Color.WhiteSmoke;

        #region 图片对象
        private Image m_LeftTop;

        private Image m_Top;

        private Image m_RightTop;

        private Image m_Left;

        private Image m_Right;

        private Image m_LeftBottom;

        private Image m_Bottom;

        private Image m_RightBottom;
        #endregion

        /// <summary>
        /// Negated client position of the press, so adding it to the screen cursor position gives a
        /// form location that keeps the grabbed point under the cursor. For example, a press at
        /// (30,10) with the cursor at (500,300) gives a location of (470,290).
        /// </summary>
        private Point m_MouseOffset;//鼠标偏移量

        /// <summary>
        /// Outline last drawn on screen in deferred resize mode, kept so it can be erased by
        /// drawing it again. Zero means not yet set. These fields are static, so every instance of
        /// the form shares them.
        /// </summary>
        private static int frmLastLeft = 0;
        private static int frmLastTop = 0;
        private static int frmLastWidth = 0;
        private static int frmLastHeight = 0;

        /// <summary>
        /// Target bounds in screen coordinates from the latest deferred resize step; MouseUp copies
        /// them onto the form. They are static and shared like the fields above.
        /// </summary>
        private static int frmLeft = 0;
        private static int frmTop = 0;
        private static int frmWidth = 0;
        private static int frmHeight = 0;

        /// <summary>
        /// Rectangle handed to DrawReversibleFrame; it is filled from Left and Top, so it is in
        /// screen coordinates.
        /// </summary>
        private Rectangle frmRectangle = new Rectangle();//矩形

        /// <summary>
        /// Set after a resize step has run. It blocks the drag branch in MouseMove, and in deferred
        /// mode it means an outline is on screen that must be erased before the next one is drawn.
        /// </summary>
        private bool b_IsChangingSize = false;//是否改变了窗体的大小

        /// <summary>
        /// True between MouseDown and MouseUp; both dragging and resizing need it.
        /// </summary>
        private bool b_IsMouseDown = false;//鼠标是否按下

        /// <summary>
        /// Once a drag starts, this keeps it going even after the cursor leaves the title strip,
        /// and it suppresses the resize checks until MouseUp.
        /// </summary>
        private bool b_IsMoveForm = false;//是否移动窗口

        /// <summary>
        /// The grabbed edge. It is only assigned while it is NORMAL, so it stays fixed for the
        /// whole press until MouseUp resets it.
        /// </summary>
        VistaMousePosition m_MousePosition = VistaMousePosition.NORMAL;//鼠标位置

        /// <summary>
        /// Container released in Dispose when it is non-null.
        /// </summary>
        private IContainer components = null;
        private PictureBox pictureBoxClose;
        private PictureBox pictureBoxMin;
        private PictureBox pictureBoxMax;

        /// <summary>
        /// 边框的实际宽度，鼠标根据该宽度判断何时可以变换形状
        /// </summary>
        [Category("Vista风格设置(by jdoe)"),
        Description("设定边框的实际宽度，鼠标根据该宽度判断何时可以变换形状。")]
        public int FormEdge
        {
            // Width in pixels of the band along each side where the cursor changes and a resize
            // can start; it is also the upper bound below which a press in the title does not
            // drag.
            set
            {
                m_FormEdge = value;
            }
            get
            {
                return m_FormEdge;
            }
        }

        /// <summary>
        /// 窗体变大缩小时的方式（0 立即更改  1  松开鼠标后更改）
        /// </summary>
        public int FormSizeMoveMode
        {
            // 0 resizes the form live through RealTimeChgSize. 1 draws an outline through
            // LapseTimeChgSize and applies it on MouseUp. Any other value tracks the edge but
            // never resizes.
            set
            {
                m_FormSizeMoveMode = value;
            }
            get
            {
                return m_FormSizeMoveMode;
            }
        }

        /// <summary>
        /// Background color.
        /// </summary>
        [Category("Vista风格设置"),
        Description("设定主界面的背景色")]
        public Color VistaBackColor
        {
            // End color of the top gradients, and the fill color of the side and bottom strips.
            get { return m_cVistaBackColor; }
            set { m_cVistaBackColor = value; }
        }

        public string TopDescript
        {
            // Write-only, and setting it does not repaint; the text appears at the next paint,
            // right-aligned in the title bar.
            set { m_szTopDescript = value; }
        }

        public Color TitleFontColor
        {
            // Used for both the title and the description text.
            set { m_cTitleFontColor = value; }
        }


        /// <summary>
        /// 构造
        /// </summary>
        public HSVistaForm()
        {
            // The picture boxes must exist and the frame images must be loaded before the first
            // paint, because the Draw methods and DrawStateBoxPosition read both.
            InitializeComponent();
            InitImages();
        }
        //初始化图片
        private void InitImages()
        {
            // Every Draw method reads these images' widths and heights to place its strip, so all
            // eight must be set here.
            m_Top = Resources.Top;
            m_LeftTop = Resources.LEFTTOP;
            m_RightTop = Resources.RIGHTTOP;
            m_Left = Resources.LEFT;
            m_Right = Resources.RIGHT;
            m_LeftBottom = Resources.LeftBottom;
            m_Bottom = Resources.BOTTOM;
            m_RightBottom = Resources.RightBottom;
        }
        //左上角
        private void DrawLeftTop(Graphics graph)
        {
            // Paints the corner image as a texture, then paints a vertical gradient from a fixed
            // color to VistaBackColor over the same rectangle.
            using (Brush brush = new TextureBrush(m_LeftTop, new Rectangle(0, 0, m_LeftTop.Width, m_LeftTop.Height)))
            {
                graph.FillRectangle(brush, 0, 0, m_LeftTop.Width, m_LeftTop.Height);
            }

            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_LeftTop.Width, m_LeftTop.Height), Color.FromArgb(35, 179, 220), VistaBackColor, LinearGradientMode.Vertical))
            {
                // 填充一个矩形区域
                graph.FillRectangle(brush, 0, 0, m_LeftTop.Width, m_LeftTop.Height);
            }
        }

        //上边
        private void DrawTop(Graphics graph)
        {
            // The top strip covers the space between the left and right side images. For example,
            // a width of 406 with 5-pixel side images gives a 396-pixel strip.
            using (Brush brush = new TextureBrush(m_Top, new Rectangle(0, 0, m_Top.Width, m_Top.Height)))
            {
                graph.FillRectangle(brush, m_Left.Width, 0, this.Width - m_Left.Width - m_Right.Width, m_Top.Height);

                // 创建一个LinearGradientBrush
                using (LinearGradientBrush brushs = new LinearGradientBrush
                    (new Rectangle(0, 0, m_Top.Width, m_Top.Height), Color.FromArgb(35, 179, 220), VistaBackColor, LinearGradientMode.Vertical))
                {
                    // 填充一个矩形区域
                    graph.FillRectangle(brushs, m_Left.Width, 0, this.Width - m_Left.Width - m_Right.Width, m_Top.Height);
                }

                //画标题
                using (Icon icon = new Icon(this.Icon, 16, 16))
                using (Font titleFont = new Font(this.Font, FontStyle.Bold), noteFont = new Font(this.Font, FontStyle.Underline))
                using (Brush titleBrush = new SolidBrush(m_cTitleFontColor))
                {
                    // A 16x16 copy of the form icon at (7,7), with the title drawn at x=25 just to
                    // its right.
                    graph.DrawIcon(icon, 7, 7);
                    graph.DrawString(this.Text, titleFont, titleBrush, new PointF(25, 8));
                    // Right-anchored by an estimate of 10 pixels per character plus a 150-pixel
                    // margin. For example, a width of 406 and 5 characters puts the text at x=206.
                    graph.DrawString(m_szTopDescript, noteFont, titleBrush, new PointF(this.Width - 150 - m_szTopDescript.Length * 10, 8));
                }
            }
        }

        //右上角
        private void DrawRightTop(Graphics graph)
        {
            // Shifting the texture origin to the corner's left edge makes the image start inside
            // the painted rectangle instead of tiling from the form's origin.
            using (TextureBrush brush = new TextureBrush(m_RightTop, new Rectangle(0, 0, m_RightTop.Width, m_RightTop.Height)))
            {
                brush.TranslateTransform(this.Width - m_RightTop.Width, 0);
                graph.FillRectangle(brush, this.Width - m_RightTop.Width, 0, m_RightTop.Width, m_RightTop.Height);
            }
            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_RightTop.Width, m_RightTop.Height), Color.FromArgb(35, 179, 220), VistaBackColor, LinearGradientMode.Vertical))
            {
                graph.FillRectangle(brush, this.Width - m_RightTop.Width, 0, m_RightTop.Width, m_RightTop.Height);
            }
        }

        //左边
        private void DrawLeft(Graphics graph)
        {
            // Height is the form height minus both left corner heights, so the strip fills only
            // the space between the corners.
            using (Brush brush = new TextureBrush(m_Left, new Rectangle(0, 0, m_Left.Width, m_Left.Height)))
            {
                graph.FillRectangle(brush, 0, m_LeftTop.Height, m_LeftTop.Width, this.Height
                    - m_LeftBottom.Height - m_LeftTop.Height);
            }

            // Start and end colors are the same, so this acts as a solid VistaBackColor fill over
            // the strip.
            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_Left.Width, m_Left.Height), VistaBackColor, VistaBackColor, LinearGradientMode.Horizontal))
            {
                graph.FillRectangle(brush, 0, m_LeftTop.Height, m_LeftTop.Width, this.Height
                    - m_LeftBottom.Height - m_LeftTop.Height);
            }
        }

        //右边
        private void DrawRight(Graphics graph)
        {
            using (TextureBrush brush = new TextureBrush(m_Right, new Rectangle(0, 0, m_Right.Width, m_Right.Height)))
            {
                // Translating in both directions aligns the texture tiles with the strip's
                // top-left corner.
                brush.TranslateTransform(this.Width - m_Right.Width, m_RightTop.Height);
                graph.FillRectangle(brush, this.Width - m_Right.Width, m_RightTop.Height, m_RightTop.Width, this.Height
                    - m_RightBottom.Height - m_RightTop.Height);
            }

            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_Right.Width, m_Right.Height), VistaBackColor, VistaBackColor, LinearGradientMode.Horizontal))
            {
                graph.FillRectangle(brush, this.Width - m_Right.Width, m_RightTop.Height, m_RightTop.Width, this.Height
                    - m_RightBottom.Height - m_RightTop.Height);
            }
        }

        private void DrawLeftBottom(Graphics graph)
        {
            // The corner is drawn once at its natural size at the bottom-left, then covered with
            // VistaBackColor.
            graph.DrawImage(m_LeftBottom, 0, this.Height - m_LeftBottom.Height, m_LeftBottom.Width, m_LeftBottom.Height);

            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_LeftBottom.Width, m_LeftBottom.Height), VistaBackColor, VistaBackColor, LinearGradientMode.Horizontal))
            {
                graph.FillRectangle(brush, 0, this.Height - m_LeftBottom.Height, m_LeftBottom.Width, m_LeftBottom.Height);
            }
        }

        //下边
        private void DrawBottom(Graphics graph)
        {
            using (TextureBrush brush = new TextureBrush(m_Bottom))
            {
                // Texture origin moved to the strip's start so the tiles line up with it.
                brush.TranslateTransform(m_LeftBottom.Width, this.Height - m_Bottom.Height);
                graph.FillRectangle(brush, m_LeftBottom.Width, this.Height - m_Bottom.Height, this.Width
                    - m_RightBottom.Width - m_LeftBottom.Width, m_Bottom.Height);
            }
            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_Bottom.Width, m_Bottom.Height), VistaBackColor, VistaBackColor, LinearGradientMode.Vertical))
            {
                // The width works out to form width minus the left-bottom width. With a
                // left-bottom width of 5 and a form width of 406, the fill runs from x=2 to x=403.
                graph.FillRectangle(brush, m_LeftBottom.Width -3, this.Height - m_Bottom.Height, this.Width
                    - m_RightBottom.Width - m_LeftBottom.Width + m_RightBottom.Width, m_Bottom.Height);
            }
        }

        //右下角
        private void DrawRightBottom(Graphics graph)
        {
            graph.DrawImage(m_RightBottom, this.Width - m_RightBottom.Width, this.Height - m_RightBottom.Height
                , m_LeftBottom.Width - 0, m_LeftBottom.Height - 0);

            using (LinearGradientBrush brush = new LinearGradientBrush
                (new Rectangle(0, 0, m_RightBottom.Width, m_RightBottom.Height), VistaBackColor, VistaBackColor, LinearGradientMode.Horizontal))
            {
                graph.FillRectangle(brush, this.Width - m_RightBottom.Width + 4, this.Height - m_RightBottom.Height
                   , this.Width, this.Height);
            }
        }

        //窗体里面的背景
        private void DrawPanel(Graphics graph)
        {
            // White inner panel, inset 4 pixels inside each side strip and ending 4 pixels above
            // the bottom corner images.
            graph.FillRectangle(SystemBrushes.ButtonHighlight, m_Left.Width + 4, m_LeftTop.Height,
                    this.Width - m_Left.Width - m_Right.Width - 8, this.Height - m_LeftTop.Height - m_RightBottom.Height - 4);
        }

        //画3个按钮坐标
        private void DrawStateBoxPosition()
        {//按钮坐标
            // Lays the buttons out leftward from the right strip. With a width of 406, a 5-pixel
            // strip and the designer widths 42/26/27, close sits at 359, max at 333 and min at
            // 306.
            pictureBoxClose.Left = this.Width - pictureBoxClose.Width - m_Right.Width;
            pictureBoxMax.Left = this.Width - m_Right.Width - pictureBoxClose.Width - pictureBoxMax.Width;
            pictureBoxMin.Left = this.Width - m_Right.Width - pictureBoxClose.Width - pictureBoxMax.Width - pictureBoxMin.Width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The frame pieces are painted first and the inner panel last, so the panel covers the
            // interior. The buttons are repositioned and the window region rebuilt on every paint
            // so they follow the current size.
            base.OnPaint(e);
            DrawTop(e.Graphics);
            DrawLeftTop(e.Graphics);
            DrawRightTop(e.Graphics);
            DrawLeft(e.Graphics);
            DrawRight(e.Graphics);
            DrawLeftBottom(e.Graphics);
            DrawBottom(e.Graphics);
            DrawRightBottom(e.Graphics);
            DrawPanel(e.Graphics);
            DrawStateBoxPosition();
            Round(e, this.Region);
        }



        /// <summary>
        /// 窗体重绘事件方法
        /// 以窗口宽高的长方形填充
        /// </summary>
        /// <param name="e">PaintEventArgs参数</param>
        public void Round(PaintEventArgs e, Region region)
        {
            // Builds a closed path from four small corner arcs sized to the current width and
            // height, and makes it the window Region. Pixels outside the path are neither shown
            // nor hit-tested.
            GraphicsPath objgp = new GraphicsPath();
            int X = 0;
            int Y = 0;
            int W = this.Width;
            int H = this.Height;
            int Radius = 5;

            if (Radius > 0)
            {
                Graphics objGraphics = this.CreateGraphics();
                objgp.AddArc(X, Y, Radius, Radius, 180, 90);                 //左上角
                objgp.AddArc(W - Radius, Y, Radius, Radius + 5, 270, 90);    //右上角
                objgp.AddArc(W - Radius, H - Radius, Radius, Radius, 0, 90); //右下角
                objgp.AddArc(X, H - Radius, Radius, Radius, 90, 90);         //左下角
                // CloseAllFigures joins the arcs with straight lines, which form the four sides.
                objgp.CloseAllFigures();
                this.Region = new Region(objgp);
                objGraphics.Dispose();
            }
            objgp.Dispose();
        }

        /// <summary>
        /// 改变鼠标形状
        /// </summary>
        private void ChangeMouseCursor()
        {
            // Starts from the default arrow, so any zone that no branch matches keeps it.
            this.Cursor = Cursors.Default;
            Point p = this.PointToClient(Control.MousePosition);
            // The top band stops short of the three buttons' combined width, so near the buttons
            // the top edge shows the default cursor.
            if (p.X > m_FormEdge && p.X < this.Width - m_FormEdge - pictureBoxClose.Width - pictureBoxMin.Width - pictureBoxMax.Width
                && p.Y <= m_FormEdge)
            {
                this.Cursor = Cursors.SizeNS; return;
            }
            else if (p.X > m_FormEdge && p.X < this.Width - m_FormEdge
                && p.Y > this.Height - m_FormEdge)
            {
                // The bottom and side bands return the arrow; only the top band and the two top
                // corners get sizing cursors.
                this.Cursor = Cursors.Default; return;
            }
            else if (p.X <= m_FormEdge - 2
                && p.Y > m_FormEdge && p.Y < this.Height - m_FormEdge)
            {
                this.Cursor = Cursors.Default; return;
            }
            else if (p.X >= this.Width - m_FormEdge + 2
                && p.Y > m_FormEdge && p.Y < this.Height - m_FormEdge)
            {
                this.Cursor = Cursors.Default; return;
            }
            else if (p.X <= m_FormEdge
                && p.Y <= m_FormEdge)
            {
                this.Cursor = Cursors.SizeNWSE; return;
            }
            else if (p.X >= this.Width - m_FormEdge
                && p.Y <= m_FormEdge)
            {
                this.Cursor = Cursors.SizeNESW; return;
            }
            else { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// 改变窗体大小
        /// </summary>
        private void ChangeFormSize()
        {
            // The edge is chosen only while none is set and the button is down, so it is picked on
            // the first move after the press. Corner branches come last but still match. For
            // example, with an edge of 5, the point (3,2) fails the top band (X must exceed 5) and
            // the left band (Y must exceed 5), then matches LEFTTOP.
            Point p = this.PointToClient(Control.MousePosition);
            if (p.X > m_FormEdge && p.X < this.Width - m_FormEdge
                && p.Y <= m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.TOP;
            }
            else if (p.X > m_FormEdge && p.X < this.Width - m_FormEdge
                && p.Y > this.Height - m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.BOTTOM;
            }
            else if (p.X <= m_FormEdge
                && p.Y > m_FormEdge && p.Y < this.Height - m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.LEFT;
            }
            else if (p.X >= this.Width - m_FormEdge
                && p.Y > m_FormEdge && p.Y < this.Height - m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.RIGHT;
            }
            else if (p.X <= m_FormEdge
                && p.Y <= m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.LEFTTOP;
            }
            else if (p.X >= this.Width - m_FormEdge
                && p.Y <= m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.RIGHTTOP;
            }
            else if (p.X <= m_FormEdge
                && p.Y >= this.Height - m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.LEFTBOTTOM;
            }
            else if (p.X >= this.Width - m_FormEdge
                && p.Y >= this.Height - m_FormEdge
                && b_IsMouseDown == true
                && m_MousePosition == VistaMousePosition.NORMAL)
            {
                m_MousePosition = VistaMousePosition.RIGHTBOTTOM;
            }
            // Resizing happens only while the button is held, and FormSizeMoveMode selects the
            // live or deferred method.
            if (b_IsMouseDown == true)
            {
                if (m_FormSizeMoveMode == 0) { RealTimeChgSize(); }
                else if (m_FormSizeMoveMode == 1) { LapseTimeChgSize(); }
            }
        }

        //转变界面大小（实时更改方式）
        private void RealTimeChgSize()
        {
            // Each case keeps the opposite edge in place. For TOP with Bottom at 600 and the
            // cursor at Y 120, Top becomes 120 and Height 480. Control.MousePosition and a
            // top-level form's Left/Top are both in screen coordinates.
            if (m_MousePosition != VistaMousePosition.NORMAL)
            {
                switch (m_MousePosition)
                {
                    case VistaMousePosition.TOP:
                        {
                            int iBt = this.Bottom;
                            this.Top = Control.MousePosition.Y;
                            this.Height = iBt - this.Top;
                            break;
                        }
                    case VistaMousePosition.BOTTOM:
                        { this.Height = Control.MousePosition.Y - this.Top; break; }
                    case VistaMousePosition.LEFT:
                        {
                            int l = this.Right;
                            this.Left = Control.MousePosition.X;
                            this.Width = l - this.Left;
                            break;
                        }
                    case VistaMousePosition.RIGHT:
                        { this.Width = Control.MousePosition.X - this.Left; break; }
                    case VistaMousePosition.LEFTTOP:
                        {
                            int l = this.Right;
                            int iBt = this.Bottom;
                            this.Top = Control.MousePosition.Y;
                            this.Height = iBt - this.Top;
                            this.Left = Control.MousePosition.X;
                            this.Width = l - this.Left;
                            break;
                        }
                    case VistaMousePosition.RIGHTTOP:
                        {
                            int iBt = this.Bottom;
                            this.Top = Control.MousePosition.Y;
                            this.Height = iBt - this.Top;
                            this.Width = Control.MousePosition.X - this.Left;
                            break;
                        }
                    case VistaMousePosition.LEFTBOTTOM:
                        {
                            int l = this.Right;
                            this.Height = Control.MousePosition.Y - this.Top;
                            this.Left = Control.MousePosition.X;
                            this.Width = l - this.Left;
                            break;
                        }
                    case VistaMousePosition.RIGHTBOTTOM:
                        {
                            this.Height = Control.MousePosition.Y - this.Top;
                            this.Width = Control.MousePosition.X - this.Left;
                            break;
                        }
                }
                // The repaint redraws the frame at the new size. Setting the flag disables the
                // drag branch for the rest of the press.
                this.Invalidate(false);//重绘非客户区
                b_IsChangingSize = true;
            }
        }

        //转变界面大小（延时更改方式）
        private void LapseTimeChgSize()
        {
            // Cursor offset from the form's top-left. With the form at (100,50) and the cursor at
            // (400,60), li_X is 300 and li_Y is 10, so the TOP case gives frmTop 60 and frmHeight
            // equal to Height minus 10.
            int l = this.Left;
            int t = this.Top;
            int li_X = Control.MousePosition.X - Location.X;
            int li_Y = Control.MousePosition.Y - Location.Y;
            if (m_MousePosition != VistaMousePosition.NORMAL)
            {
                switch (m_MousePosition)
                {
                    case VistaMousePosition.TOP:
                        {
                            frmTop = t + li_Y;
                            frmLeft = l;
                            frmWidth = this.Width;
                            frmHeight = this.Height - li_Y;
                            break;
                        }
                    case VistaMousePosition.BOTTOM:
                        {
                            frmTop = t;
                            frmLeft = l;
                            frmWidth = this.Width;
                            frmHeight = li_Y;
                            break;
                        }
                    case VistaMousePosition.LEFT:
                        {
                            frmTop = t;
                            frmLeft = l + li_X;
                            frmHeight = this.Height;
                            frmWidth = this.Width - li_X;
                            break;
                        }
                    case VistaMousePosition.RIGHT:
                        {
                            frmTop = t;
                            frmLeft = l;
                            frmHeight = this.Height;
                            frmWidth = li_X;
                            break;
                        }
                    case VistaMousePosition.LEFTTOP:
                        {
                            frmTop = t + li_Y;
                            frmLeft = l + li_X;
                            frmWidth = this.Width - li_X;
                            frmHeight = this.Height - li_Y;
                            break;
                        }
                    case VistaMousePosition.RIGHTTOP:
                        {
                            frmTop = t + li_Y;
                            frmLeft = l;
                            frmWidth = li_X;
                            frmHeight = this.Height - li_Y;
                            break;
                        }
                    case VistaMousePosition.LEFTBOTTOM:
                        {
                            frmTop = t;
                            frmLeft = l + li_X;
                            frmWidth = this.Width - li_X;
                            frmHeight = li_Y;
                            break;
                        }
                    case VistaMousePosition.RIGHTBOTTOM:
                        {
                            frmTop = t;
                            frmLeft = l;
                            frmWidth = li_X;
                            frmHeight = li_Y;
                            break;
                        }
                    default:
                        {
                            frmTop = t;
                            frmLeft = l;
                            frmWidth = li_X;
                            frmHeight = li_Y;
                            break;
                        }
                }

                // On the first step the last outline is seeded from the new target.
                if (frmLastLeft == 0) { frmLastLeft = frmLeft; }
                if (frmLastTop == 0) { frmLastTop = frmTop; }
                if (frmLastWidth == 0) { frmLastWidth = frmWidth; }
                if (frmLastHeight == 0) { frmLastHeight = frmHeight; }

                // DrawReversibleFrame inverts screen pixels, so redrawing the previous outline at
                // the same rectangle erases it before the new one is drawn.
                if (b_IsChangingSize == true)
                {
                    frmRectangle.Location = new Point(frmLastLeft, frmLastTop);
                    frmRectangle.Size = new Size(frmLastWidth, frmLastHeight);
                }
                if (b_IsChangingSize == true)
                {
                    ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, FrameStyle.Thick);
                }
                // Records the outline drawn just below so the next step, or MouseUp, can erase it.
                b_IsChangingSize = true;
                frmLastLeft = frmLeft;
                frmLastTop = frmTop;
                frmLastWidth = frmWidth;
                frmLastHeight = frmHeight;
                frmRectangle.Location = new Point(frmLeft, frmTop);
                frmRectangle.Size = new Size(frmWidth, frmHeight);
                ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, FrameStyle.Thick);
            }
        }

        //改变窗体最大最小风格
        private void ChangeFormStyle()
        {
            // Toggles between maximized and normal and sets the max button image to match the new
            // state.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                pictureBoxMax.Image = Resources.Max;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                pictureBoxMax.Image = Resources.max3;
            }
            this.Invalidate(false);//重绘非客户区
        }

        /// <summary>
        /// Dragging starts only with the left button pressed inside the title strip, between
        /// FormEdge and the top image height. After that it continues wherever the cursor goes.
        /// </summary>
        private void VistaForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (b_IsMouseDown == true && b_IsChangingSize == false)
            {
                if ((e.Button == MouseButtons.Left && e.Y > m_FormEdge && e.Y < m_Top.Height)
                    || b_IsMoveForm == true)
                {
                    Point p = Control.MousePosition;
                    // Cursor position plus the stored negative offset gives the new form location.
                    p.Offset(m_MouseOffset.X, m_MouseOffset.Y);
                    Location = p;
                    b_IsMoveForm = true;
                }
            }

            #region 下边是放大代码
            // Edge resizing runs only when no drag is in progress, the window is in normal state,
            // and both buttons are visible.
            if (b_IsMoveForm == false &&
                pictureBoxMin.Visible == true &&
                pictureBoxMax.Visible == true &&
                WindowState == FormWindowState.Normal)
            {
                ChangeMouseCursor();
                ChangeFormSize();
            }
            #endregion
        }

        private void VistaForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored negated so MouseMove can add it straight to the cursor position.
            m_MouseOffset = new Point(-e.X, -e.Y);
            b_IsMouseDown = true;

        }

        private void VistaForm_MouseUp(object sender, MouseEventArgs e)
        {
            //清除以前画的长方形，并且将窗体的大小设置为新的值;
            if (b_IsChangingSize == true && m_FormSizeMoveMode == 1)
            {
                frmRectangle.Location = new Point(frmLeft, frmTop);
                frmRectangle.Size = new Size(frmWidth, frmHeight);
                ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, FrameStyle.Thick);
                this.Left = frmLeft;
                this.Top = frmTop;
                this.Width = frmWidth;
                this.Height = frmHeight;
            }
            // Clears every flag and the grabbed edge so the next press starts fresh.
            b_IsChangingSize = false;
            b_IsMouseDown = false;
            b_IsMoveForm = false;
            m_MousePosition = VistaMousePosition.NORMAL;
        }

        private void VistaForm_Load(object sender, EventArgs e)
        {
            // Hands this form to CommonClass.SetTaskMenu when it loads.
            CommonClass.SetTaskMenu(this);
        }

        #region 双击标题工具栏改变窗体大小
        /// <summary>
        /// A double-click within the top image's height toggles maximize and restore, but only
        /// while both buttons are visible.
        /// </summary>
        private void VistaForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (pictureBoxMin.Visible == true && pictureBoxMax.Visible == true)
            {
                {
                    Point p = PointToClient(Control.MousePosition);
                    if (p.Y <= m_Top.Height)
                    {
                        ChangeFormStyle();
                    }
                }
            }
        }
        #endregion

        #region 实现窗体的最大化， 最小化和还原
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Unlike ChangeFormStyle, this leaves the button image unchanged; pictureBoxMax_MouseLeave
        /// sets it from the new state once the cursor leaves.
        /// </summary>
        private void pictureBoxMax_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
            this.Invalidate(false);
        }

        private void pictureBoxMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion


        #region 鼠标的放上去是显示不同的颜色

        private void pictureBoxMin_MouseEnter(object sender, EventArgs e)
        {
            // Resets the cursor because the form may still show a sizing cursor from the edge, and
            // the button follows it.
            this.Cursor = Cursors.Default;
            pictureBoxMin.Image = Resources.Min1;
        }

        private void pictureBoxMin_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMin.Image = Resources.Min;

        }

        private void pictureBoxMax_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // Picks the hover image that matches the window state, so it matches the restore or
            // maximize action.
            if (WindowState == FormWindowState.Normal)
            {
                pictureBoxMax.Image = Resources.Max1;
            }
            else
            {
                pictureBoxMax.Image = Resources.Max2;
            }
        }

        private void pictureBoxMax_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting image for the current state; this is also what updates the
            // image after a click.
            if (WindowState == FormWindowState.Normal)
            {
                pictureBoxMax.Image = Resources.Max;
            }
            else
            {
                pictureBoxMax.Image = Resources.max3;
            }

        }



        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pictureBoxClose.Image = Resources.Close1;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Resources.Close;
        }
        #endregion

        #region 窗体最大最小事件隐藏方法
        //窗体最大最小事件隐藏方法
        public void SetMinMaxHide()
        {
            // Hiding both buttons also turns off edge resizing and double-click maximizing, since
            // those check their visibility; dragging still works.
            pictureBoxMin.Visible = false;
            pictureBoxMax.Visible = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the component container, then lets the base form release everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three buttons and wires their hover and click handlers. It also removes the
        /// standard border, so this class must paint the frame and handle moving and sizing itself.
        /// The designer positions set here are replaced by DrawStateBoxPosition on the first paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxMax = new PictureBox();
            this.pictureBoxMin = new PictureBox();
            this.pictureBoxClose = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxMax)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxMin)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxMax
            // 
            this.pictureBoxMax.BackColor = Color.Transparent;
            this.pictureBoxMax.BackgroundImage = Resources.Top;
            this.pictureBoxMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxMax.Image = Resources.Max;
            this.pictureBoxMax.Location = new Point(329, 0);
            this.pictureBoxMax.Name = "pictureBoxMax";
            this.pictureBoxMax.Size = new Size(26, 16);
            this.pictureBoxMax.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxMax.TabIndex = 2;
            this.pictureBoxMax.TabStop = false;
            this.pictureBoxMax.MouseLeave += new EventHandler(this.pictureBoxMax_MouseLeave);
            this.pictureBoxMax.Click += new EventHandler(this.pictureBoxMax_Click);
            this.pictureBoxMax.MouseEnter += new EventHandler(this.pictureBoxMax_MouseEnter);
            // 
            // pictureBoxMin
            // 
            this.pictureBoxMin.BackColor = Color.Transparent;
            this.pictureBoxMin.BackgroundImage = Resources.Top;
            this.pictureBoxMin.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxMin.Image = Resources.Min;
            this.pictureBoxMin.Location = new Point(305, 0);
            this.pictureBoxMin.Name = "pictureBoxMin";
            this.pictureBoxMin.Size = new Size(27, 16);
            this.pictureBoxMin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxMin.TabIndex = 1;
            this.pictureBoxMin.TabStop = false;
            this.pictureBoxMin.MouseLeave += new EventHandler(this.pictureBoxMin_MouseLeave);
            this.pictureBoxMin.Click += new EventHandler(this.pictureBoxMin_Click);
            this.pictureBoxMin.MouseEnter += new EventHandler(this.pictureBoxMin_MouseEnter);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.BackColor = Color.Transparent;
            this.pictureBoxClose.BackgroundImage = Resources.Top;
            this.pictureBoxClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxClose.Image = Resources.Close;
            this.pictureBoxClose.Location = new Point(352, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new Size(42, 16);
            this.pictureBoxClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxClose.TabIndex = 0;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.MouseLeave += new EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.Click += new EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new EventHandler(this.pictureBoxClose_MouseEnter);
            // 
            // HSVistaForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 298);
            this.Controls.Add(this.pictureBoxMax);
            this.Controls.Add(this.pictureBoxMin);
            this.Controls.Add(this.pictureBoxClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "HSVistaForm";
            this.Text = "VistaForm";
            this.Load += new EventHandler(this.VistaForm_Load);
            this.MouseUp += new MouseEventHandler(this.VistaForm_MouseUp);
            this.MouseDoubleClick += new MouseEventHandler(this.VistaForm_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(this.VistaForm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.VistaForm_MouseMove);
            ((ISupportInitialize)(this.pictureBoxMax)).EndInit();
            ((ISupportInitialize)(this.pictureBoxMin)).EndInit();
            ((ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
