namespace ExchangeRiskClient
{
    partial class WaitInOutStorageForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.p_tool = new System.Windows.Forms.Panel();
            this.l_notice = new System.Windows.Forms.Label();
            this.b_apply = new System.Windows.Forms.Button();
            this.b_refresh = new System.Windows.Forms.Button();
            this.view_main = new System.Windows.Forms.DataGridView();
            this.p_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).BeginInit();
            this.SuspendLayout();
            // 
            // p_tool
            // 
            this.p_tool.Controls.Add(this.l_notice);
            this.p_tool.Controls.Add(this.b_apply);
            this.p_tool.Controls.Add(this.b_refresh);
            this.p_tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_tool.Location = new System.Drawing.Point(0, 0);
            this.p_tool.Name = "p_tool";
            this.p_tool.Size = new System.Drawing.Size(800, 36);
            this.p_tool.TabIndex = 0;
            // 
            // l_notice
            // 
            this.l_notice.AutoSize = true;
            this.l_notice.ForeColor = System.Drawing.Color.Red;
            this.l_notice.Location = new System.Drawing.Point(180, 12);
            this.l_notice.Name = "l_notice";
            this.l_notice.Size = new System.Drawing.Size(0, 12);
            // 
            // b_apply
            // 
            this.b_apply.Location = new System.Drawing.Point(93, 6);
            this.b_apply.Name = "b_apply";
            this.b_apply.Size = new System.Drawing.Size(75, 25);
            this.b_apply.TabIndex = 1;
            this.b_apply.Text = "排期申请";
            this.b_apply.UseVisualStyleBackColor = true;
            this.b_apply.Click += new System.EventHandler(this.b_apply_Click);
            // 
            // b_refresh
            // 
            this.b_refresh.Location = new System.Drawing.Point(12, 6);
            this.b_refresh.Name = "b_refresh";
            this.b_refresh.Size = new System.Drawing.Size(75, 25);
            this.b_refresh.TabIndex = 0;
            this.b_refresh.Text = "刷新";
            this.b_refresh.UseVisualStyleBackColor = true;
            this.b_refresh.Click += new System.EventHandler(this.b_refresh_Click);
            // 
            // view_main
            // 
            this.view_main.AllowUserToAddRows = false;
            this.view_main.AllowUserToDeleteRows = false;
            this.view_main.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.view_main.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.view_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view_main.MultiSelect = false;
            this.view_main.Name = "view_main";
            this.view_main.ReadOnly = true;
            this.view_main.RowHeadersVisible = false;
            this.view_main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.view_main.TabIndex = 1;
            // 
            // WaitInOutStorageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.view_main);
            this.Controls.Add(this.p_tool);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "WaitInOutStorageForm";
            this.Text = "排期申请";
            this.Load += new System.EventHandler(this.WaitInOutStorageForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitInOutStorageForm_FormClosing);
            this.p_tool.ResumeLayout(false);
            this.p_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel p_tool;
        private System.Windows.Forms.Label l_notice;
        private System.Windows.Forms.Button b_apply;
        private System.Windows.Forms.Button b_refresh;
        private System.Windows.Forms.DataGridView view_main;
    }
}
