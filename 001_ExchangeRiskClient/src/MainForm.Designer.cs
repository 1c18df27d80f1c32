namespace ExchangeRiskClient
{
    partial class MainForm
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
            this.ms_main = new System.Windows.Forms.MenuStrip();
            this.tsmi_monitor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_holdorderdetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_dealerholdordertotal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_contractholdordertotal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_limitholdorder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_risk = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_fourceclose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_scheduleapply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_main
            // 
            this.ms_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_monitor,
            this.tsmi_risk,
            this.tsmi_exit});
            this.ms_main.Location = new System.Drawing.Point(0, 0);
            this.ms_main.Name = "ms_main";
            this.ms_main.Size = new System.Drawing.Size(1024, 25);
            // 
            // tsmi_monitor
            // 
            this.tsmi_monitor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_holdorderdetail,
            this.tsmi_dealerholdordertotal,
            this.tsmi_contractholdordertotal,
            this.tsmi_limitholdorder});
            this.tsmi_monitor.Name = "tsmi_monitor";
            this.tsmi_monitor.Text = "监控";
            // 
            // tsmi_holdorderdetail
            // 
            this.tsmi_holdorderdetail.Name = "tsmi_holdorderdetail";
            this.tsmi_holdorderdetail.Text = "持货单明细监控";
            this.tsmi_holdorderdetail.Click += new System.EventHandler(this.tsmi_holdorderdetail_Click);
            // 
            // tsmi_dealerholdordertotal
            // 
            this.tsmi_dealerholdordertotal.Name = "tsmi_dealerholdordertotal";
            this.tsmi_dealerholdordertotal.Text = "交易商持货单汇总监控";
            this.tsmi_dealerholdordertotal.Click += new System.EventHandler(this.tsmi_dealerholdordertotal_Click);
            // 
            // tsmi_contractholdordertotal
            // 
            this.tsmi_contractholdordertotal.Name = "tsmi_contractholdordertotal";
            this.tsmi_contractholdordertotal.Text = "商品持货单汇总监控";
            this.tsmi_contractholdordertotal.Click += new System.EventHandler(this.tsmi_contractholdordertotal_Click);
            // 
            // tsmi_limitholdorder
            // 
            this.tsmi_limitholdorder.Name = "tsmi_limitholdorder";
            this.tsmi_limitholdorder.Text = "委托单监控";
            this.tsmi_limitholdorder.Click += new System.EventHandler(this.tsmi_limitholdorder_Click);
            // 
            // tsmi_risk
            // 
            this.tsmi_risk.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_fourceclose,
            this.tsmi_scheduleapply});
            this.tsmi_risk.Name = "tsmi_risk";
            this.tsmi_risk.Text = "风控";
            // 
            // tsmi_fourceclose
            // 
            this.tsmi_fourceclose.Name = "tsmi_fourceclose";
            this.tsmi_fourceclose.Text = "强平交易会员";
            this.tsmi_fourceclose.Click += new System.EventHandler(this.tsmi_fourceclose_Click);
            // 
            // tsmi_scheduleapply
            // 
            this.tsmi_scheduleapply.Name = "tsmi_scheduleapply";
            this.tsmi_scheduleapply.Text = "排期申请";
            this.tsmi_scheduleapply.Click += new System.EventHandler(this.tsmi_scheduleapply_Click);
            // 
            // tsmi_exit
            // 
            this.tsmi_exit.Name = "tsmi_exit";
            this.tsmi_exit.Text = "退出";
            this.tsmi_exit.Click += new System.EventHandler(this.tsmi_exit_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.ms_main);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.ms_main;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ms_main.ResumeLayout(false);
            this.ms_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip ms_main;
        private System.Windows.Forms.ToolStripMenuItem tsmi_monitor;
        private System.Windows.Forms.ToolStripMenuItem tsmi_holdorderdetail;
        private System.Windows.Forms.ToolStripMenuItem tsmi_dealerholdordertotal;
        private System.Windows.Forms.ToolStripMenuItem tsmi_contractholdordertotal;
        private System.Windows.Forms.ToolStripMenuItem tsmi_limitholdorder;
        private System.Windows.Forms.ToolStripMenuItem tsmi_risk;
        private System.Windows.Forms.ToolStripMenuItem tsmi_fourceclose;
        private System.Windows.Forms.ToolStripMenuItem tsmi_scheduleapply;
        private System.Windows.Forms.ToolStripMenuItem tsmi_exit;
    }
}
