/*
 * Shows a fixed-size dialog that sends a schedule application for one contract over a message
 * client and waits for the server's reply. The constructor stores the contract, the largest
 * allowed quantity and a storage id. OnLoad connects the client under an identity built from the
 * form, then fills the type and contract combos and the quantity and price ranges. Submit
 * validates the input, sends the request, disables itself and starts a one-second timer that
 * drives a progress bar. A reply is passed to the UI thread through BeginInvoke and handled in
 * MsgResponse; if the bar fills first, timer_Tick reports a timeout and enables submit again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GarriRel;
using GarriRel.library;
using GarriRel.message;

using Newtonsoft.Json;
using DockForm;

namespace ExchangeRiskClient
{
    public class ScheduleApplyForm : Form, IFormSetting, IMessageDeal
    {
        #region 成员属性
        /// <summary>
        /// One client per form: OnLoad connects it and subscribes to its replies, and OnClosed
        /// disposes it.
        /// </summary>
        HSMessageClient m_oMessageClient = new HSMessageClient();
        /// <summary>
        /// Set in OnLoad to ToString() plus "_" plus the window handle, and used as the Sender of
        /// each request.
        /// </summary>
        String m_szIdentity = String.Empty;
        /// <summary>
        /// Becomes pb_status.Maximum; with the timer's 1000 ms interval and a bar Step of 1, a
        /// request times out after about 121 seconds.
        /// </summary>
        int m_CommitWaitTime = 120;
        /// <summary>
        /// Supplies the contract id to preselect, the minimum quantity, the quantity step and the
        /// price scale used in InitQty.
        /// </summary>
        private ContractInfo m_selectedContract;
        /// <summary>
        /// Upper bound and starting value of the quantity box.
        /// </summary>
        private decimal m_maxScheduleNo;

        private IContainer components;
        private Panel p_bottom;
        private Button b_submit;
        private Button b_cancle;
        private GarriRel.tool.HSLoadingCircle ntLoadingCircle_submit;
        private Label l_errnotice;
        private Timer timer;
        private ProgressBar pb_status;
        private Label l_line_2;
        private ComboBox cbb_contract;
        private Label l_qty_desc;
        private Button b_maxqty;
        private NumericUpDown nud_qty;
        private Label l_qty;
        private Label l_price;
        private NumericUpDown nud_price;
        private Label l_contrat;
        private Label l_scheduletype;
        private ComboBox cbb_scheduletype;
        /// <summary>
        /// Sent unchanged as Schedule_req_ioid in every request.
        /// </summary>
        private long m_waitInOutStorageId;
        #endregion

        #region 构造、初始化、界面元素变化相关函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScheduleApplyForm(ContractInfo selectedcontract, decimal maxscheduleno, long waitinoutstorageid)
        {
            // Only builds the controls; the combos and ranges are filled later in OnLoad.
            InitializeComponent();

            this.m_selectedContract = selectedcontract;
            this.m_maxScheduleNo = maxscheduleno;
            this.m_waitInOutStorageId = waitinoutstorageid;
        }

        /// <summary>
        /// 初始化提货方式
        /// </summary>
        private void InitScheduletype()
        {
            // Binds the shared type dictionary through a BindingSource, so each entry's Key
            // becomes SelectedValue and its Value is the shown text.
            if (GlobalInfo.dir_ScheuleApplyType.Count > 0)
            {
                BindingSource _bs = new BindingSource();
                _bs.DataSource = GlobalInfo.dir_ScheuleApplyType;
                this.cbb_scheduletype.DisplayMember = "Value";
                this.cbb_scheduletype.ValueMember = "Key";
                this.cbb_scheduletype.DataSource = _bs;

                if (GlobalInfo.dir_ScheuleApplyType != null &&
                    GlobalInfo.dir_ScheuleApplyType.Count > 0)
                {
                    // Starts on the first type. cbb_scheduletype_SelectedIndexChanged shows or
                    // hides the price input for the selected type.
                    this.cbb_scheduletype.SelectedIndex = 0;
                }
            }
            else
            {
                cbb_scheduletype.Items.Clear();
            }
        }

        /// <summary>
        /// 初始化合约
        /// </summary>
        /// <param name="selectedctid">选中的合约ID</param>
        private void InitContract(Int64 selectedctid)
        {
            if (GlobalInfo.g_oContractList.Count > 0)
            {
                // Maps contract id to name for the combo; Dictionary.Add throws ArgumentException
                // if two contracts share an id.
                Dictionary<Int64, string> _dicCBBCT = new Dictionary<Int64, string>();
                foreach (ContractInfo _ctInfo in GlobalInfo.g_oContractList)
                {
                    _dicCBBCT.Add(_ctInfo.m_lId, _ctInfo.m_szName);
                }

                BindingSource _bs = new BindingSource();
                _bs.DataSource = _dicCBBCT;
                this.cbb_contract.DisplayMember = "Value";
                this.cbb_contract.ValueMember = "Key";
                this.cbb_contract.DataSource = _bs;

                if (_dicCBBCT != null && _dicCBBCT.Count > 0)
                {
                    this.cbb_contract.SelectedValue = selectedctid;
                }
            }
            else
            {
                cbb_contract.Items.Clear();
            }
            // Locked so the shown contract always matches m_selectedContract, whose limits InitQty
            // applies.
            cbb_contract.Enabled = false;
        }

        /// <summary>
        /// 初始化数量区间
        /// </summary>
        private void InitQty()
        {
            // Order matters: NumericUpDown keeps Minimum <= Maximum by moving the other bound, and
            // Value must lie in that range. For example, with a minimum of 10 and m_maxScheduleNo
            // 50, the box gets range 10 to 50 and starts at 50.
            this.nud_qty.Minimum = m_selectedContract.m_cCParameterQty.m_dbMinQty;
            this.nud_qty.Maximum = m_maxScheduleNo;
            this.nud_qty.Increment = m_selectedContract.m_dbStepUnit;
            this.nud_qty.Value = m_maxScheduleNo;

            this.nud_qty.DecimalPlaces = m_selectedContract.QtyDecimalPlaces();

            this.nud_price.DecimalPlaces = m_selectedContract.m_iScale;
            this.nud_price.Increment = m_selectedContract.GetFactor_Narrow();
            // Replaces the designer's cap of 100000 with no practical upper limit.
            this.nud_price.Maximum = decimal.MaxValue;
            this.nud_price.Minimum = 0;
            // Starting at 0 means the user must type a price for market delivery, because
            // VailidateForm rejects 0 for that type.
            this.nud_price.Value = 0;

            // Reads Minimum back from the control because setting Maximum below it lowers it. With
            // 10 and 50 this shows "范围[10-50]".
            l_qty_desc.Text = string.Format("范围[{0}-{1}]", this.nud_qty.Minimum, m_maxScheduleNo);
        }
        #endregion

        #region 与服务器的交互



        /// <summary>
        /// 组织提交内容
        /// </summary>
        private Dictionary<string, object> GetSubmitContent()
        {
            Dictionary<string, object> _regContent = new Dictionary<string, object>();
            // Builds the request body: trader id, storage id, quantity, price and type, each under
            // its MyKeys name.
            _regContent.Add(MyKeys.Schedule_req_did, GlobalInfo.g_oLoginInfo.m_oTraderInfo.m_lDid);
            _regContent.Add(MyKeys.Schedule_req_ioid, this.m_waitInOutStorageId);
            _regContent.Add(MyKeys.Schedule_req_qty, this.nud_qty.Value);
            // The price value is sent even when the box is hidden for face-to-face delivery.
            _regContent.Add(MyKeys.Schedule_req_fee, this.nud_price.Value);
            // The Key of the chosen dir_ScheuleApplyType entry.
            _regContent.Add(MyKeys.Schedule_req_type, this.cbb_scheduletype.SelectedValue);
            return _regContent;
        }
        #endregion

        /// <summary>
        /// 验证提交表单
        /// </summary>
        private bool VailidateForm(out string errorMsg)
        {
            // Checks run in order. The first failure moves focus to its control and returns its
            // message.
            errorMsg = string.Empty;
            if (this.cbb_contract.SelectedValue == null)
            {
                this.cbb_contract.Focus();
                errorMsg = "必须要选择商品！";
                return false;
            }

            if (this.nud_qty.Value <= 0)
            {
                this.nud_qty.Focus();
                errorMsg = "排期数量必须大于0！";
                return false;
            }

            int optionScheduleType = -1;
            // If parsing fails, TryParse sets optionScheduleType to 0, so the -1 above never
            // survives the call.
            int.TryParse(this.cbb_scheduletype.SelectedValue.ToString(), out optionScheduleType);
            // A positive price is required only for market delivery. Other types accept a price of 0.
            if (optionScheduleType == (int)enScheuleApplyType.MarketScheule &&
                this.nud_price.Value <= 0)
            {
                this.nud_price.Focus();
                errorMsg = "排期价格必须大于0！";
                return false;
            }

            return true;
        }

        #region 消息发送与接收
        /// <summary>
        /// 加载事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetLanguage();
            SetFormStyle();

            // Sets the timeout length before any submit can start the timer.
            this.pb_status.Maximum = m_CommitWaitTime;
            // Reading Handle creates the window handle if needed, so the identity has a stable
            // value from here on.
            this.m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            this.m_oMessageClient.Identity = this.m_szIdentity;
            // The handler is attached before Connect.
            this.m_oMessageClient.MessageReceived += Message_MessageReceived;
            this.m_oMessageClient.Connect(HSMessageServer.ServerSite);

            // Runs after Connect. InitQty dereferences m_selectedContract, so the constructor must
            // receive a contract.
            InitScheduletype();
            InitContract(m_selectedContract.m_lId);
            InitQty();
        }

        /// <summary>
        /// 关闭事件，释放Socket通道
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Disposing here releases the message channel as soon as the form closes.
            // Dispose(bool) below does not touch the client.
            if (this.m_oMessageClient != null)
            {
                this.m_oMessageClient.Dispose();
            }
        }

        public void SetLanguage()
        {

        }

        public void SetFormStyle()
        {
            // Double buffering with all painting in WM_PAINT reduces flicker when the loading
            // circle and progress bar redraw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.Icon = Program.g_Picture.GetIcon("fico_fundsflow");
        }

        /// <summary>
        /// 消息传达
        /// </summary>
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                HSMessageStruct _msg = e.Message.Annex as HSMessageStruct;
                GlobalInfo.Del_MessageResponse DelMessageResponse = new GlobalInfo.Del_MessageResponse(MsgResponse);
                // BeginInvoke needs a window handle, so a reply that arrives before the handle
                // exists or after it is destroyed is dropped here.
                if (this.IsHandleCreated)
                {
                    // The call is queued to the UI thread, so MsgResponse may touch controls even
                    // if this event fires on another thread.
                    this.BeginInvoke(DelMessageResponse, _msg);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 消息响应
        /// </summary>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                int msgid = msg.MsgId;
                #region 排期申请响应
                // Only schedule-apply replies are acted on; any other message id is ignored.
                if (msgid == (int)ServerMessage.ID.ScheduleApply)
                {
                    //停止等待动画
                    timer.Stop();
                    // Ends the wait state in the same way as the timeout branch in timer_Tick. A
                    // reply that arrives after a timeout still lands here and shows its result.
                    ntLoadingCircle_submit.Active = false;
                    ntLoadingCircle_submit.Visible = false;
                    pb_status.Visible = false;
                    l_errnotice.Visible = true;
                    b_submit.Enabled = true;
                    l_errnotice.Text = "";

                    //申请成功
                    if (msg.MsgType == enHSMessageType.Response)
                    {
                        l_errnotice.Text = "提交排期申请成功!";
                        MessageBox.Show(this, l_errnotice.Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //设置当前窗体的关闭方式，可以关闭窗体
                        DialogResult = DialogResult.OK;
                    }
                    //申请失败
                    else
                    {
                        // If the content is not an ErrMsg, only the generic failure text is shown
                        // and the status label stays empty.
                        ErrMsg _err = msg.Content as ErrMsg;
                        string errMsg = "提交排期申请失败!" + "\r\n\r\n";
                        if (_err != null)
                        {
                            errMsg += string.Format("原因：{0}", _err.FormatErrMessage);
                            this.l_errnotice.Text = _err.FormatErrMessage;
                        }
                        MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Focus returns to submit, which is the AcceptButton, so Enter sends the
                        // request again.
                        b_submit.Select();
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Program.g_HSLog.Write(e);
            }
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void b_submit_Click(object sender, EventArgs e)
        {
            try
            {
                string errMsg;
                if (VailidateForm(out errMsg))
                {
                    bool gosend = false;//表示消息是否已成功发送

                    // Stays disabled until a reply, the timeout or a failed send re-enables it, so
                    // a second request cannot be sent while one is pending.
                    this.b_submit.Enabled = false;

                    //向服务器发送提交信息
                    HSMessageStruct _Message = new HSMessageStruct();
                    // Sign combines the message id, the request type and g_iMsgQuantity through
                    // the shared format string.
                    _Message.Sign = string.Format(GlobalInfo.g_MsgFormat,
                        (int)ServerMessage.ID.ScheduleApply,
                        (int)enHSMessageType.Request,
                        GlobalInfo.g_iMsgQuantity);
                    _Message.Sender = this.m_szIdentity;
                    _Message.Receiver = Program.g_BizComm.ServiceIdentity;
                    _Message.Content = GetSubmitContent();

                    // Sends the request to the business service's identity. The reply arrives
                    // later through Message_MessageReceived.
                    this.m_oMessageClient.Notify(_Message.Receiver, _Message.oMessageDocument);
                    // Set only after Notify returns. If Notify throws, the catch below runs, the
                    // wait animation and timer never start, and submit is enabled again.
                    gosend = true;

                    //添加等待动画
                    this.l_errnotice.Visible = true;
                    this.l_errnotice.Text = "正在处理,请稍后...";
                    if (gosend)
                    {
                        this.ntLoadingCircle_submit.Visible = true;
                        this.ntLoadingCircle_submit.Active = true;
                        // Resets the bar so each attempt gets the full wait before timing out.
                        this.pb_status.Value = 0;
                        this.timer.Start();
                    }
                }
                else
                {
                    // Invalid input sends nothing and leaves submit enabled.
                    MessageBox.Show(errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
                // A send that fails gets no reply and starts no timer, so submit is given back here.
                this.b_submit.Enabled = true;
                this.l_errnotice.Visible = true;
                this.l_errnotice.Text = "申请失败,请重试!";
            }
        }
        #endregion

        #region 界面相关事件
        /// <summary>
        /// 计时器事件，控制进度条
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Each 1000 ms tick adds Step 1. Starting from 0, the bar reaches 120 on tick 120, and
            // tick 121 takes the timeout branch.
            if (pb_status.Value < pb_status.Maximum)
            {
                pb_status.Value += pb_status.Step;
            }
            else
            {
                //停止等待动画
                timer.Stop();
                ntLoadingCircle_submit.Active = false;
                ntLoadingCircle_submit.Visible = false;
                pb_status.Visible = false;
                l_errnotice.Visible = true;
                l_errnotice.Text = "申请超时,请重试!";
                // Allows a new attempt. A reply to the earlier request can still arrive and is
                // handled normally.
                b_submit.Enabled = true;
            }
        }

        /// <summary>
        /// 排期方式变化事件
        /// </summary>
        private void cbb_scheduletype_SelectedIndexChanged(object sender, EventArgs e)
        {
            int optionScheduleType = -1;
            // SelectedValue is the type Key from dir_ScheuleApplyType, parsed in the same way as
            // in VailidateForm.
            int.TryParse(this.cbb_scheduletype.SelectedValue.ToString(), out optionScheduleType);
            // Face-to-face delivery needs no price, so its input is hidden. Every other type shows it.
            if (optionScheduleType == (int)enScheuleApplyType.FaceToFaceScheule)
            {
                // Hiding the price box does not clear it, so any value typed earlier is still
                // sent.
                this.l_price.Visible = false;
                this.nud_price.Visible = false;
            }
            else
            {
                this.l_price.Visible = true;
                this.nud_price.Visible = true;
            }
        }

        /// <summary>
        /// 录入最大量
        /// </summary>
        private void b_maxqty_Click(object sender, EventArgs e)
        {
            // Maximum is m_maxScheduleNo, set in InitQty.
            this.nud_qty.Value = this.nud_qty.Maximum;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components, including the timer; the message client is
            // disposed in OnClosed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.p_bottom = new System.Windows.Forms.Panel();
            this.l_line_2 = new System.Windows.Forms.Label();
            this.pb_status = new System.Windows.Forms.ProgressBar();
            this.l_errnotice = new System.Windows.Forms.Label();
            this.ntLoadingCircle_submit = new GarriRel.tool.HSLoadingCircle();
            this.b_cancle = new System.Windows.Forms.Button();
            this.b_submit = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cbb_contract = new System.Windows.Forms.ComboBox();
            this.l_qty_desc = new System.Windows.Forms.Label();
            this.b_maxqty = new System.Windows.Forms.Button();
            this.nud_qty = new System.Windows.Forms.NumericUpDown();
            this.l_qty = new System.Windows.Forms.Label();
            this.l_price = new System.Windows.Forms.Label();
            this.nud_price = new System.Windows.Forms.NumericUpDown();
            this.l_contrat = new System.Windows.Forms.Label();
            this.l_scheduletype = new System.Windows.Forms.Label();
            this.cbb_scheduletype = new System.Windows.Forms.ComboBox();
            this.p_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_qty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_price)).BeginInit();
            this.SuspendLayout();
            // 
            // p_bottom
            // 
            this.p_bottom.Controls.Add(this.l_line_2);
            this.p_bottom.Controls.Add(this.pb_status);
            this.p_bottom.Controls.Add(this.l_errnotice);
            this.p_bottom.Controls.Add(this.ntLoadingCircle_submit);
            this.p_bottom.Controls.Add(this.b_cancle);
            this.p_bottom.Controls.Add(this.b_submit);
            this.p_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_bottom.Location = new System.Drawing.Point(0, 165);
            this.p_bottom.Name = "p_bottom";
            this.p_bottom.Size = new System.Drawing.Size(384, 45);
            this.p_bottom.TabIndex = 1;
            // 
            // l_line_2
            // 
            this.l_line_2.BackColor = System.Drawing.Color.DimGray;
            this.l_line_2.Location = new System.Drawing.Point(-6, 2);
            this.l_line_2.Name = "l_line_2";
            this.l_line_2.Size = new System.Drawing.Size(660, 1);
            this.l_line_2.TabIndex = 15;
            // 
            // pb_status
            // 
            this.pb_status.Location = new System.Drawing.Point(198, 17);
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(11, 15);
            this.pb_status.Step = 1;
            this.pb_status.TabIndex = 14;
            this.pb_status.Visible = false;
            // 
            // l_errnotice
            // 
            this.l_errnotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_errnotice.ForeColor = System.Drawing.Color.Black;
            this.l_errnotice.Location = new System.Drawing.Point(7, 12);
            this.l_errnotice.Name = "l_errnotice";
            this.l_errnotice.Size = new System.Drawing.Size(147, 21);
            this.l_errnotice.TabIndex = 13;
            this.l_errnotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ntLoadingCircle_submit
            // 
            this.ntLoadingCircle_submit.Active = false;
            this.ntLoadingCircle_submit.BackColor = System.Drawing.Color.Transparent;
            this.ntLoadingCircle_submit.Color = System.Drawing.Color.Red;
            this.ntLoadingCircle_submit.InnerCircleRadius = 5;
            this.ntLoadingCircle_submit.Location = new System.Drawing.Point(157, 11);
            this.ntLoadingCircle_submit.Name = "ntLoadingCircle_submit";
            this.ntLoadingCircle_submit.NumberSpoke = 12;
            this.ntLoadingCircle_submit.OuterCircleRadius = 11;
            this.ntLoadingCircle_submit.RotationSpeed = 100;
            this.ntLoadingCircle_submit.Size = new System.Drawing.Size(34, 25);
            this.ntLoadingCircle_submit.SpokeThickness = 2;
            this.ntLoadingCircle_submit.StylePreset = GarriRel.tool.HSLoadingCircle.StylePresets.MacOSX;
            this.ntLoadingCircle_submit.TabIndex = 12;
            this.ntLoadingCircle_submit.Visible = false;
            // 
            // b_cancle
            // 
            this.b_cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_cancle.Location = new System.Drawing.Point(304, 11);
            this.b_cancle.Name = "b_cancle";
            this.b_cancle.Size = new System.Drawing.Size(70, 27);
            this.b_cancle.TabIndex = 1;
            this.b_cancle.Text = "取消";
            this.b_cancle.UseVisualStyleBackColor = true;
            // 
            // b_submit
            // 
            this.b_submit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_submit.Location = new System.Drawing.Point(213, 11);
            this.b_submit.Name = "b_submit";
            this.b_submit.Size = new System.Drawing.Size(70, 27);
            this.b_submit.TabIndex = 0;
            this.b_submit.Text = "提交";
            this.b_submit.UseVisualStyleBackColor = true;
            this.b_submit.Click += new System.EventHandler(this.b_submit_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cbb_contract
            // 
            this.cbb_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_contract.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbb_contract.Font = new System.Drawing.Font("宋体", 8.8F);
            this.cbb_contract.FormattingEnabled = true;
            this.cbb_contract.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbb_contract.Location = new System.Drawing.Point(71, 25);
            this.cbb_contract.Name = "cbb_contract";
            this.cbb_contract.Size = new System.Drawing.Size(209, 20);
            this.cbb_contract.TabIndex = 0;
            // 
            // l_qty_desc
            // 
            this.l_qty_desc.Location = new System.Drawing.Point(286, 96);
            this.l_qty_desc.Name = "l_qty_desc";
            this.l_qty_desc.Size = new System.Drawing.Size(93, 21);
            this.l_qty_desc.TabIndex = 43;
            this.l_qty_desc.Text = "数量提示";
            this.l_qty_desc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // b_maxqty
            // 
            this.b_maxqty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_maxqty.Location = new System.Drawing.Point(215, 95);
            this.b_maxqty.Name = "b_maxqty";
            this.b_maxqty.Size = new System.Drawing.Size(65, 23);
            this.b_maxqty.TabIndex = 2;
            this.b_maxqty.Text = "&M最大量";
            this.b_maxqty.UseVisualStyleBackColor = true;
            this.b_maxqty.Click += new System.EventHandler(this.b_maxqty_Click);
            // 
            // nud_qty
            // 
            this.nud_qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_qty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.nud_qty.Location = new System.Drawing.Point(71, 90);
            this.nud_qty.Name = "nud_qty";
            this.nud_qty.Size = new System.Drawing.Size(138, 30);
            this.nud_qty.TabIndex = 1;
            this.nud_qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // l_qty
            // 
            this.l_qty.AutoSize = true;
            this.l_qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_qty.ForeColor = System.Drawing.Color.Black;
            this.l_qty.Location = new System.Drawing.Point(12, 99);
            this.l_qty.Name = "l_qty";
            this.l_qty.Size = new System.Drawing.Size(53, 12);
            this.l_qty.TabIndex = 41;
            this.l_qty.Text = "排期数量";
            this.l_qty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_qty.UseMnemonic = false;
            // 
            // l_price
            // 
            this.l_price.AutoSize = true;
            this.l_price.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_price.ForeColor = System.Drawing.Color.Black;
            this.l_price.Location = new System.Drawing.Point(12, 136);
            this.l_price.Name = "l_price";
            this.l_price.Size = new System.Drawing.Size(53, 12);
            this.l_price.TabIndex = 45;
            this.l_price.Text = "排期价格";
            this.l_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_price.UseMnemonic = false;
            // 
            // nud_price
            // 
            this.nud_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_price.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.nud_price.Location = new System.Drawing.Point(71, 127);
            this.nud_price.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nud_price.Name = "nud_price";
            this.nud_price.Size = new System.Drawing.Size(138, 30);
            this.nud_price.TabIndex = 3;
            this.nud_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // l_contrat
            // 
            this.l_contrat.AutoSize = true;
            this.l_contrat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_contrat.ForeColor = System.Drawing.Color.Black;
            this.l_contrat.Location = new System.Drawing.Point(12, 28);
            this.l_contrat.Name = "l_contrat";
            this.l_contrat.Size = new System.Drawing.Size(53, 12);
            this.l_contrat.TabIndex = 46;
            this.l_contrat.Text = "商品名称";
            this.l_contrat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_contrat.UseMnemonic = false;
            // 
            // l_scheduletype
            // 
            this.l_scheduletype.AutoSize = true;
            this.l_scheduletype.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_scheduletype.ForeColor = System.Drawing.Color.Black;
            this.l_scheduletype.Location = new System.Drawing.Point(12, 62);
            this.l_scheduletype.Name = "l_scheduletype";
            this.l_scheduletype.Size = new System.Drawing.Size(53, 12);
            this.l_scheduletype.TabIndex = 50;
            this.l_scheduletype.Text = "排期方式";
            this.l_scheduletype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_scheduletype.UseMnemonic = false;
            // 
            // cbb_scheduletype
            // 
            this.cbb_scheduletype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_scheduletype.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbb_scheduletype.Font = new System.Drawing.Font("宋体", 8.8F);
            this.cbb_scheduletype.FormattingEnabled = true;
            this.cbb_scheduletype.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbb_scheduletype.Location = new System.Drawing.Point(71, 59);
            this.cbb_scheduletype.Name = "cbb_scheduletype";
            this.cbb_scheduletype.Size = new System.Drawing.Size(138, 20);
            this.cbb_scheduletype.TabIndex = 49;
            this.cbb_scheduletype.SelectedIndexChanged += new System.EventHandler(this.cbb_scheduletype_SelectedIndexChanged);
            // 
            // ScheduleApplyForm
            // 
            this.AcceptButton = this.b_submit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancle;
            this.ClientSize = new System.Drawing.Size(384, 210);
            this.Controls.Add(this.l_scheduletype);
            this.Controls.Add(this.cbb_scheduletype);
            this.Controls.Add(this.l_contrat);
            this.Controls.Add(this.l_price);
            this.Controls.Add(this.nud_price);
            this.Controls.Add(this.l_qty_desc);
            this.Controls.Add(this.b_maxqty);
            this.Controls.Add(this.nud_qty);
            this.Controls.Add(this.l_qty);
            this.Controls.Add(this.cbb_contract);
            this.Controls.Add(this.p_bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleApplyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "排期申请";
            this.p_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_qty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_price)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
