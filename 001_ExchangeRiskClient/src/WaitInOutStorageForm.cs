using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GarriRel.library;
using GarriRel.message;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 在库货物：列出登录交易商的在库货物，对选中的货物提交排期申请
    /// </summary>
    public partial class WaitInOutStorageForm : Form, IFormSetting, IMessageDeal
    {
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        private string m_szIdentity = string.Empty;

        public WaitInOutStorageForm()
        {
            InitializeComponent();
        }

        private void WaitInOutStorageForm_Load(object sender, EventArgs e)
        {
            // The window handle is part of the identity, so two open copies of this form get
            // different identities for replies.
            m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            m_oMessageClient.Identity = m_szIdentity;
            m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(Message_MessageReceived);
            // Must connect before RefreshData, because the reply is addressed to m_szIdentity.
            m_oMessageClient.Connect(HSMessageServer.ServerSite);
            SetFormStyle();
            SetLanguage();
            RefreshData();
        }

        private void WaitInOutStorageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this the client is disposed, so replies that come in later are no longer
            // delivered.
            m_oMessageClient.Dispose();
        }

        #region IFormSetting 成员
        public void SetLanguage()
        {
        }

        public void SetFormStyle()
        {
            this.BackColor = GlobalInfo.g_cVistaFormColor;
            this.Icon = Program.g_Picture.GetIcon("fico_fundsflow");
        }
        #endregion

        #region 加载在库货物
        private void RefreshData()
        {
            try
            {
                HSMessageStruct _msg = new HSMessageStruct();
                // The sign combines the message ID, the Request type and GlobalInfo.g_iMsgQuantity
                // through GlobalInfo.g_MsgFormat.
                _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Get_InOut_Storage, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                _msg.Sender = m_szIdentity;
                _msg.Receiver = Program.g_BizComm.ServiceIdentity;
                Dictionary<string, object> _content = new Dictionary<string, object>();
                // The request carries only the logged-in trader's did.
                _content.Add(MyKeys.WaitInOutStorage_req_did, GlobalInfo.g_oLoginInfo.m_oTraderInfo.m_lDid);
                _msg.Content = _content;
                m_oMessageClient.Notify(_msg.Receiver, _msg.oMessageDocument);
                // The notice is cleared when the ID_Get_InOut_Storage reply arrives, whether it
                // succeeded or failed.
                l_notice.Text = "正在加载,请稍后...";
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Hides every column, then shows only the _headers keys that exist in the data. Keys
        /// missing from the data are skipped. Column order follows the DataTable, not _headers.
        /// </summary>
        private void InitView(DataTable data)
        {
            view_main.DataSource = data;
            string[,] _headers = {
                { MyKeys.WaitInOutStorage_res_dcode, "仓库编号" }, { MyKeys.WaitInOutStorage_res_dname, "仓库名称" },
                { MyKeys.WaitInOutStorage_res_hdno, "持货单号" }, { MyKeys.WaitInOutStorage_res_ctname, "商品名称" },
                { MyKeys.WaitInOutStorage_res_bsflagstr, "买/卖" }, { MyKeys.WaitInOutStorage_res_qty, "数量" },
                { MyKeys.WaitInOutStorage_res_freezeqty, "冻结数量" }, { MyKeys.WaitInOutStorage_res_canqty, "可排期数量" },
                { MyKeys.WaitInOutStorage_res_price, "价格" }, { MyKeys.WaitInOutStorage_res_floatpl, "浮动盈亏" },
                { MyKeys.WaitInOutStorage_res_time, "时间" } };
            foreach (DataGridViewColumn _column in view_main.Columns)
            {
                _column.Visible = false;
            }
            for (int i = 0; i < _headers.GetLength(0); i++)
            {
                if (view_main.Columns.Contains(_headers[i, 0]))
                {
                    view_main.Columns[_headers[i, 0]].HeaderText = _headers[i, 1];
                    view_main.Columns[_headers[i, 0]].Visible = true;
                }
            }
        }
        #endregion

        #region IMessageDeal 成员
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                HSMessageStruct _msgstruct = e.Message.Annex as HSMessageStruct;
                // Replies arrive off the UI thread, so they are marshalled with BeginInvoke.
                // Without a window handle the reply is dropped.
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
                // Replies with any other message ID are ignored.
                if (msg.MsgId == (int)MessageID.ID_Get_InOut_Storage)
                {
                    l_notice.Text = "";
                    if (msg.MsgType == enHSMessageType.Response)
                    {
                        // If Content is not a DataTable, the as-cast gives null and the grid is
                        // emptied.
                        InitView(msg.Content as DataTable);
                    }
                    else
                    {
                        ErrMsg _err = msg.Content as ErrMsg;
                        // Falls back to a generic text when the failure carries no ErrMsg.
                        l_notice.Text = _err != null ? _err.FormatErrMessage : "加载失败!";
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region 事件方法
        private void b_refresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void b_apply_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows.
                if (view_main.CurrentRow == null)
                {
                    MessageBox.Show(this, "请选择在库货物!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // DataBoundItem is a DataRowView because the grid is bound to a DataTable.
                DataRowView _row = (DataRowView)view_main.CurrentRow.DataBoundItem;
                // The ctid and id columns are not in _headers, so they stay hidden, but they must
                // still be present in the reply or this lookup throws.
                ContractInfo _contract = GlobalInfo.g_oContractList.GetLock(Convert.ToInt64(_row[MyKeys.WaitInOutStorage_res_ctid]));
                decimal _canqty = Convert.ToDecimal(_row[MyKeys.WaitInOutStorage_res_canqty]);
                long _id = Convert.ToInt64(_row[MyKeys.WaitInOutStorage_res_id]);
                using (ScheduleApplyForm _apply = new ScheduleApplyForm(_contract, _canqty, _id))
                {
                    // The list is reloaded only when the application was submitted, because that
                    // changes the quantities shown.
                    if (_apply.ShowDialog(this) == DialogResult.OK)
                    {
                        RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion
    }
}
