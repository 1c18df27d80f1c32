/*
 * Shows a small always-on-top notice at the bottom-right of the working area and fades it out on
 * its own. ShowMessage fills the title and body, makes the form fully opaque and starts TimerUp.
 * The three timers then hand off in turn (up, stay, down), and MoveUp and MoveDown step Opacity
 * until TimerDown hides the form. Mouse activity over the form, title or text freezes this cycle,
 * and leaving the form restarts the stay period. Double-clicking the title or text hides the
 * notice and raises ShowHisMsg.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace GarriRel.tool
{
    public class HSNotifyFormForm : HSVistaForm
    {
        public delegate void Del_ShowHisMsg();        //定义委托
        private System.Windows.Forms.Panel p_main;

        private int _HeightMax;

        protected Rectangle WorkAreaRectangle;      // 工作区域 

        /// <summary>
        /// Backing delegate for ShowHisMsg. It is null while nobody subscribes, which
        /// richTextBox_DoubleClick checks before doing anything.
        /// </summary>
        private Del_ShowHisMsg _ShowHisMsg;//创建事件

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 高度
        /// </summary>
        public int HeightMax
        {
            set
            {
                _HeightMax = value;
            }
        }
        /// <summary>
        /// 显示时间
        /// </summary>
        private int StayTime
        {
            set
            {
                TimerStay.Interval += value;
            }
        }

        /// <summary>
        /// 双击弹出事件
        /// </summary>
        public event Del_ShowHisMsg ShowHisMsg
        {
            add
            {
                _ShowHisMsg += value;
            }
            remove
            {
                _ShowHisMsg -= value;
            }
        }

        public HSNotifyFormForm()
        {
            InitializeComponent();
            _HeightMax = this.Height;

            // Double buffering on the form, and on richTextBox through reflection because
            // DoubleBuffered is protected, keeps repaints smooth while Opacity changes.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            //获取控件内部的DoubleBuffered属性
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.
                BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(richTextBox, true, null);

            this.SetMinMaxHide();
            SetFormColor();
        }

        /// <summary>
        /// 显示的消息
        /// </summary>
        public void ShowMessage(NoticeMsg msg)
        {
            // Screen.GetWorkingArea returns the working area of the screen that contains the given
            // rectangle. On the first call the field is still empty; later calls pass the previous
            // result.
            WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            // Puts the form flush against the right and bottom edges of that area. For example,
            // with Right 1920 and a width of 237, Left becomes 1683.
            this.SetBounds(WorkAreaRectangle.Right - this.Width, WorkAreaRectangle.Bottom - this.Height, this.Width, this.Height);  //左上角 

            // Because Opacity starts at 1, the first TimerUp tick goes straight to TimerStay. A
            // repeat call during a fade therefore restarts the whole cycle.
            Opacity = 1;
            TimerDown.Enabled = false;
            TimerStay.Enabled = false;
            TimerUp.Enabled = true;

            this.Text = msg.m_szFormTitle;
            l_title.Text = msg.m_szTitle;
            richTextBox.Text = msg.m_szContent;


            // Win32 SW_SHOWNOACTIVATE (4) shows the window without taking focus from the window
            // the user is working in.
            ShowWindow(this.Handle, 4);
            this.BringToFront();
        }

        /// <summary>
        /// Each 200 ms TimerUp tick raises Opacity by 0.1 until it reaches 1, then hands over to
        /// TimerStay.
        /// </summary>
        private void MoveUp()
        {
            if (Opacity < 1)
            {
                Opacity += 0.1;
            }
            else
            {
                TimerUp.Enabled = false;
                TimerStay.Enabled = true;
            }
        }

        /// <summary>
        /// Each 200 ms TimerDown tick lowers Opacity by 0.1. Once Opacity is no longer above 0, the
        /// timer stops and the form is hidden.
        /// </summary>
        private void MoveDown()
        {
            if (Opacity > 0)
            {
                Opacity -= 0.1;
            }
            else
            {
                TimerDown.Enabled = false;
                this.Hide();
            }
        }

        private void MessageNotify_Load(object sender, EventArgs e)
        {
            Screen[] sc;
            sc = Screen.AllScreens;
            Screen one = sc[0];
            Location = new Point(one.WorkingArea.Width - this.Width - 2, one.WorkingArea.Height - 30);
        }

        private void TimerUp_Tick(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// Fires once after 5000 ms: it disables itself and starts the fade-out.
        /// </summary>
        private void TimerStay_Tick(object sender, EventArgs e)
        {
            TimerStay.Enabled = false;
            TimerDown.Enabled = true;
        }

        private void TimerDown_Tick(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void SetFormColor()
        {
        }

        private void NTNotifyFormForm_Shown(object sender, EventArgs e)
        {
            SetFormColor();
        }

        /// <summary>
        /// true stops all three timers and restores full opacity, so a half-faded notice turns
        /// solid under the pointer. false restarts only TimerStay, giving another full stay period
        /// before fading.
        /// </summary>
        void SetActiveForm(bool flag)
        {
            if (flag == true)
            {
                TimerUp.Enabled = false;
                TimerStay.Enabled = false;
                TimerDown.Enabled = false;
                this.Opacity = 1;
            }
            else
            {
                TimerStay.Enabled = true;
            }
        }

        private void NTNotifyFormForm_MouseEnter(object sender, EventArgs e)
        {
            SetActiveForm(true);
        }

        private void NTNotifyFormForm_MouseLeave(object sender, EventArgs e)
        {
            SetActiveForm(false);
        }

        private void NTNotifyFormForm_MouseMove(object sender, MouseEventArgs e)
        {
            SetActiveForm(true);
            
        }

        private void NTNotifyFormForm_MouseHover(object sender, EventArgs e)
        {
            SetActiveForm(true);
        }

        /// <summary>
        /// Only acts when a handler is subscribed. It stops the timers, makes the form transparent
        /// and hides it before calling the handler, so the notice cannot reappear mid-fade.
        /// </summary>
        private void richTextBox_DoubleClick(object sender, EventArgs e)
        {
            
            if (_ShowHisMsg != null)
            {
                TimerUp.Enabled = false;
                TimerStay.Enabled = false;
                TimerDown.Enabled = false;
                this.Opacity = 0;
                this.Hide();
                _ShowHisMsg();
            }
        }

        private void NTNotifyFormForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // A close by the user is cancelled so the same instance stays reusable; it is only
            // hidden. Application exit and system shutdown close it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer TimerUp;
        private System.Windows.Forms.Timer TimerStay;
        private System.Windows.Forms.Timer TimerDown;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.Label l_title;

        /// <summary>
        /// components owns the three timers, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The title label and text box send their mouse and double-click events to the form's
        /// handlers, so pausing and opening work over the whole notice. Equal MinimumSize and
        /// MaximumSize lock the size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerUp = new System.Windows.Forms.Timer(this.components);
            this.TimerStay = new System.Windows.Forms.Timer(this.components);
            this.TimerDown = new System.Windows.Forms.Timer(this.components);
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.l_title = new System.Windows.Forms.Label();
            this.p_main = new System.Windows.Forms.Panel();
            this.p_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimerUp
            // 
            this.TimerUp.Interval = 200;
            this.TimerUp.Tick += new System.EventHandler(this.TimerUp_Tick);
            // 
            // TimerStay
            // 
            this.TimerStay.Interval = 5000;
            this.TimerStay.Tick += new System.EventHandler(this.TimerStay_Tick);
            // 
            // TimerDown
            // 
            this.TimerDown.Interval = 200;
            this.TimerDown.Tick += new System.EventHandler(this.TimerDown_Tick);
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(0, 32);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(215, 98);
            this.richTextBox.TabIndex = 3;
            this.richTextBox.Text = "";
            this.richTextBox.MouseEnter += new System.EventHandler(this.NTNotifyFormForm_MouseEnter);
            this.richTextBox.DoubleClick += new System.EventHandler(this.richTextBox_DoubleClick);
            this.richTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NTNotifyFormForm_MouseMove);
            this.richTextBox.MouseHover += new System.EventHandler(this.NTNotifyFormForm_MouseHover);
            // 
            // l_title
            // 
            this.l_title.BackColor = System.Drawing.Color.Transparent;
            this.l_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_title.Location = new System.Drawing.Point(0, 0);
            this.l_title.Name = "l_title";
            this.l_title.Size = new System.Drawing.Size(215, 32);
            this.l_title.TabIndex = 4;
            this.l_title.Text = "标题";
            this.l_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_title.DoubleClick += new System.EventHandler(this.richTextBox_DoubleClick);
            this.l_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NTNotifyFormForm_MouseMove);
            this.l_title.MouseHover += new System.EventHandler(this.NTNotifyFormForm_MouseHover);
            this.l_title.MouseEnter += new System.EventHandler(this.NTNotifyFormForm_MouseEnter);
            // 
            // p_main
            // 
            this.p_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_main.BackColor = System.Drawing.SystemColors.Control;
            this.p_main.Controls.Add(this.richTextBox);
            this.p_main.Controls.Add(this.l_title);
            this.p_main.Location = new System.Drawing.Point(3, 27);
            this.p_main.Name = "p_main";
            this.p_main.Size = new System.Drawing.Size(215, 130);
            this.p_main.TabIndex = 5;
            // 
            // HSNotifyFormForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(221, 161);
            this.Controls.Add(this.p_main);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(221, 161);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(221, 161);
            this.Name = "HSNotifyFormForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "提示窗";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.NTNotifyFormForm_Shown);
            this.MouseEnter += new System.EventHandler(this.NTNotifyFormForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.NTNotifyFormForm_MouseLeave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NTNotifyFormForm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NTNotifyFormForm_MouseMove);
            this.MouseHover += new System.EventHandler(this.NTNotifyFormForm_MouseHover);
            this.Controls.SetChildIndex(this.p_main, 0);
            this.p_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
