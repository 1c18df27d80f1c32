/*
 * A text box that shows a coloured hint over itself while it is empty. The hint is a disabled,
 * transparent child label. Property setters change its text and colour, and the size override fits
 * its width and height to the box. The text, enabled and mouse overrides show the hint when the
 * box is empty and enabled, and hide it otherwise or on a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarriRel.tool
{
    [ToolboxBitmap(typeof(TextBox))]
    public class TextBoxEx : TextBox
    {
        private string _emptyTextTip;
        private Color _emptyTextTipColor = Color.DarkGray;

        private readonly Label lblwaterText = new Label();

        public TextBoxEx()
        {
            lblwaterText.BorderStyle = BorderStyle.None;
            lblwaterText.Enabled = false;
            lblwaterText.BackColor = Color.Transparent;
            lblwaterText.AutoSize = false;
            lblwaterText.Top = 1;
            lblwaterText.Left = 2;
            lblwaterText.FlatStyle = FlatStyle.System;
            lblwaterText.ForeColor = _emptyTextTipColor;
            Controls.Add(lblwaterText);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        [DefaultValue("")]
        public string EmptyTextTip
        {
            get { return lblwaterText.Text; }
            set { lblwaterText.Text = value; }
        }

        [DefaultValue(typeof(Color), "DarkGray")]
        public Color EmptyTextTipColor
        {
            get { return _emptyTextTipColor; }
            set
            {
                _emptyTextTipColor = value;
                lblwaterText.ForeColor = value;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // This check ignores Enabled. When the value actually changes, base.Text raises
                // OnTextChanged, which recomputes visibility with Enabled included.
                lblwaterText.Visible = value == string.Empty;
                base.Text = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if(this.Multiline)
            {
                // A vertical scroll bar takes room at the right, so the hint is narrowed by 20
                // pixels. For example, a 200-pixel box gets a 180-pixel label.
                if (this.ScrollBars == ScrollBars.Vertical
                    || this.ScrollBars == ScrollBars.Both)
                    lblwaterText.Width = this.Width - 20;
                else
                    lblwaterText.Width = this.Width;
            }
            else
                lblwaterText.Width = this.Width;

            // The height is two pixels less than the box, which matches the label's one-pixel top
            // offset.
            lblwaterText.Height = Height - 2;
            base.OnSizeChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The hint shows only when the box is both empty and enabled, so an empty, disabled
            // box keeps it hidden.
            lblwaterText.Visible = (base.Text == string.Empty) & Enabled;
            base.OnTextChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            lblwaterText.Visible = (base.Text == string.Empty) & Enabled;
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click hides the hint at once, before anything is typed. OnMouseLeave shows it
            // again if the box is still empty.
            lblwaterText.Visible = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            lblwaterText.Visible = (base.Text == string.Empty) & Enabled;
            base.OnMouseLeave(e);
        }
    }
}
