/*
 * Draws a spinning wait indicator: OnPaint spaces NumberSpoke spokes evenly around the client
 * centre, and while Active each timer tick moves m_iHead on by one spoke and repaints. Spokes fade
 * with their distance behind the head, so the darkest spoke appears to rotate. Setting StylePreset
 * writes the radii, spoke count, thickness and timer interval through the public setters. Each of
 * those setters switches the style to Custom, so the StylePreset setter stores the preset name
 * last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 等待动画：围绕中心画 NumberSpoke 条辐条，Active 时由定时器每 RotationSpeed 毫秒
    /// 前进一格，领头的辐条颜色最深，后面的逐渐变淡。允许透明背景，双缓冲绘制。
    /// </summary>
    public class HSLoadingCircle : Control
    {
        /// <summary>预置样式；单独修改半径、辐条等属性后变为 Custom</summary>
        public enum StylePresets { MacOSX, Firefox, IE7, Custom }

        #region 成员
        private readonly Timer m_timer = new Timer();
        private bool m_bActive;
        private Color m_color = Color.DarkGray;
        private int m_iInnerRadius;
        private int m_iOuterRadius;
        private int m_iNumberSpoke;
        private int m_iSpokeThickness;
        private int m_iHead;      // 领头辐条的序号
        private StylePresets m_style;
        #endregion

        public HSLoadingCircle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            m_timer.Tick += timer_Tick;
            // The control starts from the MacOSX preset: 12 spokes and a 100 ms timer until
            // changed.
            StylePreset = StylePresets.MacOSX;
        }

        #region 属性
        /// <summary>是否转动</summary>
        [DefaultValue(false)]
        public bool Active
        {
            get { return m_bActive; }
            // Turning the control off also repaints, so the spokes switch to the uniform faint
            // colour.
            set { m_bActive = value; m_timer.Enabled = value; Invalidate(); }
        }

        /// <summary>辐条颜色</summary>
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; Invalidate(); }
        }

        public int InnerCircleRadius
        {
            get { return m_iInnerRadius; }
            set { m_iInnerRadius = Math.Max(0, value); ToCustom(); }
        }

        public int OuterCircleRadius
        {
            get { return m_iOuterRadius; }
            set { m_iOuterRadius = Math.Max(0, value); ToCustom(); }
        }

        public int NumberSpoke
        {
            get { return m_iNumberSpoke; }
            // m_iHead is wrapped into the new range so it stays a valid spoke index; for example,
            // head 10 becomes 2 when NumberSpoke is set to 8. The minimum of 1 keeps this modulo
            // and the 2π/n step in OnPaint from dividing by zero.
            set { m_iNumberSpoke = Math.Max(1, value); m_iHead %= m_iNumberSpoke; ToCustom(); }
        }

        /// <summary>定时器周期（毫秒）</summary>
        public int RotationSpeed
        {
            get { return m_timer.Interval; }
            // Unlike the other setters this one does not repaint, because the interval is not used
            // in drawing.
            set { m_timer.Interval = Math.Max(1, value); m_style = StylePresets.Custom; }
        }

        public int SpokeThickness
        {
            get { return m_iSpokeThickness; }
            set { m_iSpokeThickness = Math.Max(1, value); ToCustom(); }
        }

        /// <summary>设置预置样式时同时设置半径、辐条数、粗细和速度</summary>
        public StylePresets StylePreset
        {
            get { return m_style; }
            set
            {
                switch (value)
                {
                    case StylePresets.MacOSX: ApplyPreset(5, 11, 12, 2, 100); break;
                    case StylePresets.Firefox: ApplyPreset(6, 8, 9, 4, 80); break;
                    case StylePresets.IE7: ApplyPreset(8, 10, 24, 4, 110); break;
                }
                // Custom has no case above, so choosing it only relabels the style and keeps the
                // current settings.
                m_style = value;
            }
        }
        #endregion

        #region 绘制
        private void ApplyPreset(int inner, int outer, int spokes, int thickness, int speed)
        {
            InnerCircleRadius = inner;
            OuterCircleRadius = outer;
            NumberSpoke = spokes;
            SpokeThickness = thickness;
            RotationSpeed = speed;
        }

        private void ToCustom()
        {
            m_style = StylePresets.Custom;
            Invalidate();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            m_iHead = (m_iHead + 1) % m_iNumberSpoke;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float cx = ClientSize.Width / 2f, cy = ClientSize.Height / 2f;
            double step = 2 * Math.PI / m_iNumberSpoke;
            for (int i = 0; i < m_iNumberSpoke; i++)
            {
                // 与领头辐条相隔越多越淡；不转动时全部画成淡色
                int behind = (m_iHead - i + m_iNumberSpoke) % m_iNumberSpoke;
                // With 12 spokes and the head at 3, spoke 3 is 0 behind and gets alpha 255. Spoke
                // 2 is 1 behind and gets 255-200/12 = 239 in integer maths. Spoke 4 is 11 behind
                // and gets 255-2200/12 = 72. Alpha therefore stays between 56 and 255.
                int alpha = m_bActive ? 255 - behind * 200 / m_iNumberSpoke : 60;
                // Subtracting π/2 puts spoke 0 straight up. Screen y grows downward, so a rising
                // index, and with it the moving head, goes clockwise.
                double angle = i * step - Math.PI / 2;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                // Each spoke needs its own pen because its alpha differs; the using block disposes
                // the pen after each line is drawn.
                using (Pen pen = new Pen(Color.FromArgb(alpha, m_color), m_iSpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    g.DrawLine(pen, cx + cos * m_iInnerRadius, cy + sin * m_iInnerRadius,
                        cx + cos * m_iOuterRadius, cy + sin * m_iOuterRadius);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
