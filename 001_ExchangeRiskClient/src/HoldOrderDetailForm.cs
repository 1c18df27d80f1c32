/*
 * Shows a paged, periodically refreshed grid of holding-order details that an exchange service
 * returns for filter criteria picked on the toolbar. Load connects a per-form message client,
 * styles the form, fills the filter combos from global lookup tables and builds the grid's column
 * template. Clicking the monitor button stores the filters in m_dirCondition and sends the first
 * request. Each response comes back on the message client's event, is marshalled to the UI thread
 * by BeginInvoke, is turned into display rows by InitViewData and then re-arms the one-shot timer.
 * Each timer tick resends the stored condition and stops itself, so a new request goes out only
 * after the previous response has arrived and the interval has passed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DockForm;
using GarriRel.message;
using GarriRel.library;
using GarriRel.tool;

namespace ExchangeRiskClient
{
    public partial class HoldOrderDetailForm : DockContent, IFormSetting, IMessageDeal
    {
        /// <summary>
        /// Backing field for the DataTable property; it holds the last raw result table received
        /// from the service, or null after monitoring is restarted.
        /// </summary>
        private DataTable m_dtDataTable;
        /// <summary>
        /// A null or column-less backing table is replaced on read by a new empty table with the 18
        /// raw response columns; assigning null forces that rebuild on the next read.
        /// </summary>
        private DataTable DataTable
        {
            get
            {
                // A non-null table with no columns is treated the same as null, so a schema-less
                // table is never handed back.
                if (m_dtDataTable != null && m_dtDataTable.Columns.Count > 0)
                {
                    return m_dtDataTable;
                }
                // Columns are added by name only, so every column here is string typed.
                m_dtDataTable = new DataTable();
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_did);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc);
                return m_dtDataTable;
            }
            // The setter stores the caller's table as is, with no schema check; InitViewData
            // passes in the server's table directly.
            set { m_dtDataTable = value; }
        }
        /// <summary>
        /// True while monitoring is running; the button handler flips it, and MsgResponse reads it
        /// to decide whether to re-arm the timer.
        /// </summary>
        private bool m_bIsMonitor;
        /// <summary>
        /// Null until monitoring is first started; from then on the timer and the pager both resend
        /// this same dictionary, and the pager writes its page fields into it.
        /// </summary>
        private Dictionary<string, object> m_dirCondition;  // 监控参数
        /// <summary>
        /// Each form owns its own client; it is connected in Load and disposed when the form
        /// closes.
        /// </summary>
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        /// <summary>
        /// Sender identity stamped on every outgoing request; it is set in Load from the form's
        /// text and window handle.
        /// </summary>
        private string m_szIdentity = string.Empty;
        /// <summary>
        /// Schema template for the grid: the raw columns plus four derived ones (type name,
        /// buy/sell name, the difference quantity and the days pair). It never gets rows, so each
        /// Copy() of it is an empty table with the display schema.
        /// </summary>
        private DataTable m_dtViewTable = new DataTable();

        #region 构造函数
        /// <summary>
        /// Page size is set to 100 after InitializeComponent, which overrides the 50 that the
        /// designer assigns; the first request and the row numbering both read this value.
        /// </summary>
        public HoldOrderDetailForm()
        {
            InitializeComponent();
            ntViewTool.PageRecordCount = 100;
        }
        #endregion

        #region 初始化界面内容
        // 初始化界面内容
        private void InitControl()
        {
            // Each combo is bound only when its global source has entries; otherwise its
            // DataSource is cleared. Any exception is logged, and the combos after the failing
            // step stay unbound.
            try
            {
                if (GlobalInfo.g_dirLoginAccountType != null && GlobalInfo.g_dirLoginAccountType.Count > 0)
                {
                    // The dictionary is wrapped in a BindingSource so the combo can show the Value
                    // and return the Key through SelectedValue.
                    BindingSource _source = new BindingSource();
                    _source.DataSource = GlobalInfo.g_dirLoginAccountType;
                    cb_loginaccounttype.DataSource = _source;
                    cb_loginaccounttype.DisplayMember = "Value";
                    cb_loginaccounttype.ValueMember = "Key";
                    // Selecting index 0 makes the first entry the default filter; the button
                    // handler later ignores a selected value of -1.
                    if (cb_loginaccounttype.Items.Count > 0)
                    {
                        cb_loginaccounttype.SelectedIndex = 0;
                    }
                }
                else
                {
                    // A cleared DataSource leaves SelectedValue null, and the button handler then
                    // omits this filter.
                    cb_loginaccounttype.DataSource = null;
                }

                if (GlobalInfo.g_oContractList != null && GlobalInfo.g_oContractList.Count > 0)
                {
                    // Built on every call so that the All entry comes first. Dictionary.Add throws
                    // on a duplicate contract id, or on an id of -1; the catch logs the exception,
                    // and cb_contract and cb_buysellflag are then left unbound.
                    Dictionary<long, string> _contractdir = new Dictionary<long, string>();
                    // The -1 key stands for no contract filter; b_monitor_Click skips any combo
                    // whose value is -1.
                    _contractdir.Add(-1, "全部");
                    foreach (ContractInfo i in GlobalInfo.g_oContractList)
                    {
                        _contractdir.Add(i.m_lId, i.m_szName);
                    }
                    BindingSource _source = new BindingSource();
                    _source.DataSource = _contractdir;
                    cb_contract.DataSource = _source;
                    cb_contract.DisplayMember = "Value";
                    cb_contract.ValueMember = "Key";
                    if (cb_contract.Items.Count > 0)
                    {
                        cb_contract.SelectedIndex = 0;
                    }
                }
                else
                {
                    cb_contract.DataSource = null;
                }

                // Buy/sell options come from the same global dictionary that InitViewData uses to
                // turn flag numbers into names.
                if (GlobalInfo.dir_BSType != null && GlobalInfo.dir_BSType.Count > 0)
                {
                    BindingSource _source = new BindingSource();
                    _source.DataSource = GlobalInfo.dir_BSType;
                    cb_buysellflag.DataSource = _source;
                    cb_buysellflag.DisplayMember = "Value";
                    cb_buysellflag.ValueMember = "Key";
                    if (cb_buysellflag.Items.Count > 0)
                    {
                        cb_buysellflag.SelectedIndex = 0;
                    }
                }
                else
                {
                    cb_buysellflag.DataSource = null;
                }


            }
            catch (Exception ex)
            {
                // Errors are only logged, and the form keeps loading with whatever combos were
                // bound before the failure.
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region 初始化界面表格
        // 初始化界面表格
        private void InitView()
        {
            try
            {
                // A new template is created on each call, so a second call would replace the
                // grid's columns through the binding below.
                m_dtViewTable = new DataTable();
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_did);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc);



                // The first bind happens while AutoGenerateColumns is still true, so the grid
                // creates one column per template column, named after it; every Columns[...]
                // lookup below depends on this.
                view_main.DataSource = m_dtViewTable;
                // Id and raw-code columns are hidden, and their names are shown through the
                // derived name columns; the NoShow tag marks them for other grid helpers.
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].HeaderText = "交易商id";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode].HeaderText = "交易商编号";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname].HeaderText = "交易商名称";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].HeaderText = "交易商类型id";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname].HeaderText = "交易商类型";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno].HeaderText = "持货单号";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].HeaderText = "合约id";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname].HeaderText = "商品名称";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty].HeaderText = "持货数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].HeaderText = "冻结数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty].HeaderText = "可调期数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice].HeaderText = "订立价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice].HeaderText = "持货价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice].HeaderText = "调期价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl].HeaderText = "浮动盈亏";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].HeaderText = "建仓时间";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].HeaderText = "持仓天数";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].HeaderText = "剩余天数";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays].HeaderText = "持货/剩余（天数）";
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc].HeaderText = "操作人";

                // Explicit widths need AutoSizeMode None, because the designer sets the grid's
                // AutoSizeColumnsMode to ColumnHeader, and that mode would otherwise override
                // Width.
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].Width = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno].Width = 150;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Some columns get only a minimum width, so with autosize off they start at their
                // default width raised to at least 140.
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname].Width = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice].Width = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].Width = 120;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].Width = 120;

                // The operator column is the only one set to Fill, so it takes up whatever
                // horizontal space the fixed columns leave.
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty].MinimumWidth = 140;

                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays].MinimumWidth = 140;

                #region 设置SortMode
                // With Programmatic mode, a header click does not sort the grid by itself; this
                // also keeps the rows in server page order, which the row-number painting relies
                // on.
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays].SortMode = DataGridViewColumnSortMode.Programmatic;
                #endregion

                // 列筛选
                new HSDataGridViewColumnSelector(view_main);

                // Turning auto-generation off after the first bind keeps the configured columns,
                // headers and widths when later copies with the same column names are bound.
                view_main.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region 根据类型，加载符合条件的持货单明细监控信息
        /// <summary>
        /// Turns one server page into display rows, rebinds the grid and restores the previous
        /// selection. A null page or null table shows an empty grid with the same schema.
        /// </summary>
        private void InitViewData(MyPage page, DataTable data)
        {
            try
            {
                // The selected row index is saved before the rebind so the same position can be
                // reselected afterwards; with no selection it defaults to row 0.
                int _curindex = 0;
                if (view_main.SelectedRows.Count > 0)
                {
                    _curindex = view_main.SelectedRows[0].Index;
                }
                // Both parts must be present; MsgResponse passes the results of "as" casts, so a
                // wrong type arrives here as null and falls through to the empty-grid branch.
                if (page != null && data != null)
                {
                    // The raw table is stored through the property setter without a schema check.
                    DataTable = data;
                    // The server's page number is zero-based and the pager shows one-based pages,
                    // so server page 2 shows as page 3.
                    ntViewTool.CurPage = page.page + 1;
                    ntViewTool.RecordTotalCount = page.tlcount;

                    // Copy() of the row-less template yields an empty table with the display
                    // schema; the Clear is a further guard that the table has no rows.
                    DataTable _curdt = m_dtViewTable.Copy();
                    _curdt.Rows.Clear();
                    foreach (DataRow dr in data.Rows)
                    {
                        DataRow _curdr = _curdt.NewRow();
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_did];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drname];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdno];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctid];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ctname];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty];

                        // A price that does not parse becomes 0. The n2 format gives two decimals
                        // with group separators in the current culture, so 1234.5 becomes
                        // "1,234.50".
                        decimal _opprice = 0;
                        decimal.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice].ToString(), out _opprice);
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_opprice] = _opprice.ToString("n2");

                        decimal _hdprice = 0;
                        decimal.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice].ToString(), out _hdprice);
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdprice] = _hdprice.ToString("n2");

                        decimal _nwprice = 0;
                        decimal.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice].ToString(), out _nwprice);
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_nwprice] = _nwprice.ToString("n2");

                        decimal _fpl = 0;
                        decimal.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl].ToString(), out _fpl);
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fpl] = _fpl.ToString("n2");

                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_ontime];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays];
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc] = dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_oracc];

                        // int.TryParse overwrites the out value with 0 when parsing fails, so the
                        // initial 1 is never used, and an unparsable id is looked up as 0.
                        int _drctid = 1;
                        int.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctid].ToString(), out _drctid);
                        // A null global type dictionary throws here; the catch logs it, and the
                        // grid keeps its previous rows.
                        if (GlobalInfo.g_dirLoginAccountType.ContainsKey(_drctid))
                        {
                            _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname] = GlobalInfo.g_dirLoginAccountType[_drctid];
                        }
                        else
                        {
                            // An unknown type id is shown as its number, since the name column is
                            // string typed and stores the id as text.
                            _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drctname] = _drctid;
                        }
                        // Same lookup as the type name, with the same rule: a parse failure yields
                        // 0, and an unknown flag is shown as its number.
                        int _bsflag = 1;
                        int.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflag].ToString(), out _bsflag);
                        if (GlobalInfo.dir_BSType.ContainsKey(_bsflag))
                        {
                            _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname] = GlobalInfo.dir_BSType[_bsflag];
                        }
                        else
                        {
                            _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_bsflagname] = _bsflag;
                        }

                        // The derived quantity is the held quantity minus the frozen quantity, for
                        // example 10 − 3 = 7; an unparsable value counts as 0.
                        Double _allqty = 0;
                        Double _fqty = 0;
                        Double _csqty = 0;

                        Double.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_qty].ToString(), out _allqty);
                        Double.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_fzqty].ToString(), out _fqty);

                        _csqty = _allqty - _fqty;

                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_csqty] = _csqty;
                        Double _hdday=0;
                        Double _rnday=0;
                        Double.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hddays].ToString(), out _hdday);
                        Double.TryParse(dr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_rndays].ToString(), out _rnday);
                        // Held and remaining days are joined with a slash, for example 12 and 18
                        // give "12/18"; an unparsable value shows as 0.
                        _curdr[MyKeys.DataPacket_rsp_holdorderdetailmonitor_hdrndays] = _hdday.ToString()+"/"+_rnday.ToString();

                        _curdt.Rows.Add(_curdr);
                    }
                    // The new table is bound in one step; because AutoGenerateColumns is off, the
                    // existing columns stay and are matched by name.
                    view_main.DataSource = _curdt;
                }
                else
                {
                    // An empty schema copy keeps the grid's columns in place while it shows no
                    // rows.
                    view_main.DataSource = m_dtViewTable.Copy();
                }

                //前期数据   
                view_main.ClearSelection();
                // If the new page has fewer rows than the saved index, nothing is selected;
                // ClearSelection above makes sure the first row is not highlighted by default.
                if (view_main.RowCount > 0)
                {
                    if (_curindex < view_main.RowCount)
                    {
                        view_main.Rows[_curindex].Selected = true;
                        view_main.FirstDisplayedScrollingRowIndex = _curindex;
                        // Setting CurrentCell on the code column moves keyboard focus to the
                        // restored row; the column is visible, so the assignment does not fail.
                        view_main.CurrentCell = view_main.Rows[_curindex].Cells[MyKeys.DataPacket_rsp_holdorderdetailmonitor_drcode];
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region IFormSetting 成员
        /// <summary>
        /// Left empty; it is still called during Load as part of the IFormSetting contract.
        /// </summary>
        public void SetLanguage()
        {

        }

        /// <summary>
        /// Called once from Load, before the combos and the grid columns are set up.
        /// </summary>
        public void SetFormStyle()
        {
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // DoubleBuffered is a protected property on Control, so it is set through reflection
            // with NonPublic instance binding to reduce flicker on the panel and the grid during
            // frequent refreshes.
            p_tool.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic).SetValue(p_tool, true, null);
            view_main.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view_main, true, null);

            this.BackColor = GlobalInfo.g_cVistaFormColor;
            this.Icon = Program.g_Picture.GetIcon("fico_online");
            // The skin is applied last so that its colours replace the designer defaults set in
            // InitializeComponent.
            SetGridViewStytle();//设定界面表格样式

        }
        /// <summary>
        /// Copies colours from the global grid skin, and the font from the local system settings,
        /// onto the grid.
        /// </summary>
        private void SetGridViewStytle()
        {
            //表格
            view_main.BackgroundColor = GlobalInfo.g_cDataGridViewSkin.m_cBackgroundColor;
            view_main.AlternatingRowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cAlternatingRowsBackColor;
            view_main.GridColor = GlobalInfo.g_cDataGridViewSkin.m_cGridColor;
            view_main.RowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cRowsDefaultBackColor;
            view_main.RowsDefaultCellStyle.SelectionBackColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsBackColor;
            view_main.RowsDefaultCellStyle.SelectionForeColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsForeColor;
            view_main.RowsDefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;
            // The row template also gets the font, so rows created by later rebinds use it too.
            view_main.RowTemplate.DefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;

            //表头
            view_main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header height resizing is turned off here, which replaces the designer's AutoSize
            // setting for the header row.
            view_main.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //框格线
            view_main.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            view_main.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Visual styles must be off for the header colours set in the designer to show.
            view_main.EnableHeadersVisualStyles = false;
        }
        #endregion

        #region IMessageDeal 成员
        // 返回消息
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            // Runs on whatever thread raises the client's event, so the work is passed to
            // MsgResponse on the UI thread.
            try
            {
                // A non-HSMessageStruct annex becomes null here, and MsgResponse then throws on
                // it; the exception is caught and logged there.
                HSMessageStruct _msgstruct = e.Message.Annex as HSMessageStruct;
                GlobalInfo.Del_MessageResponse _response = new GlobalInfo.Del_MessageResponse(MsgResponse);
                // Before the form has a window handle, or after it is destroyed, BeginInvoke
                // cannot be used, so the message is dropped.
                if (this.IsHandleCreated)
                {
                    // BeginInvoke queues the call and returns at once, so the client's thread is
                    // not blocked by the grid rebuild.
                    this.BeginInvoke(_response, new object[] { _msgstruct });
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>
        /// Handles only the holding-order detail message id; every other id is ignored.
        /// </summary>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {

                switch (msg.MsgId)
                {
                    case (int)MessageID.ID_Monitor_HoldorderDetail:     // 使用X条件获取监控列表
                        // Only Response messages update the grid; the timer restart below runs for
                        // any message with this id.
                        if (msg.MsgType == enHSMessageType.Response)
                        {
                            Dictionary<string, object> _data = msg.Content as Dictionary<string, object>;
                            // Both the page info and the result table must be present, otherwise
                            // the grid keeps its current rows.
                            if (_data.ContainsKey(MyKeys.DataPacket_body_holdorderdetailmonitor_pg) && _data.ContainsKey(MyKeys.DataPacket_body_holdorderdetailmonitor_mr))
                            {
                                InitViewData(_data[MyKeys.DataPacket_body_holdorderdetailmonitor_pg] as MyPage,_data[MyKeys.DataPacket_body_holdorderdetailmonitor_mr] as DataTable);
                            }
                        }
                        // Re-arming here, rather than on a fixed schedule, makes the interval the
                        // gap between a response and the next request, so requests never overlap.
                        // Once monitoring is stopped, a late response does not restart the timer,
                        // and an exception earlier in this method skips the restart.
                        if (m_bIsMonitor)
                        {
                            timer_monitor.Start();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion

        #region 事件方法

        /// <summary>
        /// The order matters: the identity must exist before Connect, and the style and lookup data
        /// must be in place before the grid columns are built.
        /// </summary>
        private void OnLineAccountForm_Load(object sender, EventArgs e)
        {
            // Reading Handle forces the window handle to be created, which gives this form
            // instance its own identity string.
            m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            m_oMessageClient.Identity = m_szIdentity;
            // The handler is attached before Connect, so any message delivered after connecting
            // reaches the form.
            m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(Message_MessageReceived);
            m_oMessageClient.Connect(HSMessageServer.ServerSite);
            SetFormStyle();
            SetLanguage();
            InitControl();
            InitView();
        }

        /// <summary>
        /// Disposing the client ends message delivery to this form; FormClosing runs before the
        /// form's handle is destroyed.
        /// </summary>
        private void OnLineAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_oMessageClient != null)
            {
                m_oMessageClient.Dispose();
            }
        }

        /// <summary>
        /// One-shot tick: it sends the stored condition and then stops, and the next start comes
        /// from MsgResponse when the reply arrives.
        /// </summary>
        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // Before monitoring has ever been started there is no condition, so the tick sends
                // nothing.
                if (m_dirCondition != null)
                {
                    HSMessageStruct _msg = new HSMessageStruct();
                    // The signature is built from the message id, the request type and the global
                    // quantity, using the shared format string; the pager and the button use the
                    // same construction.
                    _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderDetail, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    _msg.Sender = m_szIdentity;
                    _msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    // The stored dictionary is sent as is, including any page fields the pager has
                    // written into it.
                    _msg.Content = m_dirCondition;

                    m_oMessageClient.Notify(_msg.Receiver, _msg.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
            // Stop runs even when sending fails, so a failing send does not keep firing every
            // interval.
            timer_monitor.Stop();
        }

        /// <summary>
        /// Receives the one-based page number chosen on the pager and requests that page with the
        /// stored filters.
        /// </summary>
        private void ntViewTool_PageChangeEvent(int page)
        {
            try
            {
                if (m_dirCondition != null)
                {
                    HSMessageStruct _msg = new HSMessageStruct();
                    _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderDetail, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    _msg.Sender = m_szIdentity;
                    _msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    // The pager is one-based and the request is zero-based, so page 3 is stored as
                    // 2.
                    m_dirCondition[MyKeys.View_page] = (page - 1);
                    // Writing into the stored dictionary means later timer refreshes keep
                    // requesting the page last chosen here.
                    m_dirCondition[MyKeys.View_pagecount] = this.ntViewTool.PageRecordCount;

                    _msg.Content = m_dirCondition;

                    m_oMessageClient.Notify(_msg.Receiver, _msg.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Toggles monitoring. Starting locks the filter controls, sends the first request and
        /// prepares the grid; stopping unlocks them and halts the timer.
        /// </summary>
        private void b_monitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping unlocks the filters and reset so a new condition can be built on the
                // next start.
                if (m_bIsMonitor)
                {
                    b_monitor.Text = "开启监控";
                    b_monitor.BackColor = SystemColors.Control;
                    tb_account_name.Enabled = true;
                    tb_account.Enabled = true;
                    cb_loginaccounttype.Enabled = true;
                    cb_contract.Enabled = true;
                    cb_buysellflag.Enabled = true;
                    nud_interval.Enabled = true;
                    b_reset.Enabled = true;
                    
                    // Stopping the timer ends the polling cycle; a response already in flight will
                    // not restart it, because the flag is cleared below.
                    timer_monitor.Stop();
                }
                else
                {
                    // While monitoring, every filter and reset is disabled so the stored condition
                    // stays in line with what the toolbar shows.
                    b_monitor.Text = "停止监控";
                    b_monitor.BackColor = GlobalInfo.g_cVistaFormColor;
                    tb_account_name.Enabled = false;
                    tb_account.Enabled = false;
                    cb_loginaccounttype.Enabled = false;
                    cb_contract.Enabled = false;
                    cb_buysellflag.Enabled = false;
                    nud_interval.Enabled = false;
                    b_reset.Enabled = false;

                    #region 发送监控请求
                    HSMessageStruct _msg = new HSMessageStruct();
                    _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderDetail, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    _msg.Sender = m_szIdentity;
                    _msg.Receiver = Program.g_BizComm.ServiceIdentity;
                    Dictionary<string, object> _content = new Dictionary<string, object>();

                    // Empty text boxes are left out of the request, so an empty field means no
                    // filter on that value; the test runs on the untrimmed text, so text made only
                    // of spaces is still sent, as an empty string.
                    if (!string.IsNullOrEmpty(tb_account.Text))
                    {//交易账户
                        _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_drcode, tb_account.Text.Trim());
                    }
                    if (!string.IsNullOrEmpty(tb_account_name.Text))
                    { // 昵称
                        _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_drname, tb_account_name.Text.Trim());
                    }
                    // A null selected value (an unbound combo) or -1 means no filter on this
                    // field; the value is sent as a string.
                    if (cb_loginaccounttype.SelectedValue != null && cb_loginaccounttype.SelectedValue.ToString() != "-1")
                    {
                        _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_drctid, cb_loginaccounttype.SelectedValue.ToString());
                    }
                    if (cb_contract.SelectedValue != null && cb_contract.SelectedValue.ToString() != "-1")
                    {
                        _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_ctid, cb_contract.SelectedValue.ToString());
                    }
                    if (cb_buysellflag.SelectedValue != null && cb_buysellflag.SelectedValue.ToString() != "-1")
                    {
                        _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_bsflag, cb_buysellflag.SelectedValue.ToString());
                    }

                    // The first request always asks for page 0, sized to the pager's record count
                    // (100 from the constructor).
                    _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_page, 0);
                    _content.Add(MyKeys.DataPacket_req_holdorderdetailmonitor_pecount, ntViewTool.PageRecordCount);

                    _msg.Content = _content;
                    // The timer is not started here; MsgResponse starts it when this first reply
                    // arrives, and by then the flag below is already true, because BeginInvoke
                    // calls run after this handler returns.
                    m_oMessageClient.Notify(_msg.Receiver, _msg.oMessageDocument);

                    //开启界面清空
                    DataTable = null;
                    // The same dictionary object that was just sent becomes the stored condition,
                    // which the timer and the pager reuse.
                    m_dirCondition = _content;
                    // Resetting the pager to 0 makes the row-number painting clamp to the first
                    // page until the first reply arrives.
                    ntViewTool.CurPage = 0;
                    ntViewTool.RecordTotalCount = 0;
                    // The grid is cleared to an empty schema copy, so rows from an earlier filter
                    // do not stay visible.
                    this.view_main.DataSource = m_dtViewTable.Copy();
                    #endregion

                    // The interval is the pager value in seconds converted to milliseconds, for
                    // example 5 gives 5000 ms; the designer's minimum of 1 keeps it at 1000 ms or
                    // more.
                    timer_monitor.Interval = Convert.ToInt32(nud_interval.Value) * 1000;
                }

                // Flipped last, so that an exception above leaves the flag unchanged, even though
                // the controls may already have been partly toggled.
                m_bIsMonitor = !m_bIsMonitor;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Draws a running row number in the row header that continues across pages instead of
        /// restarting at 1.
        /// </summary>
        private void view_main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                using (SolidBrush rowBrush = new SolidBrush(view_main.RowHeadersDefaultCellStyle.ForeColor))
                {
                    // CurPage is one-based, and it is 0 after a reset, which gives -1 here; that
                    // case is clamped to 0 below.
                    int _iCurPage = ntViewTool.CurPage - 1;
                    int _iPecount = ntViewTool.PageRecordCount;

                    int _iIndex=0;
                    if(_iCurPage<0)
                    {
                        _iCurPage=0;
                    }
                    // Example: page 3 with 100 rows per page and row index 4 gives 2 × 100 + 4 + 1
                    // = 205.
                    _iIndex=_iCurPage*_iPecount+e.RowIndex+1;
                    string s = _iIndex.ToString();
                    // The text is offset 10 px right and 5 px down from the row's top-left corner,
                    // inside the 40 px header.
                    e.Graphics.DrawString(s, e.InheritedRowStyle.Font, rowBrush,e.RowBounds.Location.X + 10,e.RowBounds.Location.Y + 5);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Each mouse press sets the grid's cursor back to the arrow.
        /// </summary>
        private void view_main_MouseDown(object sender, MouseEventArgs e)
        {
            view_main.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Resets each filter to its first entry, or clears its text when the combo has no items,
        /// and sets the interval back to the designer default of 5 seconds. It can only be clicked
        /// while monitoring is off.
        /// </summary>
        private void b_reset_Click(object sender, EventArgs e)
        {
            tb_account_name.Text = "";
            tb_account.Text = "";
            // Index 0 is the All entry for contracts; for the other combos it is whatever entry
            // comes first in the global dictionary.
            if (cb_loginaccounttype.Items.Count > 0)
            {
                cb_loginaccounttype.SelectedIndex = 0;
            }
            else
            {
                cb_loginaccounttype.Text = "";
            }
            if (cb_contract.Items.Count > 0)
            {
                cb_contract.SelectedIndex = 0;
            }
            else
            {
                cb_contract.Text = "";
            }
            if (cb_buysellflag.Items.Count > 0)
            {
                cb_buysellflag.SelectedIndex = 0;
            }
            else
            {
                cb_buysellflag.Text = "";
            }
            // Matches the designer's initial value, so a reset gives the same 5000 ms interval as
            // a fresh form.
            nud_interval.Value = 5;
        }

        /// <summary>
        /// Paint errors are swallowed without logging, so a failed icon draw never interrupts grid
        /// painting.
        /// </summary>
        private void view_main_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // 让datagridview的图标显示为透明
                if (GlobalInfo.g_iconGridViewLayOut != null)
                {
                    // The icon is drawn centred in the top-left header cell: with the 40 px row
                    // headers it starts at x = 40 / 2 − 9 = 11, and 3 px from the top.
                    e.Graphics.DrawIcon(GlobalInfo.g_iconGridViewLayOut, view_main.RowHeadersWidth / 2 - 9, 3);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
