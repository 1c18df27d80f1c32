/*
 * Shows a paged grid of limit orders that match filters from the top panel, refreshed on a timer,
 * with the data fetched by request and response over an HSMessageClient. On load the form
 * connects, subscribes to one post message type, styles itself and fills the filter combo boxes
 * and the grid columns. Starting monitoring sends a first request for page 0 and keeps its
 * conditions in m_dirCondition. Each matching response arrives in Message_MessageReceived, is
 * posted to the UI thread into MsgResponse and drawn by InitViewData, and MsgResponse then
 * restarts the timer while monitoring is on. Each tick resends the stored conditions and stops the
 * timer, so a timer-driven request waits for the previous response, while the pager resends the
 * conditions with a new page number. Rows are copied into a display table that adds name columns
 * looked up in GlobalInfo dictionaries and formats prices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DockForm;
using GarriRel.message;
using GarriRel.library;
using GarriRel.tool;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 委托单监控页面
    /// </summary>
    public class LimitHoldOrderForm : DockContent, IFormSetting, IMessageDeal
    {

        /// <summary>
        /// Builds the designer controls first, so the pager exists before its page size is set on
        /// the next line.
        /// </summary>
        public LimitHoldOrderForm()
        {
            InitializeComponent();
            // Overrides the designer value of 50. Every request sends this value as the page size,
            // and the row-number painter multiplies by it, so both follow this single setting.
            this.ntViewTool.PageRecordCount = 100;

        }

        //消息通信客户端
        HSMessageClient m_oMessageClient = new HSMessageClient();
        /// <summary>
        /// Built in the Load handler from the base ToString and the window handle. It is sent as
        /// the Sender of every request, so that responses come back to this form instance.
        /// </summary>
        string m_szIdentity = string.Empty;//标识

        /// <summary>
        /// Holds the raw table from the last response. It is not the grid's data source; the grid
        /// shows a reformatted copy built in InitViewData.
        /// </summary>
        DataTable m_dtDataTable;
        //DataTable
        DataTable DataTable
        {
            get
            {
                // Rebuilds an empty 18-column schema whenever the field is null or has lost its
                // columns. Setting the property to null, as starting monitoring does, therefore
                // still yields a usable empty table on the next read.
                if (m_dtDataTable == null || m_dtDataTable.Columns.Count < 1)
                {
                    m_dtDataTable = new DataTable();
                    // This schema has none of the name columns (drctname, ocflagname, bsflagname,
                    // ortypename, orstatusname) that the display table adds.
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_did);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drcode);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drname);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drctid);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orno);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ctid);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ctname);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ocflag);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_bsflag);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ortype);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orstatus);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_qty);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_teqty);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orprice);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_teprice);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ortime);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_cltime);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_oracc);
                }
                return m_dtDataTable;
            }
            // InitViewData assigns the server's table here as is, so after a response the columns
            // are whatever the server sent, not the schema above.
            set { m_dtDataTable = value; }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        void InitControl()
        {
            // Any exception here is logged and stops the remaining bindings. A combo box later in
            // the method then keeps whatever data source it had before.
            try
            {
                //交易商账户类型
                if (GlobalInfo.g_dirLoginAccountType != null && GlobalInfo.g_dirLoginAccountType.Count > 0)
                {
                    // Binds the GlobalInfo dictionary through a BindingSource. Each item is a
                    // KeyValuePair, which is why DisplayMember is "Value" and ValueMember is
                    // "Key".
                    BindingSource _bsAccountType = new BindingSource();
                    _bsAccountType.DataSource = GlobalInfo.g_dirLoginAccountType;

                    this.cb_loginaccounttype.DataSource = _bsAccountType;
                    this.cb_loginaccounttype.DisplayMember = "Value";
                    this.cb_loginaccounttype.ValueMember = "Key";
                    if (this.cb_loginaccounttype.Items.Count > 0)
                    {
                        this.cb_loginaccounttype.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no account types, the data source is cleared. SelectedValue is then
                    // null, and the start handler skips this filter.
                    this.cb_loginaccounttype.DataSource = null;
                }

                //合约
                if (GlobalInfo.g_oContractList != null && GlobalInfo.g_oContractList.Count > 0)
                {
                    // Unlike the other two combo boxes, the contract list is built locally so that
                    // an "all" entry can be put in front of the real contracts.
                    Dictionary<Int64, string> _dirContrac = new Dictionary<long, string>();
                    // Key -1 is the "all" sentinel. b_monitor_Click treats a SelectedValue of "-1"
                    // as "no contract filter" and leaves the key out of the request.
                    _dirContrac.Add(-1, "全部");
                    foreach (ContractInfo _oData in GlobalInfo.g_oContractList)
                    {
                        // Dictionary.Add throws on a repeated key. Two contracts with the same
                        // m_lId, or one with id -1, make the catch log the error, and the buy/sell
                        // combo box below is then left unbound.
                        _dirContrac.Add(_oData.m_lId, _oData.m_szName);
                    }

                    BindingSource _bsContrac = new BindingSource();
                    _bsContrac.DataSource = _dirContrac;

                    this.cb_contract.DataSource = _bsContrac;
                    this.cb_contract.DisplayMember = "Value";
                    this.cb_contract.ValueMember = "Key";
                    // Selecting index 0 picks "全部", so the default request is not filtered by
                    // contract.
                    if (this.cb_contract.Items.Count > 0)
                    {
                        this.cb_contract.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.cb_contract.DataSource = null;
                }

                //买卖方向
                if (GlobalInfo.dir_BSType != null && GlobalInfo.dir_BSType.Count > 0)
                {

                    // The buy/sell dictionary is bound directly, so no "all" entry exists unless
                    // GlobalInfo.dir_BSType holds a -1 key itself. Otherwise the first direction
                    // is preselected and always sent as a filter.
                    BindingSource _bsBuySellFlag = new BindingSource();
                    _bsBuySellFlag.DataSource = GlobalInfo.dir_BSType;

                    this.cb_buysellflag.DataSource = _bsBuySellFlag;
                    this.cb_buysellflag.DisplayMember = "Value";
                    this.cb_buysellflag.ValueMember = "Key";
                    if (this.cb_buysellflag.Items.Count > 0)
                    {
                        this.cb_buysellflag.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.cb_buysellflag.DataSource = null;
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged. The form stays open with whatever combo boxes were bound
                // before the failure.
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        void InitView()
        {

            // Runs once, from the Load handler. It builds the 23-column template table that every
            // later display table is copied from.
            try
            {
                // The template adds five name columns beside the raw code columns. InitViewData
                // fills them from the GlobalInfo lookup dictionaries.
                m_dtViewTable = new DataTable();
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_did);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drcode);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_drctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orno);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ocflag);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ocflagname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_bsflag);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_bsflagname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ortype);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ortypename);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orstatus);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orstatusname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_qty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_teqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_orprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_teprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_ortime);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_cltime);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_limitordermonitor_oracc);

                // Binding while AutoGenerateColumns is still true makes the grid create one column
                // per table column, named after it. That is why the Columns[...] lookups below can
                // index by the MyKeys names.
                this.view_main.DataSource = m_dtViewTable;

                //设置列名
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].HeaderText = "交易商id";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].Visible = false;
                // The Tag marks the column as not offered for display, alongside setting Visible
                // to false. Raw id and code columns are hidden this way, and only their name
                // columns stay visible.
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drcode].HeaderText = "交易商编号";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drname].HeaderText = "交易商名称";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].HeaderText = "交易商类型id";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctname].HeaderText = "交易商类型";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orno].HeaderText = "委托单号";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].HeaderText = "合约id";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctname].HeaderText = "商品名称";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].HeaderText = "订立/调期";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname].HeaderText = "订立/调期";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].HeaderText = "买/卖";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname].HeaderText = "买/卖";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].HeaderText = "委托类型";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].HeaderText = "委托类型";
                // The order type name column is hidden as well, so neither form of the order type
                // is shown by default.
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].HeaderText = "委托单状态";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].Visible = false;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].Tag = (int)enNTViewColType.NoShow;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname].HeaderText = "委托单状态";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_qty].HeaderText = "委托数量";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teqty].HeaderText = "成交数量";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orprice].HeaderText = "委托价";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teprice].HeaderText = "成交均价";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortime].HeaderText = "委托时间";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_cltime].HeaderText = "撤单时间";
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_oracc].HeaderText = "操作人";

                //宽度
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Fixed widths apply because AutoSizeMode is set to None first. Without that, the
                // grid-wide ColumnHeader auto-size mode from the designer would keep resizing
                // them.
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].Width = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drcode].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drcode].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drname].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orno].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orno].Width = 150;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctname].Width = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_qty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_qty].Width = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teqty].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orprice].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teprice].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortime].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortime].Width = 120;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_cltime].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_cltime].MinimumWidth = 140;
                // The operator column is the only one set to Fill, so it takes whatever width the
                // other columns leave, never going below 140.
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_oracc].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_oracc].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctname].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].MinimumWidth = 140;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname].MinimumWidth = 140;

                //设置自动排序
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_did].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drcode].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orno].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortype].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_qty].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teqty].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_teprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortime].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_cltime].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_oracc].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_drctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_ortypename].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.view_main.Columns[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname].SortMode = DataGridViewColumnSortMode.Programmatic;

                //自动扩列
                HSDataGridViewColumnSelector oSelector = new HSDataGridViewColumnSelector(this.view_main);

                // Turned off only after the columns exist. Later DataSource assignments of copies
                // of m_dtViewTable then reuse these configured columns through their
                // DataPropertyName instead of regenerating them and losing the header, width and
                // visibility settings.
                this.view_main.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>
        /// 填充页面初始化数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="data"></param>
        void InitViewData(MyPage page, DataTable data)
        {

            try
            {
                // Remembers the selected row index, not the order itself. After a refresh, the
                // same position is selected again, even if a different order now sits there.
                int iSelectRowIndex = 0;
                if (this.view_main.SelectedRows.Count > 0)
                {
                    iSelectRowIndex = this.view_main.SelectedRows[0].Index;
                }

                // A response without a page or a table takes the else branch and shows an empty
                // grid.
                if (page != null && data != null)
                {
                    // Keeps the server's raw table. Nothing else shown reads it back, apart from
                    // the getter's rebuild logic.
                    this.DataTable = data;

                    //设置翻页控件
                    this.ntViewTool.CurPage = page.page + 1;
                    this.ntViewTool.RecordTotalCount = page.tlcount;

                    // Copies the template and clears its rows, giving a fresh table with the
                    // 23-column schema. Swapping the DataSource to it in one step avoids editing
                    // rows that are bound to the grid.
                    DataTable viewTable = m_dtViewTable.Copy();
                    viewTable.Rows.Clear();
                    DataRow row;
                    //刷新表格样式
                    foreach (DataRow item in data.Rows)
                    {
                        row = viewTable.NewRow();
                        row[MyKeys.DataPacket_rsp_limitordermonitor_did] = item[MyKeys.DataPacket_rsp_limitordermonitor_did];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_drcode] = item[MyKeys.DataPacket_rsp_limitordermonitor_drcode];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_drname] = item[MyKeys.DataPacket_rsp_limitordermonitor_drname];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_drctid] = item[MyKeys.DataPacket_rsp_limitordermonitor_drctid];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_orno] = item[MyKeys.DataPacket_rsp_limitordermonitor_orno];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_ctid] = item[MyKeys.DataPacket_rsp_limitordermonitor_ctid];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_ctname] = item[MyKeys.DataPacket_rsp_limitordermonitor_ctname];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_ocflag] = item[MyKeys.DataPacket_rsp_limitordermonitor_ocflag];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_bsflag] = item[MyKeys.DataPacket_rsp_limitordermonitor_bsflag];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_ortype] = item[MyKeys.DataPacket_rsp_limitordermonitor_ortype];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_orstatus] = item[MyKeys.DataPacket_rsp_limitordermonitor_orstatus];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_qty] = item[MyKeys.DataPacket_rsp_limitordermonitor_qty];
                        row[MyKeys.DataPacket_rsp_limitordermonitor_teqty] = item[MyKeys.DataPacket_rsp_limitordermonitor_teqty];

                        // Prices are parsed from their string form and reformatted with two
                        // decimals and group separators. For example, "1234.5" becomes "1,234.50"
                        // under a culture that uses commas. A value that cannot be parsed shows as
                        // "0.00".
                        decimal _dTemp = 0;
                        Decimal.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_orprice].ToString(), out _dTemp);
                        row[MyKeys.DataPacket_rsp_limitordermonitor_orprice] = _dTemp.ToString("n2");

                        _dTemp = 0;
                        Decimal.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_teprice].ToString(), out _dTemp);
                        row[MyKeys.DataPacket_rsp_limitordermonitor_teprice] = _dTemp.ToString("n2");

                        row[MyKeys.DataPacket_rsp_limitordermonitor_ortime] = item[MyKeys.DataPacket_rsp_limitordermonitor_ortime];

                        // The cancel time column is copied only if the server table has it.
                        // Otherwise the cell stays DBNull.
                        if (item.Table.Columns.Contains(MyKeys.DataPacket_rsp_limitordermonitor_cltime))
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_cltime] = item[MyKeys.DataPacket_rsp_limitordermonitor_cltime];
                        }

                        row[MyKeys.DataPacket_rsp_limitordermonitor_oracc] = item[MyKeys.DataPacket_rsp_limitordermonitor_oracc];

                        // Int32.TryParse always writes its out argument, so on a failed parse
                        // iTemp becomes 0 rather than this initial 1, and key 0 is looked up.
                        int iTemp = 1;
                        // Each name column follows the same pattern. The code is parsed and looked
                        // up in a GlobalInfo dictionary, and if the key is missing, the number
                        // itself is written as the name, so an unknown code still shows.
                        Int32.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_drctid].ToString(), out iTemp);
                        if (GlobalInfo.g_dirLoginAccountType.ContainsKey(iTemp))
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_drctname] = GlobalInfo.g_dirLoginAccountType[iTemp];

                        }
                        else
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_drctname] = iTemp;
                        }

                        iTemp = 1;
                        Int32.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_ocflag].ToString(), out iTemp);
                        if (GlobalInfo.dir_OpenCloseType.ContainsKey(iTemp))
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname] = GlobalInfo.dir_OpenCloseType[iTemp];

                        }
                        else
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_ocflagname] = iTemp;
                        }

                        iTemp = 1;
                        Int32.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_bsflag].ToString(), out iTemp);
                        if (GlobalInfo.dir_BSType.ContainsKey(iTemp))
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname] = GlobalInfo.dir_BSType[iTemp];

                        }
                        else
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_bsflagname] = iTemp;
                        }

                        // As above, the initial 3 is replaced by TryParse, with 0 on failure. No
                        // ortypename lookup follows the status lookup, so that name column stays
                        // empty.
                        iTemp = 3;
                        Int32.TryParse(item[MyKeys.DataPacket_rsp_limitordermonitor_orstatus].ToString(), out iTemp);
                        if (GlobalInfo.dir_LimitOrderStatus.ContainsKey(iTemp))
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname] = GlobalInfo.dir_LimitOrderStatus[iTemp];

                        }
                        else
                        {
                            row[MyKeys.DataPacket_rsp_limitordermonitor_orstatusname] = iTemp;
                        }

                        viewTable.Rows.Add(row);
                    }
                    // Assigned once after all rows are built, so the grid redraws a single time
                    // rather than once per added row.
                    this.view_main.DataSource = viewTable;
                }
                else
                {
                    // Clears the display with an empty copy of the template, keeping the
                    // configured columns.
                    this.view_main.DataSource = this.m_dtViewTable.Copy();
                }
                // The grid selects its first row when the DataSource changes. Clearing it first
                // lets the remembered index, and no other row, end up selected.
                this.view_main.ClearSelection();

                // The earlier index is restored only if it still exists. For example, row 7 on a
                // page that now has 5 rows leaves nothing selected.
                if (this.view_main.RowCount > 0 && iSelectRowIndex < this.view_main.RowCount)
                {
                    this.view_main.Rows[iSelectRowIndex].Selected = true;

                    // Scrolls the restored row to the top, so a periodic refresh does not jump
                    // back to the first row.
                    this.view_main.FirstDisplayedScrollingRowIndex = iSelectRowIndex;

                    // CurrentCell is set on the dealer code column because the hidden id column
                    // cannot become current.
                    this.view_main.CurrentCell = this.view_main.Rows[iSelectRowIndex].Cells[MyKeys.DataPacket_rsp_limitordermonitor_drcode];
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }

        }

        /// <summary>
        /// Part of the IFormSetting interface and called from the Load handler. It is empty, so all
        /// texts come from the designer and InitView.
        /// </summary>
        public void SetLanguage()
        {
        }

        public void SetFormStyle()
        {
            // Double-buffers the form's own painting to reduce flicker during frequent grid
            // refreshes.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); // 禁止擦除背景

            // DoubleBuffered is a protected property on Control, so it is set through reflection
            // on the panel and on the grid, which do not expose it publicly.
            this.p_tool.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.p_tool, true, null);

            this.view_main.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.view_main, true, null);

            // SetFormStyle runs in the Load handler before InitView, so these styles are in place
            // before the columns are generated.
            this.BackColor = GlobalInfo.g_cVistaFormColor;

            this.Icon = Program.g_Picture.GetIcon("fico_online");

            //GridView风格

            this.SetGridViewStytle();
        }

        /// <summary>
        /// 设置GridView风格
        /// </summary>
        void SetGridViewStytle()
        {
            //背景色
            this.view_main.BackgroundColor = GlobalInfo.g_cDataGridViewSkin.m_cBackgroundColor;
            //相邻行背景色
            this.view_main.AlternatingRowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cAlternatingRowsBackColor;
            //网格线颜色
            this.view_main.GridColor = GlobalInfo.g_cDataGridViewSkin.m_cGridColor;
            //行背景色
            this.view_main.RowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cRowsDefaultBackColor;
            // The selection colours and the font come from the shared skin and the local account
            // settings. They override the colours set in the designer.
            this.view_main.RowsDefaultCellStyle.SelectionBackColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsBackColor;
            this.view_main.RowsDefaultCellStyle.SelectionForeColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsForeColor;
            // The font is also set on RowTemplate, so rows created by later rebinds get it as
            // well.
            this.view_main.RowsDefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;
            this.view_main.RowTemplate.DefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;

            //表头
            this.view_main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The header settings here repeat some designer values and also switch header height
            // resizing from AutoSize to DisableResizing.
            this.view_main.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.view_main.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.view_main.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.view_main.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// 接收通信消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                // The message arrives on the client's own thread. If the Annex is not an
                // HSMessageStruct, msg is null, and MsgResponse later fails on msg.MsgId, with the
                // error logged there.
                HSMessageStruct msg = e.Message.Annex as HSMessageStruct;
                GlobalInfo.Del_MessageResponse _dMsgResponse = new GlobalInfo.Del_MessageResponse(MsgResponse);

                // BeginInvoke needs a window handle. Before the handle exists, or after it is
                // destroyed, the message is dropped.
                if (this.IsHandleCreated)
                {
                    // Posts asynchronously to the UI thread, so grid updates in MsgResponse run on
                    // the thread that owns the controls, and the receiving thread is not blocked.
                    this.BeginInvoke(_dMsgResponse, new object[] { msg });
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }

        }

        /// <summary>
        /// 通信消息回复
        /// </summary>
        /// <param name="msg"></param>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                // Only the order monitoring reply is handled. The LISTENER post that Load
                // subscribes to falls through the switch without any action.
                switch (msg.MsgId)
                {
                    case (int)enMsgType.BIZ_HOLDORDER_CURRENT_MONITOR://委托单监控
                        // A non-Response message with this id skips the data update but still
                        // reaches the timer restart below.
                        if (msg.MsgType == enHSMessageType.Response)//响应消息
                        {
                            // A body that is not a string-to-object dictionary yields null, so
                            // ContainsKey throws, and the catch logs it before the timer is
                            // restarted. Polling then stops until monitoring is toggled again.
                            Dictionary<string, object> _dirBody = msg.Content as Dictionary<string, object>;
                            // Both keys must be present. If either is missing, the grid keeps its
                            // current rows.
                            if (_dirBody.ContainsKey(MyKeys.DataPacket_body_monitor) && _dirBody.ContainsKey(MyKeys.DataPacket_body_page))
                            {
                                //填充数据
                                this.InitViewData(_dirBody[MyKeys.DataPacket_body_page] as MyPage, _dirBody[MyKeys.DataPacket_body_monitor] as DataTable);
                            }
                        }

                        // This is where the polling cycle continues: the timer is restarted only
                        // after a reply. A reply that arrives after monitoring is stopped finds
                        // the flag false, so it does not revive the timer.
                        if (this.m_bIsMonitor)
                        {
                            this.timer_monitor.Start();
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void OnLineAccountForm_Load(object sender, EventArgs e)
        {
            // Reading Handle creates the window handle if needed, making the identity specific to
            // this window instance.
            m_szIdentity = base.ToString() + "_" + this.Handle.ToString();
            m_oMessageClient.Identity = m_szIdentity;
            m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(this.Message_MessageReceived);
            // The identity and the MessageReceived handler are set before Connect, so no early
            // message misses the handler.
            m_oMessageClient.Connect(HSMessageServer.ServerSite);

            //消息注册
            string szRegMsg = string.Format(GlobalInfo.g_MsgFormat_Post, (int)enMsgType.BIZ_HOLDORDER_CURRENT_LISTENER, (int)enHSMessageType.Post);
            // Registers for the LISTENER post. MsgResponse has no case for it, so the subscription
            // on its own changes nothing on screen.
            m_oMessageClient.Subscibe(szRegMsg);

            this.SetFormStyle();

            this.SetLanguage();

            // InitControl must run before InitView. InitView does not depend on it, but both must
            // finish before the user can press start, which reads the combo box values.
            this.InitControl();//初始化

            // InitView builds m_dtViewTable's schema. Before it runs, copies of the template have
            // no columns.
            this.InitView();
        }

        /// <summary>
        /// 关闭页面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLineAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the client here ends message delivery for this form. Any reply still
            // posted by BeginInvoke can run after this point.
            if (m_oMessageClient != null) m_oMessageClient.Dispose();
        }

        /// <summary>
        /// 委托单监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            try
            {
                //消息
                if (m_dirCondition != null)
                {
                    // m_dirCondition is null until monitoring has been started once, so a tick
                    // before that sends nothing.
                    HSMessageStruct msg = new HSMessageStruct();
                    msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)enMsgType.BIZ_HOLDORDER_CURRENT_MONITOR, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msg.Sender = m_szIdentity;
                    msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    msg.Content = m_dirCondition;
                    // Sends the stored conditions as they stand. After a page change these include
                    // the page number written by the pager handler, so polling keeps fetching that
                    // page.
                    m_oMessageClient.Notify(msg.Receiver, msg.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }

            // The timer is stopped after every tick, even when the send fails, so each tick
            // produces at most one request. The next tick waits for MsgResponse to start the timer
            // again.
            timer_monitor.Stop();
        }
        /// <summary>
        /// 翻页操作
        /// </summary>
        /// <param name="page"></param>
        private void ntViewTool_PageChangeEvent(int page)
        {
            //消息
            try
            {
                // Nothing is sent before the first start, because no conditions exist yet.
                if (m_dirCondition != null)
                {
                    HSMessageStruct msg = new HSMessageStruct();
                    msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)enMsgType.BIZ_HOLDORDER_CURRENT_MONITOR, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msg.Sender = m_szIdentity;
                    msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    // Changes the shared dictionary in place. The pager's one-based page becomes
                    // zero-based, so page 3 becomes 2, and later timer ticks reuse this value.
                    m_dirCondition[MyKeys.View_page] = page - 1;
                    m_dirCondition[MyKeys.View_pagecount] = this.ntViewTool.PageRecordCount;
                    msg.Content = m_dirCondition;
                    m_oMessageClient.Notify(msg.Receiver, msg.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 开启监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_monitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping unlocks the filter inputs and stops the timer. The conditions and the
                // grid contents are kept.
                if (m_bIsMonitor)//已开启监控则关闭
                {
                    this.b_monitor.Text = "开启监控";
                    this.b_monitor.BackColor = SystemColors.Control;
                    this.tb_account_name.Enabled = true;
                    this.cb_loginaccounttype.Enabled = true;
                    this.cb_contract.Enabled = true;
                    this.nud_interval.Enabled = true;
                    this.b_reset.Enabled = true;
                    this.tb_account.Enabled = true;
                    this.cb_buysellflag.Enabled = true;
                    // A reply that is already in flight still updates the grid when it arrives,
                    // but it does not restart the timer, because the flag is flipped below.
                    this.timer_monitor.Stop();
                }
                else
                {
                    // Starting locks the filters, so the stored conditions cannot drift from what
                    // the panel shows while polling runs.
                    this.b_monitor.Text = "停止监控";
                    this.b_monitor.BackColor = GlobalInfo.g_cVistaFormColor;
                    this.tb_account_name.Enabled = false;
                    this.cb_loginaccounttype.Enabled = false;
                    this.cb_contract.Enabled = false;
                    this.nud_interval.Enabled = false;
                    this.b_reset.Enabled = false;
                    this.tb_account.Enabled = false;
                    this.cb_buysellflag.Enabled = false;

                    //消息
                    HSMessageStruct msg = new HSMessageStruct();
                    msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)enMsgType.BIZ_HOLDORDER_CURRENT_MONITOR, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msg.Sender = m_szIdentity;
                    msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    // A new dictionary is built on each start, so filters from an earlier run or
                    // page numbers set by the pager do not carry over.
                    Dictionary<string, object> _dirCondition = new Dictionary<string, object>();
                    // The IsNullOrEmpty check runs before Trim, so text of spaces only passes and
                    // is sent as an empty string.
                    if (!string.IsNullOrEmpty(this.tb_account.Text))
                    {
                        _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_drcode, this.tb_account.Text.Trim());
                    }
                    if (!string.IsNullOrEmpty(this.tb_account_name.Text))
                    {
                        _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_drname, this.tb_account_name.Text.Trim());
                    }
                    // A SelectedValue of "-1" means "all" and leaves the key out. A null
                    // SelectedValue, from an unbound combo box, also leaves it out.
                    if (this.cb_loginaccounttype.SelectedValue != null && this.cb_loginaccounttype.SelectedValue.ToString() != "-1")
                    {
                        _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_drctid, this.cb_loginaccounttype.SelectedValue.ToString());
                    }
                    if (this.cb_contract.SelectedValue != null && this.cb_contract.SelectedValue.ToString() != "-1")
                    {
                        _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_ctid, this.cb_contract.SelectedValue.ToString());
                    }
                    if (this.cb_buysellflag.SelectedValue != null && this.cb_buysellflag.SelectedValue.ToString() != "-1")
                    {
                        _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_bsflag, this.cb_buysellflag.SelectedValue.ToString());
                    }
                    // The first request always asks for page 0 with the pager's page size, for
                    // example 100 rows per page.
                    _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_page, 0);
                    _dirCondition.Add(MyKeys.DataPacket_req_limitordermonitor_pecount, this.ntViewTool.PageRecordCount);
                    msg.Content = _dirCondition;
                    m_oMessageClient.Notify(msg.Receiver, msg.oMessageDocument);

                    //清空数据
                    this.DataTable = null;
                    // Stored only after the send. The timer and the pager reuse this same
                    // dictionary for every later request.
                    this.m_dirCondition = _dirCondition;
                    // The pager is reset to 0 until the first reply sets the real page and total
                    // count. The row-number painter treats page 0 as page 1.
                    this.ntViewTool.CurPage = 0;
                    this.ntViewTool.RecordTotalCount = 0;
                    // Clears the grid right away, so rows from the previous filter are not shown
                    // while the first reply is pending.
                    this.view_main.DataSource = this.m_dtViewTable.Copy();
                    //设置间隔
                    timer_monitor.Interval = Convert.ToInt32(this.nud_interval.Value) * 1000;

                }

                // Flipped after either branch has completed. An exception earlier in the handler
                // leaves the flag unchanged, even if some controls were already locked or
                // unlocked.
                m_bIsMonitor = !m_bIsMonitor;

            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 在表格中绘制行号事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // The brush uses the row header's text colour and is disposed after each row is
                // painted.
                using (SolidBrush b = new SolidBrush(view_main.RowHeadersDefaultCellStyle.ForeColor))
                {
                    int iRowindex = 0;
                    // CurPage is one-based, and 0 before any reply. Clamping to 0 makes both 0 and
                    // 1 count as the first page.
                    int iCurpage = this.ntViewTool.CurPage - 1;
                    if (iCurpage < 0) { iCurpage = 0; }
                    // Gives a running number across pages. For example, CurPage 3, PageRecordCount
                    // 100 and RowIndex 4 give 2*100+4+1 = 205.
                    iRowindex = (iCurpage) * this.ntViewTool.PageRecordCount + e.RowIndex + 1;
                    string str = iRowindex.ToString();
                    // The number is drawn 10 pixels right of and 5 pixels below the row's top-left
                    // corner, inside the 40-pixel row header.
                    e.Graphics.DrawString(str, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                }
            }
            catch (Exception ex) {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// >去掉鼠标单击后的污点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_main_MouseDown(object sender, MouseEventArgs e)
        {
            // Resets the grid cursor to an arrow on every mouse press.
            this.view_main.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        /// <summary>
        /// 重置操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_reset_Click(object sender, EventArgs e)
        {
            this.tb_account_name.Text = "";
            this.tb_account.Text = "";
            // An unbound combo box has no items, so its text is cleared instead of setting
            // SelectedIndex, which would throw.
            if (this.cb_loginaccounttype.Items.Count > 0)
                this.cb_loginaccounttype.SelectedIndex = 0;
            else
                this.cb_loginaccounttype.Text = "";
            if (this.cb_contract.Items.Count > 0)
                this.cb_contract.SelectedIndex = 0;
            else
                this.cb_contract.Text = "";
            if (this.cb_buysellflag.Items.Count > 0)
                this.cb_buysellflag.SelectedIndex = 0;
            else
                this.cb_buysellflag.Text = "";
            // Sets the interval back to 5 seconds, the designer default. Reset is disabled while
            // monitoring, so this never changes a running interval.
            this.nud_interval.Value = 5;
        }

        /// <summary>
        /// This is the column template built by InitView. Copies of it are bound to the grid, and
        /// it keeps no rows itself.
        /// </summary>
        private DataTable m_dtViewTable = new DataTable();
        /// <summary>
        /// Starts as false. Only b_monitor_Click flips it, and MsgResponse reads it to decide
        /// whether to restart the timer.
        /// </summary>
        bool m_bIsMonitor;
        /// <summary>
        /// These are the request conditions shared by the start handler, the timer and the pager.
        /// The pager adds page keys to it.
        /// </summary>
        Dictionary<string, object> m_dirCondition;


        /// <summary>
        /// Grid列头绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_main_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (GlobalInfo.g_iconGridViewLayOut != null)
                {

                    // The icon is drawn in the header corner, 9 pixels left of the row header's
                    // midpoint. With the 40-pixel row header width it lands at x = 40/2 - 9 = 11,
                    // y = 3.
                    e.Graphics.DrawIcon(GlobalInfo.g_iconGridViewLayOut, (view_main.RowHeadersWidth / 2 - 9), 3);
                }
            }
            catch
            {

            }

        }



        #region 自动生成内容
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the timer, so disposing it also disposes
            // timer_monitor.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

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
            base.SuspendLayout();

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
            // LimitHoldOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(882, 353);
            this.Controls.Add(this.view_main);
            this.Controls.Add(this.ntViewTool);
            this.Controls.Add(this.p_tool);
            this.DockAreas = ((DockForm.DockAreas)(((((DockForm.DockAreas.DockLeft | DockForm.DockAreas.DockRight) 
            | DockForm.DockAreas.DockTop) 
            | DockForm.DockAreas.DockBottom) 
            | DockForm.DockAreas.Document)));
            this.Name = "LimitHoldOrderForm";
            this.TabText = "委托单监控";
            this.Text = "委托单监控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnLineAccountForm_FormClosing);
            this.Load += new System.EventHandler(this.OnLineAccountForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).EndInit();
            this.p_tool.ResumeLayout(false);
            this.p_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).EndInit();
            base.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView view_main;
        /// <summary>
        /// This is a one-shot timer. The Tick handler stops it, and MsgResponse restarts it after
        /// each reply. The designer interval of 1000 ms is replaced when monitoring starts, for
        /// example 5 seconds becomes 5000 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer_monitor;
        private System.Windows.Forms.Panel p_tool;
        /// <summary>
        /// The minimum is 1, so the computed timer interval is at least 1000 ms. The value is read
        /// only when monitoring starts.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_interval;
        private System.Windows.Forms.Label l_interval;
        private System.Windows.Forms.TextBox tb_account_name;
        private System.Windows.Forms.Label l_account_name;
        private System.Windows.Forms.Button b_monitor;
        /// <summary>
        /// The pager holds the one-based CurPage, RecordTotalCount and PageRecordCount. Its
        /// PageChangeEvent sends a request with the new page number.
        /// </summary>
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

        #endregion

    }
}
