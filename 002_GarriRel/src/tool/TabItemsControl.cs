/*
 * A WinForms user control that draws a strip of tab items held in a TabCollection model and passes
 * mouse input to that model. Painting, clicks, mouse moves and mouse leave all end in Render.
 * Render has the collection recompute item positions, draws everything into an off-screen bitmap
 * the size of the client area, then copies the bitmap onto the control. A click is hit-tested at
 * the last position recorded by OnMouseMove, so click handling depends on an earlier move.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GarriRel.tool
{
    public class TabItemsControl : UserControl
    {

        /// <summary>
        /// Passed to CalculatePoints as the split width on every Render. The setter only stores the
        /// value, so a change shows at the next redraw.
        /// </summary>
        private int _Splitwidth = 3;
        public int Splitwidth { get { return _Splitwidth; } set {

            _Splitwidth = value; } }

        //设置选定项目的样式字体，字体的颜色，以及选定项目的背景色
        private Font _selectedFont = new Font(new FontFamily("宋体"), 11, FontStyle.Bold);
        /// <summary>
        /// Like the other style setters, this one only assigns the field and does not trigger a
        /// repaint.
        /// </summary>
        public Font SelectedFont
        {
            set { _selectedFont = value; }
            get { return _selectedFont; }
        }

        private Color _selectedForeColor = Color.Black;
        public Color SelectedForeColor
        {
            set { _selectedForeColor = value; }
            get { return _selectedForeColor; }
        }

        private Color _selectedBackColor = Color.FromArgb(236, 237, 49);
        public Color SelectedBackColor
        {
            set { _selectedBackColor = value; }
            get { return _selectedBackColor; }
        }


        //未选定的项目的字样式，字体颜色，以及背景色
        private Font _commonFont = new Font(new FontFamily("宋体"), 11, FontStyle.Bold);
        public Font CommonFont
        {
            set { _commonFont = value; }
            get { return _commonFont; }
        }

        private Color _CommonForeColor = Color.FromArgb(153, 153, 153);
        public Color CommonForeColor
        {
            set { _CommonForeColor = value; }
            get { return _CommonForeColor; }
        }

        private Color _CommonBackColor = Color.FromArgb(51, 51, 51);
        public Color CommonBackColor
        {
            set { _CommonBackColor = value; }
            get { return _CommonBackColor; }
        }



        //内容模型，各项定制都在此Model中获得
        private TabCollection _tabItems;
        /// <summary>
        /// Render and every mouse handler call into this model without a null check, so it has to
        /// stay non-null. The constructor creates it with a reference back to this control.
        /// </summary>
        public TabCollection TabItems
        {
            get { return _tabItems; }
            set { _tabItems = value; }
        }

        /// <summary>
        /// Decides which client dimension Render passes to CalculatePoints: the height for
        /// Horizonal, the width otherwise.
        /// </summary>
        private TabAlignLayout _TabAlignLayout;
        [Browsable(true)]
        [DefaultValue(TabAlignLayout.Verticality)]
        [Description("tab布局方式")]
        public TabAlignLayout TabAlignLayout
        {
            get { return _TabAlignLayout; }
            set { _TabAlignLayout = value; }
        }


     
        /// <summary>
        /// The last pointer location seen by OnMouseMove. It exists because Click's EventArgs
        /// carries no coordinates. It stays at (0,0) until the first move.
        /// </summary>
        private Point _currentPoint;

        //构造函数
        public TabItemsControl()
        {
            InitializeComponent();
            //创建内容Model
            _tabItems = new TabCollection(this);
        }

        private void Render()
        {
            Rectangle rectangle = new Rectangle();
            rectangle.Width = this.ClientRectangle.Width ;
            rectangle.Height = this.ClientRectangle.Height ;
            // Guards against zero-size clients, such as a minimized form, because a Bitmap cannot
            // be created with a zero dimension.
            if (rectangle.Width > 0 && rectangle.Height > 0)
            {
                using (Bitmap image = new Bitmap(rectangle.Width, rectangle.Height))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(this.BackColor);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        // CalculatePoints runs on every render, so layout follows resizes and
                        // property changes. A horizontal layout passes the client height as the
                        // extent, a vertical one the client width.
                        TabItems.CalculatePoints(this.TabAlignLayout == TabAlignLayout.Horizonal ? rectangle.Height: rectangle.Width,this.Splitwidth,this.Padding);
                        TabItems.Render(g);
                        g.Dispose();
                    }

                    // Uses CreateGraphics rather than paint arguments so the mouse handlers can
                    // redraw outside a paint cycle. AutoScrollPosition is zero or negative, so
                    // scrolling 40 pixels down draws the image at Y = -40.
                    using (Graphics g = this.CreateGraphics())
                    {
                        g.TranslateTransform(this. AutoScrollPosition.X, this.AutoScrollPosition.Y);
                        g.DrawImage(image, 0, 0);
                        g.Dispose();
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Render();
        }

        //定义自己的单击事件

        public event EventHandler<TabItemsClickEventArgs> TabItemsClick;

      

        /// <summary>
        /// Invokes TabItemsClick with the caller's sender and args only when a handler is attached.
        /// It is virtual, so subclasses can intercept it.
        /// </summary>
        public virtual void OnTabItemsClick(object sender, TabItemsClickEventArgs e)
        {
            if (this.TabItemsClick != null)
            {
                this.TabItemsClick(sender, e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Hit-tests at the stored move position before redrawing, so any selection change
            // appears at once.
            this._tabItems.ClickHandle(this._currentPoint);
            this.Render();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Stores the point first so that a later click uses it. Then it updates hover state
            // and the cursor from the collection and redraws on every move.
            this._currentPoint = e.Location;
            _tabItems.CalculateStatus(e.Location);
            this.Cursor = this._tabItems.CalculateCursor(e.Location);
            this.Render();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Lets the collection clear its hover state, then redraws so no item stays highlighted
            // after the pointer leaves.
            this._tabItems.MouseLeave();
            this.Render();
        }

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent adds nothing to components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabControlExt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TabControlExt";
            this.Size = new System.Drawing.Size(679, 32);
            this.ResumeLayout(false);


        }

        #endregion
    }
}
