using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarriRel.library;
using GarriRel.message;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 登录
    /// </summary>
    public partial class LoginForm : Form, IFormSetting, IMessageDeal
    {
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        private string m_szIdentity = string.Empty;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            m_oMessageClient.Identity = m_szIdentity;
            m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(Message_MessageReceived);
            m_oMessageClient.Connect(HSMessageServer.ServerSite);
            SetFormStyle();
            SetLanguage();
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_oMessageClient.Dispose();
        }

        #region IFormSetting 成员
        public void SetLanguage()
        {
            this.Text = GlobalInfo.g_szCustomName;
        }

        public void SetFormStyle()
        {
            this.BackColor = GlobalInfo.g_cVistaFormColor;
            this.Icon = Program.g_Picture.GetIcon("fico_online");
        }
        #endregion

        #region IMessageDeal 成员
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                HSMessageStruct _msgstruct = e.Message.Annex as HSMessageStruct;
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new GlobalInfo.Del_MessageResponse(MsgResponse), new object[] { _msgstruct });
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                if (msg.MsgId == (int)MessageID.ID_TraderLogin_in)
                {
                    if (msg.MsgType == enHSMessageType.Response)
                    {
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    string _err = "登录失败!\r\n\r\n";
                    ErrMsg _errmsg = msg.Content as ErrMsg;
                    if (_errmsg != null)
                    {
                        _err += string.Format("原因：{0}", _errmsg.FormatErrMessage);
                    }
                    l_errnotice.Text = "";
                    b_login.Enabled = true;
                    MessageBox.Show(this, _err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region 事件方法
        private void b_login_Click(object sender, EventArgs e)
        {
            try
            {
                if (tb_account.Text.Trim().Length <= 0 || tb_password.Text.Length <= 0)
                {
                    MessageBox.Show(this, "请输入账号和密码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                b_login.Enabled = false;
                l_errnotice.Text = "正在登录,请稍后...";

                HSMessageStruct _msg = new HSMessageStruct();
                _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_TraderLogin_in, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                _msg.Sender = m_szIdentity;
                _msg.Receiver = Program.g_BizComm.ServiceIdentity;
                Dictionary<string, object> _content = new Dictionary<string, object>();
                _content.Add(MyKeys.LoginInfo_req_account, tb_account.Text.Trim());
                _content.Add(MyKeys.LoginInfo_req_password, HSMD5.Instance().GetMD5(tb_password.Text));
                _content.Add(MyKeys.LoginInfo_req_accounttype, (int)enAccountType.Manager);
                _msg.Content = _content;
                m_oMessageClient.Notify(_msg.Receiver, _msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
