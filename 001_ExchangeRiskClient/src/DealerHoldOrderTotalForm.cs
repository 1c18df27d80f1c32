/*
 * Shows a dockable, paged grid of per-dealer held-order totals that it requests from a back-end
 * service over an HSMessageClient. Load connects and subscribes the client, styles the form, fills
 * the filter combo boxes and builds the display schema. The monitor button turns the filters into
 * a condition dictionary, sends the first request and keeps that dictionary in m_dirCondition.
 * Replies arrive through Message_MessageReceived and are marshalled with BeginInvoke to
 * MsgResponse on the UI thread. MsgResponse fills the grid via InitViewData and, while monitoring,
 * starts the timer, whose tick resends the stored condition once and stops. Page changes resend
 * the same dictionary with new page fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarriRel.tool;
using GarriRel.library;
using GarriRel.message;

namespace ExchangeRiskClient
{
    public partial class DealerHoldOrderTotalForm : DockForm.DockContent, IFormSetting, IMessageDeal
    {
        /// <summary>
        /// Owned by this form: its identity and subscription are set in Load, and FormClosing
        /// disposes it.
        /// </summary>
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        /// <summary>
        /// Filled in Load from the form's ToString and window handle, then sent as Sender on every
        /// request.
        /// </summary>
        private string m_szIdentity = string.Empty;

        /// <summary>
        /// Display schema: the 13 raw columns plus the derived type name, buy/sell name and
        /// adjustable quantity. It is bound once empty, and each refresh binds a copy of it, so the
        /// shown code never adds rows to it.
        /// </summary>
        private DataTable m_dtViewTable = new DataTable();
        /// <summary>
        /// Last raw response table, reached through the DataTable property below.
        /// </summary>
        private DataTable m_dtDataTable = null;
        /// <summary>
        /// Lazily rebuilds an empty 13-column raw table whenever the field is null or has no
        /// columns. Setting null, as b_monitor_Click does, makes the next read return a fresh empty
        /// table.
        /// </summary>
        private DataTable DataTable
        {
            get
            {
                // Reuses the stored table only if it actually has a schema; a columnless table is
                // treated the same as null.
                if (m_dtDataTable != null && m_dtDataTable.Columns.Count > 0)
                {
                    return m_dtDataTable;
                }
                else
                {
                    // The raw schema has no drctname, bsflagname or csqty columns; InitViewData
                    // derives those per row.
                    m_dtDataTable = new DataTable();
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_did);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drname);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_qty);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice); 
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice);
                    m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl);
                    return m_dtDataTable;
                }
            }
            // Holds whatever InitViewData receives, or null; no schema is checked here.
            set
            {
                m_dtDataTable = value;
            }
        }
        /// <summary>
        /// 监控控制
        /// </summary>
        private bool m_bIsMonitor = false;
        /// <summary>
        /// 监控查询条件
        /// </summary>
        private Dictionary<string, object> m_dirCondition = null;

        /// <summary>
        /// 初始化页面
        /// </summary>
        public DealerHoldOrderTotalForm()
        {
            // Must run first, since every control field stays null until the designer code creates
            // it.
            InitializeComponent();
            // Overrides the designer's 50. This value is sent as the page size in requests and is
            // also used to number rows in view_main_RowPostPaint.
            ntViewTool.PageRecordCount = 100;
        }

        /// <summary>
        /// Binds the three filter combo boxes to global dictionaries through BindingSource. Each
        /// shows the KeyValuePair Value, exposes the Key as SelectedValue and preselects the first
        /// item. An empty or null source clears the binding.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Login account types are bound as given, with no "all" entry added here.
                if (GlobalInfo.g_dirLoginAccountType != null && GlobalInfo.g_dirLoginAccountType.Count > 0)
                {
                    BindingSource bs = new BindingSource();
                    bs.DataSource = GlobalInfo.g_dirLoginAccountType;
                    cb_loginaccounttype.DataSource = bs;
                    cb_loginaccounttype.DisplayMember = "Value";
                    cb_loginaccounttype.ValueMember = "Key";
                    if (cb_loginaccounttype.Items.Count > 0)
                    {
                        // Index 0 is the first dictionary entry, which is whatever the global
                        // dictionary enumerates first.
                        cb_loginaccounttype.SelectedIndex = 0;
                    }
                }
                else
                {
                    cb_loginaccounttype.DataSource = null;
                }

                if (GlobalInfo.g_oContractList != null && GlobalInfo.g_oContractList.Count > 0)
                {
                    // Key -1 is the "all" sentinel that b_monitor_Click leaves out of the
                    // condition, so choosing it sends no contract filter.
                    Dictionary<long, string> dir_contract = new Dictionary<long, string>();
                    dir_contract.Add(-1, "全部");
                    foreach (ContractInfo ci in GlobalInfo.g_oContractList)
                    {
                        // Dictionary.Add throws on a duplicate contract id. The catch below then
                        // logs it and cb_buysellflag is never bound, because that step comes
                        // later.
                        dir_contract.Add(ci.m_lId, ci.m_szName);
                    }
                    BindingSource bs = new BindingSource();
                    bs.DataSource = dir_contract;
                    cb_contract.DataSource = bs;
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
                // No -1 "all" entry is added for buy/sell, so an unfiltered choice exists only if
                // dir_BSType itself contains -1.
                if (GlobalInfo.dir_BSType != null && GlobalInfo.dir_BSType.Count > 0)
                {
                    BindingSource bs = new BindingSource();
                    bs.DataSource = GlobalInfo.dir_BSType;
                    cb_buysellflag.DataSource = bs;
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
                // Any failure is only logged; the combos not yet reached stay unbound.
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void InitView()
        {
            // Builds the display table, binds it so the grid generates one column per field, then
            // sets headers, visibility, widths and sort mode by column name.
            try
            {
                m_dtViewTable = new DataTable();
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_did);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_qty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl);

                // Binding must come before the column lookups below, because the columns only
                // exist once auto-generation runs on this DataSource.
                view_main.DataSource = m_dtViewTable;

                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].HeaderText = "交易商id";
                // The raw ids, the numeric buy/sell flag and the frozen quantity are hidden and
                // tagged NoShow. Only their readable or derived counterparts are shown.
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode].HeaderText = "交易商编号";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname].HeaderText = "交易商名称";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].HeaderText = "交易商类型id";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname].HeaderText = "交易商类型";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].HeaderText = "合约id";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname].HeaderText = "商品名称";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty].HeaderText = "持货数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].HeaderText = "冻结数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty].HeaderText = "可调期数量";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice].HeaderText = "订立均价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice].HeaderText = "持货均价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice].HeaderText = "调期价";
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl].HeaderText = "浮动盈亏";

                // Fixed widths use AutoSizeMode None; otherwise the grid's ColumnHeader auto-size
                // mode from the designer would override Width.
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].Width = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname].MinimumWidth = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].Width = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice].MinimumWidth = 140;
                // fpl is the only Fill column, so it takes up any leftover horizontal space.
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl].MinimumWidth = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname].MinimumWidth = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname].MinimumWidth = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty].MinimumWidth = 140;

                // Programmatic sort stops header clicks from reordering the rows. The grid shows
                // one server-side page, so a local sort would reorder only that page.
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_did].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty].SortMode = DataGridViewColumnSortMode.Programmatic;

                // Attaches a column selector to the grid; the instance is not kept in a field.
                new HSDataGridViewColumnSelector(view_main);
                // Turned off only after the columns exist. Later DataSource swaps to dtTemp copies
                // then reuse these configured columns by DataPropertyName instead of regenerating
                // them and losing headers and widths.
                view_main.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 初始化视图数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="data"></param>
        private void InitViewData(MyPage page, DataTable data)
        {
            // Rebuilds the grid from one response page. It converts raw rows into display rows
            // with formatted prices and derived columns, updates the pager, and then restores the
            // previously selected row index.
            try
            {
                // Defaults to 0, so after a refresh the first row is selected when nothing was
                // selected before.
                int selectRow = 0;
                if (view_main.SelectedRows.Count > 0)
                {
                    selectRow = view_main.SelectedRows[0].Index;
                }
                // page or data is null when the `as` casts in MsgResponse fail; the grid is then
                // cleared to an empty copy of the schema.
                if (page != null && data != null)
                {
                    DataTable = data;
                    // The server page is 0-based and the pager is 1-based, so page.page 2 is shown
                    // as page 3.
                    ntViewTool.CurPage = page.page + 1;
                    ntViewTool.RecordTotalCount = page.tlcount;

                    // Copy plus Rows.Clear gives a new empty table with the display schema, so
                    // each refresh binds a fresh table.
                    DataTable dtTemp = m_dtViewTable.Copy();
                    dtTemp.Rows.Clear();
                    DataRow nrow;
                    foreach (DataRow row in data.Rows)
                    {
                        nrow = dtTemp.NewRow();
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_did] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_did];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_drname];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctid];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_ctname];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty];
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty] = row[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty];
                        decimal opprice = 0;
                        // TryParse leaves 0 on failure, so an unparsable price shows as "0.00".
                        // "n2" adds group separators and two decimals by the current culture, e.g.
                        // 1234.5 becomes "1,234.50".
                        decimal.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice].ToString(), out opprice);
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_opavgprice] = opprice.ToString("n2");
                        decimal hdprice = 0;
                        decimal.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice].ToString(), out hdprice);
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_hdavgprice] = hdprice.ToString("n2");
                        decimal nwprice = 0;
                        decimal.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice].ToString(), out nwprice);
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_nwprice] = nwprice.ToString("n2");
                        decimal fpl = 0;
                        decimal.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl].ToString(), out fpl);
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_fpl] = fpl.ToString("n2");

                        int drctid = 1;
                        // int.TryParse writes 0 on failure, so an unparsable type id is looked up
                        // as 0.
                        int.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctid].ToString(), out drctid);
                        if (GlobalInfo.g_dirLoginAccountType.ContainsKey(drctid))
                        {
                            nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname] = GlobalInfo.g_dirLoginAccountType[drctid];
                        }
                        else
                        {
                            // Unknown type ids fall back to showing the number itself.
                            nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_drctname] = drctid;
                        }
                        int bsflag = 1;
                        int.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflag].ToString(), out bsflag);
                        if (GlobalInfo.dir_BSType.ContainsKey(bsflag))
                        {
                            nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname] = GlobalInfo.dir_BSType[bsflag];
                        }
                        else
                        {
                            // Unknown buy/sell flags likewise show the raw number.
                            nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_bsflagname] = bsflag;
                        }
                        double qty = 0, fzqty = 0, csqty = 0;
                        double.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_qty].ToString(), out qty);
                        double.TryParse(row[MyKeys.DataPacket_rsp_holdordertotalmonitor_fzqty].ToString(), out fzqty);
                        // Adjustable quantity is held minus frozen, e.g. 10 held and 3 frozen
                        // gives 7. Unparsable values count as 0.
                        csqty = qty - fzqty;
                        nrow[MyKeys.DataPacket_rsp_holdordertotalmonitor_csqty] = csqty;
                        dtTemp.Rows.Add(nrow);
                    }
                    view_main.DataSource = dtTemp;
                }
                else
                {
                    view_main.DataSource = m_dtViewTable.Copy();
                }

                // Selection is cleared and then reapplied only if the old index still exists. If
                // the new page has fewer rows than the old index, nothing stays selected.
                view_main.ClearSelection();
                if (view_main.RowCount > 0)
                {
                    if (selectRow < view_main.RowCount)
                    {
                        view_main.Rows[selectRow].Selected = true;
                        // Scrolls so the restored row becomes the top visible row.
                        view_main.FirstDisplayedScrollingRowIndex = selectRow;
                        // CurrentCell must be a visible cell; drcode is used because did, the
                        // first column, is hidden.
                        view_main.CurrentCell = view_main.Rows[selectRow].Cells[MyKeys.DataPacket_rsp_holdordertotalmonitor_drcode];
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        public void SetLanguage()
        {
        }

        /// <summary>
        /// 设置窗体渲染
        /// </summary>
        public void SetFormStyle()
        {
            // Double buffering on the form reduces flicker while the grid refreshes on each poll.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            //工具面板自定义重绘
            p_tool.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(p_tool, true, null);
            //网格自定义重绘
            view_main.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(view_main, true, null);
            //窗体背景色
            this.BackColor = GlobalInfo.g_cVistaFormColor;
            //窗体图标
            this.Icon = Program.g_Picture.GetIcon("fico_online");
            // Applies the global grid skin last, over the designer's colors.
            SetGridViewStytle();
        }

        /// <summary>
        /// 应用网格风格
        /// </summary>
        private void SetGridViewStytle()
        {
            // Replaces the designer's fixed colors with the global DataGridView skin so this grid
            // matches the rest of the client.
            view_main.BackgroundColor = GlobalInfo.g_cDataGridViewSkin.m_cBackgroundColor;
            view_main.AlternatingRowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cAlternatingRowsBackColor;
            view_main.GridColor = GlobalInfo.g_cDataGridViewSkin.m_cGridColor;
            //单元格默认风格
            view_main.RowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cRowsDefaultBackColor;
            view_main.RowsDefaultCellStyle.SelectionBackColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsBackColor;
            view_main.RowsDefaultCellStyle.SelectionForeColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsForeColor;
            // Set on both RowsDefaultCellStyle and RowTemplate so the font applies to existing
            // rows and to rows created later.
            view_main.RowsDefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;
            view_main.RowTemplate.DefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;

            // Replaces the designer's AutoSize header height with a fixed one.
            view_main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            view_main.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            view_main.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            view_main.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //背景绘制
            view_main.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            // Event handler for the message client. BeginInvoke queues MsgResponse on the thread
            // that owns the form's handle and returns without waiting.
            try
            {
                // The `as` cast yields null for any other Annex type; MsgResponse then fails on
                // msg.MsgId inside its own try and only logs.
                HSMessageStruct msg = e.Message.Annex as HSMessageStruct;

                GlobalInfo.Del_MessageResponse response = new GlobalInfo.Del_MessageResponse(MsgResponse);
                // Messages that arrive before the handle exists, or after it is destroyed, are
                // dropped rather than invoked.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(response, msg);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 消息回调处理
        /// </summary>
        /// <param name="msg"></param>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                // Only the held-order total monitor id is handled; any other message id is
                // ignored.
                switch (msg.MsgId)
                {
                   
                    case (int)MessageID.ID_Monitor_HoldorderTotal://交易商持货单汇总监控
                        {
                            if (msg.MsgType == enHSMessageType.Response)
                            {
                                // A null or differently typed Content makes ContainsKey throw,
                                // which is caught and logged below.
                                Dictionary<string, object> content = msg.Content as Dictionary<string, object>;
                                if (content.ContainsKey(MyKeys.DataPacket_body_monitor) && content.ContainsKey(MyKeys.DataPacket_body_page))
                                {
                                    // Both keys must be present, otherwise the grid is left
                                    // unchanged.
                                    InitViewData(content[MyKeys.DataPacket_body_page] as MyPage, content[MyKeys.DataPacket_body_monitor] as DataTable);
                                }
                            }
                            // The timer restarts for any message with this id, not only Response
                            // ones, but only while monitoring. Because each tick stops the timer,
                            // requests form a loop: with a 5 s interval, the next request goes out
                            // 5 s after the previous reply arrives.
                            if (m_bIsMonitor)
                            {
                                timer_monitor.Start();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 装载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLineAccountForm_Load(object sender, EventArgs e)
        {
            // Reading Handle here needs a created window, which Load provides; the identity must
            // be set before Connect so the client is addressed correctly.
            m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            m_oMessageClient.Identity = m_szIdentity;
            m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(Message_MessageReceived);
            m_oMessageClient.Connect(HSMessageServer.ServerSite);
            // The subscription string is built from the global Post format, the quote packet type
            // and the Post message type.
            string szSubscibeCondition = string.Format(GlobalInfo.g_MsgFormat_Post, (int)MyCommand.DataPacket_Type_Quote, (int)enHSMessageType.Post);
            m_oMessageClient.Subscibe(szSubscibeCondition);
            // The order matters: styling, language and combo data come before InitView, which
            // binds the grid and fixes its columns.
            SetFormStyle();
            SetLanguage();
            InitControl();
            InitView();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLineAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the client releases its connection and subscription; the timer is not
            // stopped here.
            if (m_oMessageClient != null)
            {
                m_oMessageClient.Dispose();
            }
        }

        /// <summary>
        /// 监控定时器，对服务器请求查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            // One-shot poll: it resends the stored condition and then stops. MsgResponse starts it
            // again when the reply arrives.
            try
            {
                //查询条件是否成功获取
                if (m_dirCondition != null)
                {
                    HSMessageStruct msgstru = new HSMessageStruct();
                    // Each request Sign is built from the message id, the Request type and the
                    // global GlobalInfo.g_iMsgQuantity.
                    msgstru.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderTotal, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msgstru.Sender = m_szIdentity;
                    msgstru.Receiver = Program.g_BizComm.ServiceIdentity;
                   
                    // Sends the same dictionary object that page changes modify, so polling keeps
                    // asking for the last page the user chose.
                    msgstru.Content = m_dirCondition;
                    m_oMessageClient.Notify(msgstru.Receiver, msgstru.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
            // Runs after the try/catch, so the timer stops even when sending fails; polling then
            // pauses until a reply restarts it.
            timer_monitor.Stop();
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="page"></param>
        private void ntViewTool_PageChangeEvent(int page)
        {
            // Sends a request for the page chosen in the pager, provided a condition exists from
            // an earlier monitor start. It works whether or not monitoring is currently on.
            try
            {
                //查询条件是否成功获取
                if (m_dirCondition != null)
                {
                    HSMessageStruct msgstru = new HSMessageStruct();
                    msgstru.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderTotal, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msgstru.Sender = m_szIdentity;
                    msgstru.Receiver = Program.g_BizComm.ServiceIdentity;
                    // Writes into the shared m_dirCondition in place, so later timer ticks also
                    // send this page and page size.
                    m_dirCondition[MyKeys.View_page] = page - 1; //页面显示时从1开始，此处为索引器，从0开始
                    m_dirCondition[MyKeys.View_pagecount] = ntViewTool.PageRecordCount;
                    msgstru.Content = m_dirCondition;
                    m_oMessageClient.Notify(msgstru.Receiver, msgstru.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Toggles monitoring. Starting locks the filters, builds a fresh condition, sends the
        /// first request at once, clears the grid and sets the timer interval. The timer itself is
        /// started by MsgResponse when the reply arrives. Stopping unlocks the filters and stops
        /// the timer.
        /// </summary>
        private void b_monitor_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsMonitor)
                {
                    b_monitor.Text = "开启监控";
                    b_monitor.BackColor = System.Drawing.SystemColors.Control;
                    tb_account_name.Enabled = true;
                    cb_loginaccounttype.Enabled = true;
                    cb_contract.Enabled = true;
                    nud_interval.Enabled = true;
                    b_reset.Enabled = true;

                    tb_account.Enabled = true;//账户
                    cb_buysellflag.Enabled = true;//买卖方向
                    // Clearing m_bIsMonitor at the end also stops MsgResponse from restarting the
                    // timer when a reply still in transit arrives.
                    timer_monitor.Stop();
                }
                else
                {
                    b_monitor.Text = "停止监控";
                    b_monitor.BackColor = GlobalInfo.g_cVistaFormColor;
                    tb_account_name.Enabled = false;
                    cb_loginaccounttype.Enabled = false;
                    cb_contract.Enabled = false;
                    nud_interval.Enabled = false;
                    b_reset.Enabled = false;
                    tb_account.Enabled = false; //账户
                    cb_buysellflag.Enabled = false;//买卖方向

                    HSMessageStruct msgstru = new HSMessageStruct();
                    msgstru.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)MessageID.ID_Monitor_HoldorderTotal, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                    msgstru.Sender = m_szIdentity;
                    msgstru.Receiver = Program.g_BizComm.ServiceIdentity;
                    Dictionary<string, object> condition = new Dictionary<string, object>();
                 
                    // The check runs on the untrimmed text, so text made only of spaces passes and
                    // is sent as an empty string after Trim.
                    if (!String.IsNullOrEmpty(tb_account.Text))
                        condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_drcode, tb_account.Text.Trim());//交易商编号
                    if (!String.IsNullOrEmpty(tb_account_name.Text))
                        condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_drname, tb_account_name.Text.Trim()); //交易商名称
                   
                    // "-1" is the "all" sentinel; choosing it leaves that filter out of the
                    // condition entirely.
                    if (cb_loginaccounttype.SelectedValue != null && cb_loginaccounttype.SelectedValue.ToString() != "-1")
                        condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_drctid, cb_loginaccounttype.SelectedValue.ToString());//交易商类型
                   
                    if (cb_contract.SelectedValue != null && cb_contract.SelectedValue.ToString() != "-1")
                        condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_ctid, cb_contract.SelectedValue.ToString()); //商品
                    if (cb_buysellflag.SelectedValue != null && cb_buysellflag.SelectedValue.ToString() != "-1")
                        condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_bsflag, cb_buysellflag.SelectedValue.ToString()); //买/卖
                   
                    // The first request always asks for page 0, with the pager's page size of 100.
                    condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_page, 0);
                    condition.Add(MyKeys.DataPacket_req_holdordertotalmonitor_pecount, ntViewTool.PageRecordCount);
                    msgstru.Content = condition;
                    // The first request goes out before m_bIsMonitor flips. Its reply is queued
                    // through BeginInvoke onto this same UI thread, so it cannot be handled before
                    // this method returns and the flag is true.
                    m_oMessageClient.Notify(msgstru.Receiver, msgstru.oMessageDocument);
                    // Drops the previous raw table; the DataTable getter rebuilds an empty schema
                    // on its next read.
                    DataTable = null;
                    m_dirCondition = condition;
                    // CurPage 0 makes row numbering clamp to page 0 until the first reply sets the
                    // real page.
                    ntViewTool.CurPage = 0;
                    ntViewTool.RecordTotalCount = 0;
                    view_main.DataSource = m_dtViewTable.Copy();
                    // Seconds to milliseconds: the default 5 gives 5000. The control's minimum of
                    // 1 keeps the interval at 1000 ms or more.
                    timer_monitor.Interval = Convert.ToInt32(nud_interval.Value) * 1000;
                }
                // Flipped last, so the branch above always sees the state from before the click.
                m_bIsMonitor = !m_bIsMonitor;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// Paints the row number in the row header across pages: (CurPage - 1) * PageRecordCount +
        /// RowIndex + 1. For example, page 3 with 100 rows per page numbers its first row 201.
        /// </summary>
        private void view_main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                using (SolidBrush b = new SolidBrush(view_main.RowHeadersDefaultCellStyle.ForeColor))
                {
                    int index = 0;
                    int CurPage = ntViewTool.CurPage - 1;
                    // CurPage is 0 before any reply, which would give a negative base; clamping
                    // numbers those rows from 1.
                    if (CurPage < 0)
                    {
                        CurPage = 0;
                    }
                    index = CurPage * ntViewTool.PageRecordCount + e.RowIndex + 1;
                    string no = index.ToString();
                    // Drawn 10 px right and 5 px down from the row's top-left corner, in the row's
                    // inherited font.
                    e.Graphics.DrawString(no, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>
        /// Forces the arrow cursor whenever the grid is clicked.
        /// </summary>
        private void view_main_MouseDown(object sender, MouseEventArgs e)
        {
            view_main.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Restores the filter controls to their defaults without sending a request. The button is
        /// disabled while monitoring, so this only runs while monitoring is off.
        /// </summary>
        private void b_reset_Click(object sender, EventArgs e)
        {
            tb_account_name.Text = "";
            if (cb_loginaccounttype.Items.Count > 0)
            {
                cb_loginaccounttype.SelectedIndex = 0;
            }
            else
            {
                // With no items bound, the empty text simply clears the box.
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
            tb_account.Text = "";
            if (cb_buysellflag.Items.Count > 0)
            {
                cb_buysellflag.SelectedIndex = 0;
            }
            else
            {
                cb_buysellflag.Text = "";
            }
            // Matches the designer's default interval of 5 seconds.
            nud_interval.Value = 5;
        }

        /// <summary>
        /// Draws the global grid-layout icon in the header corner at x = RowHeadersWidth / 2 - 9,
        /// which is 11 with the designer's width of 40.
        /// </summary>
        private void view_main_Paint(object sender, PaintEventArgs e)
        {
            // Any painting error is swallowed without logging, unlike the other handlers, so a bad
            // icon never interrupts grid painting.
            try
            {
                if (GlobalInfo.g_iconGridViewLayOut != null)
                {
                    e.Graphics.DrawIcon(GlobalInfo.g_iconGridViewLayOut, view_main.RowHeadersWidth / 2 - 9, 3);
                }
            }
            catch
            {
            }
        }
    }
}
