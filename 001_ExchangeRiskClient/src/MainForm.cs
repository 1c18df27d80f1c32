using System;
using System.Windows.Forms;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 主窗口：各监控窗口作为子窗口打开
    /// </summary>
    public partial class MainForm : Form, IFormSetting
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetLanguage reads the logged-in trader's name, so this form is only usable after login
        /// has filled GlobalInfo.g_oLoginInfo.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetFormStyle();
            SetLanguage();
        }

        #region IFormSetting 成员
        public void SetLanguage()
        {
            // The title reads "<custom name> - <trader name>".
            this.Text = string.Format("{0} - {1}", GlobalInfo.g_szCustomName, GlobalInfo.g_oLoginInfo.m_oTraderInfo.m_szName);
        }

        public void SetFormStyle()
        {
            this.Icon = Program.g_Picture.GetIcon("fico_online");
        }
        #endregion

        #region 菜单
        /// <summary>
        /// Opens a monitor window maximized inside this MDI container. Failures are logged and not
        /// shown, so the main window stays usable.
        /// </summary>
        private void ShowChild(Form child)
        {
            try
            {
                child.MdiParent = this;
                child.WindowState = FormWindowState.Maximized;
                child.Show();
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void tsmi_holdorderdetail_Click(object sender, EventArgs e)
        {
            ShowChild(new HoldOrderDetailForm());
        }

        private void tsmi_dealerholdordertotal_Click(object sender, EventArgs e)
        {
            ShowChild(new DealerHoldOrderTotalForm());
        }

        private void tsmi_contractholdordertotal_Click(object sender, EventArgs e)
        {
            ShowChild(new ContractHoldOrderTotalForm());
        }

        private void tsmi_limitholdorder_Click(object sender, EventArgs e)
        {
            ShowChild(new LimitHoldOrderForm());
        }

        /// <summary>
        /// Force close is a modal dialog that is disposed when it closes, unlike the monitor
        /// windows, which stay open as MDI children.
        /// </summary>
        private void tsmi_fourceclose_Click(object sender, EventArgs e)
        {
            try
            {
                using (TradeMemberFourceCLose_Form _form = new TradeMemberFourceCLose_Form(""))
                {
                    _form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void tsmi_scheduleapply_Click(object sender, EventArgs e)
        {
            ShowChild(new WaitInOutStorageForm());
        }

        private void tsmi_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
