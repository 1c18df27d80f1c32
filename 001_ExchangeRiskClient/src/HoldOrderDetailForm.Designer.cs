namespace ExchangeRiskClient
{
    partial class HoldOrderDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.view_main = new System.Windows.Forms.DataGridView();
            this.timer_monitor = new System.Windows.Forms.Timer(this.components);
            this.p_tool = new System.Windows.Forms.Panel();
            this.cb_buysellflag = new System.Windows.Forms.ComboBox();
            this.l_buysellflag = new System.Windows.Forms.Label();
            this.tb_account = new System.Windows.Forms.TextBox();
            this.l_account = new System.Windows.Forms.Label();
            this.b_reset = new System.Windows.Forms.Button();
            this.cb_contract = new System.Windows.Forms.ComboBox();
            this.l_contract = new System.Windows.Forms.Label();
            this.cb_loginaccounttype = new System.Windows.Forms.ComboBox();
            this.l_loginaccounttype = new System.Windows.Forms.Label();
            this.nud_interval = new System.Windows.Forms.NumericUpDown();
            this.l_interval = new System.Windows.Forms.Label();
            this.tb_account_name = new System.Windows.Forms.TextBox();
            this.l_account_name = new System.Windows.Forms.Label();
            this.b_monitor = new System.Windows.Forms.Button();
            this.ntViewTool = new GarriRel.tool.HSViewTool();
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).BeginInit();
            this.p_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).BeginInit();
            this.SuspendLayout();
            // 
            // view_main
            // 
            this.view_main.AllowUserToAddRows = false;
            this.view_main.AllowUserToDeleteRows = false;
            this.view_main.AllowUserToOrderColumns = true;
            this.view_main.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
            this.view_main.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.view_main.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.view_main.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.view_main.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.view_main.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.view_main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.view_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.view_main.DefaultCellStyle = dataGridViewCellStyle3;
            this.view_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view_main.EnableHeadersVisualStyles = false;
            this.view_main.GridColor = System.Drawing.Color.White;
            this.view_main.Location = new System.Drawing.Point(0, 56);
            this.view_main.Margin = new System.Windows.Forms.Padding(0);
            this.view_main.MultiSelect = false;
            this.view_main.Name = "view_main";
            this.view_main.ReadOnly = true;
            this.view_main.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.view_main.RowHeadersWidth = 40;
            this.view_main.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.view_main.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.view_main.RowTemplate.Height = 23;
            this.view_main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.view_main.Size = new System.Drawing.Size(882, 274);
            this.view_main.TabIndex = 8;
            this.view_main.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.view_main_RowPostPaint);
            this.view_main.Paint += new System.Windows.Forms.PaintEventHandler(this.view_main_Paint);
            this.view_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.view_main_MouseDown);
            // 
            // timer_monitor
            // 
            this.timer_monitor.Interval = 1000;
            this.timer_monitor.Tick += new System.EventHandler(this.timer_monitor_Tick);
            // 
            // p_tool
            // 
            this.p_tool.BackColor = System.Drawing.SystemColors.Control;
            this.p_tool.Controls.Add(this.cb_buysellflag);
            this.p_tool.Controls.Add(this.l_buysellflag);
            this.p_tool.Controls.Add(this.tb_account);
            this.p_tool.Controls.Add(this.l_account);
            this.p_tool.Controls.Add(this.b_reset);
            this.p_tool.Controls.Add(this.cb_contract);
            this.p_tool.Controls.Add(this.l_contract);
            this.p_tool.Controls.Add(this.cb_loginaccounttype);
            this.p_tool.Controls.Add(this.l_loginaccounttype);
            this.p_tool.Controls.Add(this.nud_interval);
            this.p_tool.Controls.Add(this.l_interval);
            this.p_tool.Controls.Add(this.tb_account_name);
            this.p_tool.Controls.Add(this.l_account_name);
            this.p_tool.Controls.Add(this.b_monitor);
            this.p_tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_tool.Location = new System.Drawing.Point(0, 0);
            this.p_tool.Name = "p_tool";
            this.p_tool.Size = new System.Drawing.Size(882, 56);
            this.p_tool.TabIndex = 9;
            // 
            // cb_buysellflag
            // 
            this.cb_buysellflag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_buysellflag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_buysellflag.Font = new System.Drawing.Font("宋体", 8.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_buysellflag.FormattingEnabled = true;
            this.cb_buysellflag.Location = new System.Drawing.Point(270, 31);
            this.cb_buysellflag.Name = "cb_buysellflag";
            this.cb_buysellflag.Size = new System.Drawing.Size(112, 20);
            this.cb_buysellflag.TabIndex = 31;
            // 
            // l_buysellflag
            // 
            this.l_buysellflag.AutoSize = true;
            this.l_buysellflag.ForeColor = System.Drawing.Color.DimGray;
            this.l_buysellflag.Location = new System.Drawing.Point(213, 33);
            this.l_buysellflag.Name = "l_buysellflag";
            this.l_buysellflag.Size = new System.Drawing.Size(53, 12);
            this.l_buysellflag.TabIndex = 32;
            this.l_buysellflag.Text = "买卖方向";
            // 
            // tb_account
            // 
            this.tb_account.Location = new System.Drawing.Point(81, 30);
            this.tb_account.MaxLength = 15;
            this.tb_account.Name = "tb_account";
            this.tb_account.Size = new System.Drawing.Size(114, 21);
            this.tb_account.TabIndex = 29;
            this.tb_account.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_account
            // 
            this.l_account.AutoSize = true;
            this.l_account.ForeColor = System.Drawing.Color.DimGray;
            this.l_account.Location = new System.Drawing.Point(49, 33);
            this.l_account.Name = "l_account";
            this.l_account.Size = new System.Drawing.Size(29, 12);
            this.l_account.TabIndex = 30;
            this.l_account.Text = "帐号";
            // 
            // b_reset
            // 
            this.b_reset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_reset.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.b_reset.ForeColor = System.Drawing.Color.Black;
            this.b_reset.Location = new System.Drawing.Point(810, 2);
            this.b_reset.Margin = new System.Windows.Forms.Padding(0);
            this.b_reset.Name = "b_reset";
            this.b_reset.Size = new System.Drawing.Size(56, 22);
            this.b_reset.TabIndex = 28;
            this.b_reset.Text = "重置";
            this.b_reset.UseVisualStyleBackColor = true;
            this.b_reset.Click += new System.EventHandler(this.b_reset_Click);
            // 
            // cb_contract
            // 
            this.cb_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_contract.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_contract.Font = new System.Drawing.Font("宋体", 8.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_contract.FormattingEnabled = true;
            this.cb_contract.Location = new System.Drawing.Point(433, 4);
            this.cb_contract.Name = "cb_contract";
            this.cb_contract.Size = new System.Drawing.Size(112, 20);
            this.cb_contract.TabIndex = 3;
            // 
            // l_contract
            // 
            this.l_contract.AutoSize = true;
            this.l_contract.ForeColor = System.Drawing.Color.DimGray;
            this.l_contract.Location = new System.Drawing.Point(400, 6);
            this.l_contract.Name = "l_contract";
            this.l_contract.Size = new System.Drawing.Size(29, 12);
            this.l_contract.TabIndex = 27;
            this.l_contract.Text = "商品";
            // 
            // cb_loginaccounttype
            // 
            this.cb_loginaccounttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_loginaccounttype.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_loginaccounttype.Font = new System.Drawing.Font("宋体", 8.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_loginaccounttype.FormattingEnabled = true;
            this.cb_loginaccounttype.Location = new System.Drawing.Point(83, 2);
            this.cb_loginaccounttype.Name = "cb_loginaccounttype";
            this.cb_loginaccounttype.Size = new System.Drawing.Size(112, 20);
            this.cb_loginaccounttype.TabIndex = 2;
            // 
            // l_loginaccounttype
            // 
            this.l_loginaccounttype.AutoSize = true;
            this.l_loginaccounttype.ForeColor = System.Drawing.Color.DimGray;
            this.l_loginaccounttype.Location = new System.Drawing.Point(15, 4);
            this.l_loginaccounttype.Name = "l_loginaccounttype";
            this.l_loginaccounttype.Size = new System.Drawing.Size(65, 12);
            this.l_loginaccounttype.TabIndex = 25;
            this.l_loginaccounttype.Text = "交易商类型";
            // 
            // nud_interval
            // 
            this.nud_interval.Location = new System.Drawing.Point(639, 3);
            this.nud_interval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_interval.Name = "nud_interval";
            this.nud_interval.Size = new System.Drawing.Size(49, 21);
            this.nud_interval.TabIndex = 4;
            this.nud_interval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nud_interval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // l_interval
            // 
            this.l_interval.AutoSize = true;
            this.l_interval.ForeColor = System.Drawing.Color.DimGray;
            this.l_interval.Location = new System.Drawing.Point(563, 6);
            this.l_interval.Name = "l_interval";
            this.l_interval.Size = new System.Drawing.Size(77, 12);
            this.l_interval.TabIndex = 24;
            this.l_interval.Text = "监控频率(秒)";
            // 
            // tb_account_name
            // 
            this.tb_account_name.Location = new System.Drawing.Point(268, 3);
            this.tb_account_name.MaxLength = 15;
            this.tb_account_name.Name = "tb_account_name";
            this.tb_account_name.Size = new System.Drawing.Size(115, 21);
            this.tb_account_name.TabIndex = 1;
            this.tb_account_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_account_name
            // 
            this.l_account_name.AutoSize = true;
            this.l_account_name.ForeColor = System.Drawing.Color.DimGray;
            this.l_account_name.Location = new System.Drawing.Point(201, 6);
            this.l_account_name.Name = "l_account_name";
            this.l_account_name.Size = new System.Drawing.Size(65, 12);
            this.l_account_name.TabIndex = 22;
            this.l_account_name.Text = "交易商名称";
            // 
            // b_monitor
            // 
            this.b_monitor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_monitor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.b_monitor.ForeColor = System.Drawing.Color.Black;
            this.b_monitor.Location = new System.Drawing.Point(724, 2);
            this.b_monitor.Margin = new System.Windows.Forms.Padding(0);
            this.b_monitor.Name = "b_monitor";
            this.b_monitor.Size = new System.Drawing.Size(65, 22);
            this.b_monitor.TabIndex = 5;
            this.b_monitor.Text = "开启监控";
            this.b_monitor.UseVisualStyleBackColor = true;
            this.b_monitor.Click += new System.EventHandler(this.b_monitor_Click);
            // 
            // ntViewTool
            // 
            this.ntViewTool.BackColor = System.Drawing.SystemColors.Menu;
            this.ntViewTool.CurPage = 0;
            this.ntViewTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ntViewTool.Location = new System.Drawing.Point(0, 330);
            this.ntViewTool.Margin = new System.Windows.Forms.Padding(0);
            this.ntViewTool.MaxPage = 0;
            this.ntViewTool.Name = "ntViewTool";
            this.ntViewTool.OperateRight = 0;
            this.ntViewTool.PageRecordCount = 50;
            this.ntViewTool.Size = new System.Drawing.Size(882, 23);
            this.ntViewTool.TabIndex = 10;
            this.ntViewTool.PageChangeEvent += new GarriRel.tool.HSViewTool.PageChange(this.ntViewTool_PageChangeEvent);
            // 
            // HoldOrderDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(882, 353);
            this.Controls.Add(this.view_main);
            this.Controls.Add(this.ntViewTool);
            this.Controls.Add(this.p_tool);
            this.DockAreas = ((DockForm.DockAreas)((((DockForm.DockAreas.DockLeft | DockForm.DockAreas.DockRight)
            | DockForm.DockAreas.DockTop)
            | DockForm.DockAreas.DockBottom)
            | DockForm.DockAreas.Document));
            this.Name = "HoldOrderDetailForm";
            this.TabText = "持货单明细监控";
            this.Text = "持货单明细监控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnLineAccountForm_FormClosing);
            this.Load += new System.EventHandler(this.OnLineAccountForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).EndInit();
            this.p_tool.ResumeLayout(false);
            this.p_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView view_main;
        private System.Windows.Forms.Timer timer_monitor;
        private System.Windows.Forms.Panel p_tool;
        private System.Windows.Forms.NumericUpDown nud_interval;
        private System.Windows.Forms.Label l_interval;
        private System.Windows.Forms.TextBox tb_account_name;
        private System.Windows.Forms.Label l_account_name;
        private System.Windows.Forms.Button b_monitor;
        private GarriRel.tool.HSViewTool ntViewTool;
        private System.Windows.Forms.Label l_loginaccounttype;
        private System.Windows.Forms.ComboBox cb_loginaccounttype;
        private System.Windows.Forms.ComboBox cb_contract;
        private System.Windows.Forms.Label l_contract;
        private System.Windows.Forms.Button b_reset;
        private System.Windows.Forms.TextBox tb_account;
        private System.Windows.Forms.Label l_account;
        private System.Windows.Forms.ComboBox cb_buysellflag;
        private System.Windows.Forms.Label l_buysellflag;
    }
}
