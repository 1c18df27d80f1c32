/*
 * Shows a paged, periodically refreshed grid of hold-order totals for each commodity and
 * direction, fetched from a business service over a message client. On load the form connects and
 * subscribes, applies styling, fills the contract and buy/sell filter combos, and builds an empty
 * display schema. Pressing the monitor button stores the chosen filters in m_dirCondition and
 * sends the first request; each response is marshalled to the UI thread, rendered by InitViewData,
 * and restarts a one-shot timer whose tick sends the next request. Page changes and timer ticks
 * both reuse m_dirCondition, so at most one timer-driven request is pending at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarriRel.library;
using GarriRel.tool;
using GarriRel.message;

namespace ExchangeRiskClient
{
    /// <summary>商品持货单汇总监控 implements the <see cref="DockForm.DockContent" />.
    /// <seealso cref="DockForm.DockContent" />.
    /// </summary>
    public class ContractHoldOrderTotalForm : DockForm.DockContent, IFormSetting, IMessageDeal
    {
        #region Fields

        /// <summary>
        /// Raw rows from the most recent response, kept in server column layout; read and written
        /// only through the DataTable property.
        /// </summary>
        private DataTable m_dtDataTable;
        /// <summary>
        /// Client for both subscribing and sending requests; its Identity must be set before
        /// Connect, which the Load handler does.
        /// </summary>
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        /// <summary>
        /// Sender identity stamped on every outgoing request; built in the Load handler from the
        /// form's text form and window handle.
        /// </summary>
        private string m_szIdentity = string.Empty;
        /// <summary>
        /// True between a start click and the matching stop click; MsgResponse reads it to decide
        /// whether to rearm the timer.
        /// </summary>
        private bool m_bIsMonitor;
        /// <summary>
        /// Request conditions shared by the start click, the timer tick and page changes; null
        /// until monitoring has been started once, which makes both of the latter send nothing.
        /// </summary>
        private Dictionary<string, object> m_dirCondition;
        /// <summary>
        /// Empty table that only defines the display schema, which has two extra derived columns;
        /// it is copied rather than bound directly so that fresh rows never land in it.
        /// </summary>
        private DataTable m_dtViewTable = new DataTable();

        private System.ComponentModel.IContainer components;
        private DataGridView view_main;
        private System.Windows.Forms.Timer timer_monitor;
        private Panel p_tool;
        private NumericUpDown nud_interval;
        private Label l_interval;
        private Button b_monitor;
        private HSViewTool ntViewTool;
        private ComboBox cb_contract;
        private Label l_contract;
        private Button b_reset;
        private ComboBox cb_buysellflag;
        private Label l_buysellflag;

        #endregion Fields

        /// <summary>Initializes a new instance of the <see cref="ContractHoldOrderTotalForm" /> class.
        /// </summary>
        public ContractHoldOrderTotalForm()
        {
            InitializeComponent();
            // Overrides the 50 set by the designer, so requests ask for 100 rows and row numbering
            // in RowPostPaint steps by 100 per page.
            ntViewTool.PageRecordCount = 100;
        }

        #region DataTable

        /// <summary>Gets or sets the data table.</summary>
        /// <value>The data table.</value>
        private DataTable DataTable
        {
            // Rebuilds an empty table with the six server columns whenever the field is null or
            // has no columns, so assigning null is how callers reset it.
            get
            {
                if (m_dtDataTable != null && m_dtDataTable.Columns.Count > 0)
                {
                    return m_dtDataTable;
                }
                m_dtDataTable = new DataTable();
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty);
                m_dtDataTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice);
                return m_dtDataTable;
            }
            set
            {
                m_dtDataTable = value;
            }
        }
        #endregion DataTable

        #region View

        /// <summary>Inits the control.</summary>
        private void InitControl()
        {
            try
            {
                if (GlobalInfo.g_oContractList != null && GlobalInfo.g_oContractList.Count > 0)
                {
                    // Key -1 is prepended as the "all" entry; the start click recognises it by the
                    // string "-1" and then leaves the contract filter out of the request.
                    Dictionary<long, string> dir = new Dictionary<long, string>();
                    dir.Add(-1, "全部");
                    foreach (var item in GlobalInfo.g_oContractList)
                    {
                        // Dictionary.Add throws on a repeated id; the catch below would then log
                        // it and leave the combo unbound.
                        dir.Add(item.m_lId, item.m_szName);
                    }
                    BindingSource bs = new BindingSource();
                    // A BindingSource over a dictionary exposes KeyValuePair items, which is why
                    // Key and Value serve as the value and display members.
                    bs.DataSource = dir;
                    cb_contract.DataSource = bs;
                    cb_contract.DisplayMember = "Value";
                    cb_contract.ValueMember = "Key";
                    if (cb_contract.Items.Count > 0)
                    {
                        // Index 0 is the "all" entry, matching what the reset button selects.
                        cb_contract.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no contract list the combo is left unbound, so SelectedValue is null
                    // and the start click sends no contract filter.
                    cb_contract.DataSource = null;
                }
                if (GlobalInfo.dir_BSType != null && GlobalInfo.dir_BSType.Count > 0)
                {
                    BindingSource bs = new BindingSource();
                    // The same dictionary is used in InitViewData to turn the numeric direction
                    // code into its display name.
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
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>Inits the view.</summary>
        private void InitView()
        {
            try
            {
                // Columns are the six server columns plus the derived direction name and quantity
                // available for rollover; InitViewData fills rows against exactly these names.
                m_dtViewTable = new DataTable();
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty);
                m_dtViewTable.Columns.Add(MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice);

                // Binding first lets the grid generate one column per table column, so the name
                // lookups below find them.
                view_main.DataSource = m_dtViewTable;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].HeaderText = "合约id";
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].Visible = false;
                // The NoShow tag marks hidden columns for the grid's column tooling; the raw id
                // and direction code stay in the row but are not displayed.
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].Tag = (int)enNTViewColType.NoShow;

                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname].HeaderText = "商品名称";
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname].HeaderText = "买/卖";
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty].HeaderText = "持货数量";
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].HeaderText = "冻结数量";
                // The frozen quantity is hidden but kept, because the quantity available for
                // rollover shown beside it is derived from it.
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].Visible = false;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].Tag = (int)enNTViewColType.NoShow;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty].HeaderText = "可调期数量";
                
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice].HeaderText = "调期价";
               
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].Width = 140;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].Width = 120;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty].Width = 120;
                // Only the price column fills leftover width; every other column is fixed at its
                // set width.
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice].MinimumWidth = 140;
                
                // Programmatic sort mode means clicking a header does not reorder rows by itself.
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                view_main.Columns[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty].SortMode = DataGridViewColumnSortMode.Programmatic;


                // The selector attaches itself to view_main; the local variable is not used
                // afterwards.
                HSDataGridViewColumnSelector oDataGridViewColumnSelector = new HSDataGridViewColumnSelector(view_main);
                // Turned off after the columns exist so that rebinding to fresh copies in
                // InitViewData keeps these configured columns instead of regenerating them.
                view_main.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>Inits the view data.</summary>
        /// <param name="page">The page.</param>
        /// <param name="data">The data.</param>
        private void InitViewData(MyPage page, DataTable data)
        {
            try
            {
                // Remembers the selected row so that the same position is reselected after each
                // refresh.
                int index = 0;
                if (view_main.SelectedRows.Count > 0)
                {
                    index = view_main.SelectedRows[0].Index;
                }
                if (page != null && data != null)
                {
                    // Stores the raw server rows; the grid itself is bound to the converted copy
                    // built below.
                    DataTable = data;
                    // The server page number is zero-based and the pager is one-based, so server
                    // page 0 shows as page 1.
                    ntViewTool.CurPage = page.page + 1;
                    ntViewTool.RecordTotalCount = page.tlcount;

                    // Copy then Clear yields an empty table with the display schema without
                    // touching m_dtViewTable.
                    DataTable dataTable = m_dtViewTable.Copy();
                    dataTable.Rows.Clear();

                    foreach (DataRow drow in data.Rows)
                    {
                        DataRow dr = dataTable.NewRow();
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid] = drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctid];
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname] = drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname];
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag] = drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag];
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty] = drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty];
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty] = drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty];
                        decimal nwprice = 0;
                        // A price that fails to parse stays 0; "n2" then applies current-culture
                        // grouping and two decimals, e.g. 1234.5 becomes 1,234.50.
                        decimal.TryParse(drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice].ToString(), out nwprice);
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_nwprice] = nwprice.ToString("n2");

                        int iBsflag = 1;
                        // On a parse failure TryParse sets iBsflag to 0, which is then looked up
                        // like any other code.
                        int.TryParse(drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflag].ToString(), out iBsflag);
                        if (GlobalInfo.dir_BSType.ContainsKey(iBsflag))
                        {
                            dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname] = GlobalInfo.dir_BSType[iBsflag];
                        }
                        else
                        {
                            // Codes missing from the lookup table are shown as the bare number.
                            dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_bsflagname] = iBsflag;
                        }

                        double qty = 0, fz = 0;
                        double csqty = 0;
                        double.TryParse(drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_qty].ToString(), out qty);
                        double.TryParse(drow[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_fzqty].ToString(), out fz);
                        // Quantity available for rollover is held minus frozen, e.g. 10 held and 3
                        // frozen gives 7; an unparsable value counts as 0.
                        csqty = qty - fz;
                        dr[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_csqty] = csqty;

                        dataTable.Rows.Add(dr);
                    }
                    // Binding a new table each time replaces the grid's rows in one step rather
                    // than editing them in place.
                    view_main.DataSource = dataTable;
                }
                else
                {
                    // A missing page or table clears the grid to the empty schema instead of
                    // keeping stale rows.
                    view_main.DataSource = m_dtViewTable.Copy();
                }
                view_main.ClearSelection();
                // The old position is reselected only if it still exists; with row 5 selected
                // before and 3 rows now, nothing is selected.
                if (view_main.RowCount > 0 && index < view_main.RowCount)
                {
                    view_main.Rows[index].Selected = true;
                    // Scrolls so the restored row is the first one visible.
                    view_main.FirstDisplayedScrollingRowIndex = index;
                    // Setting the current cell moves keyboard focus to the same row, using the
                    // visible name column.
                    view_main.CurrentCell = view_main.Rows[index].Cells[MyKeys.DataPacket_rsp_contractholdordertotalmonitor_ctname];
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        #endregion View

        #region Implementation for IFormSetting
        /// <summary>Initializes the interface language.</summary>
        public void SetLanguage()
        {
        }

        /// <summary>Set the DataGridView GUI.</summary>
        /// <remarks>
        /// 设置窗体的界面样式，如像素、选中加亮颜色、字体和显示属性等。<br/>
        /// 此方法为个性化修改，请根据自己的窗体显示情况进行设置。
        /// </remarks>
        public void SetFormStyle()
        {
            //双缓存
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);
            // DoubleBuffered is not public on DataGridView, so reflection sets it to cut flicker
            // during the frequent rebinds.
            Type dgvType = view_main.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                              BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(view_main, true, null);

            // The toolbar panel is double-buffered the same way.
            p_tool.GetType().GetProperty("DoubleBuffered",BindingFlags.Instance|BindingFlags.NonPublic).SetValue(p_tool, true, null);

            this.BackColor = GlobalInfo.g_cVistaFormColor;//vista色
            Icon = Program.g_Picture.GetIcon("fico_online");//窗体显示图标

            // Grid colours and fonts come from the shared skin and account settings, overriding
            // the designer values.
            SetGridViewStytle();
        }

        /// <summary>Sets the grid view stytle.</summary>
        private void SetGridViewStytle()
        {
            // All colours here come from the global skin, so every grid using the same skin looks
            // alike.
            view_main.BackgroundColor = GlobalInfo.g_cDataGridViewSkin.m_cBackgroundColor;
            view_main.AlternatingRowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cAlternatingRowsBackColor;
            view_main.GridColor = GlobalInfo.g_cDataGridViewSkin.m_cGridColor;
            view_main.RowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cRowsDefaultBackColor;
            view_main.RowsDefaultCellStyle.SelectionBackColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsBackColor;
            view_main.RowsDefaultCellStyle.SelectionForeColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsForeColor;
            view_main.RowsDefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;
            // Setting the row template font as well makes rows created later use the same font as
            // existing rows.
            view_main.RowTemplate.DefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;
            //冻结列头与行头高度大小
            view_main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header visual styles are turned off so the custom border and colour settings take
            // effect.
            view_main.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            view_main.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            view_main.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            view_main.EnableHeadersVisualStyles = false;
        }

        #endregion Implementation for IFormSetting
        #region IMessageDeal 成员

        /// <summary>Messages the received.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MessageEventArgs" /> instance containing the event data.</param>
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                // The payload travels in the message's Annex; a different type yields null, which
                // MsgResponse does not check.
                HSMessageStruct structMsg = e.Message.Annex as HSMessageStruct;
                GlobalInfo.Del_MessageResponse del_MessageResponse = new GlobalInfo.Del_MessageResponse(MsgResponse);
                // Without a window handle BeginInvoke would throw, so messages arriving before the
                // handle exists or after it is gone are dropped.
                if (IsHandleCreated)
                {
                    // BeginInvoke queues MsgResponse on the thread that owns the form, so all grid
                    // work happens there, and returns without waiting.
                    this.BeginInvoke(del_MessageResponse, structMsg);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>Messages the response.</summary>
        /// <param name="msg">The MSG.</param>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                switch (msg.MsgId)
                {
                    // Only replies to the hold-order total request are handled; other message ids
                    // pass through unchanged.
                    case (int)DefineDictionary._enumAccount_request.Monitor_ContractHoldOrderTotalMonitor:
                        {
                            if (msg.MsgType == enHSMessageType.Response)
                            {
                                Dictionary<string, object> dir = msg.Content as Dictionary<string, object>;
                                // Both the page info and the data table must be present; otherwise
                                // the grid is left as it was.
                                if (dir.ContainsKey(MyKeys.DataPacket_body_monitor) && dir.ContainsKey(MyKeys.DataPacket_body_page))
                                {
                                    InitViewData(dir[MyKeys.DataPacket_body_page] as MyPage, dir[MyKeys.DataPacket_body_monitor] as DataTable);
                                }
                            }
                            //正在监控
                            if (m_bIsMonitor)
                            {
                                // Rearming the timer only after a reply means a new request is
                                // never sent while the previous one is unanswered; after a stop
                                // click the flag is false and a late reply does not restart
                                // polling.
                                timer_monitor.Start();
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        #endregion
        #region Event Handler
        /// <summary>Called when [line account form load].</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnLineAccountForm_Load(object sender, EventArgs e)
        {
            #region 初始化消息管理
            // Reading Handle forces the window handle to exist, which Message_MessageReceived
            // needs before it will invoke anything.
            m_szIdentity = this.ToString() + "_" + this.Handle;
            m_oMessageClient.Identity = m_szIdentity;
            m_oMessageClient.MessageReceived += Message_MessageReceived;
            // Connect runs after the handler is attached so no early message is missed.
            m_oMessageClient.Connect(HSMessageServer.ServerSite);

            // The filter string is built from the shared post format with the quote packet type
            // and the task-count subscription id.
            string szFilter = string.Format(GlobalInfo.g_MsgFormat_Post, (int)MyCommand.DataPacket_Type_Quote, (int)DefineDictionary._enumAccount_request.Subscibe_CommandTaskNumChange);
            m_oMessageClient.Subscibe(szFilter);
            #endregion

            // Styling runs before InitView, and InitView must follow InitControl only because
            // neither depends on the other; the grid schema must exist before any response
            // arrives.
            this.SetFormStyle();
            this.SetLanguage();
            #region 数据初始化
            InitControl();
            InitView();
            #endregion
        }

        /// <summary>Called when [line account form closing].</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs" /> instance containing the event data.</param>
        private void OnLineAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_oMessageClient != null)
            {
                // Disposing the client ends its connection, so no further messages reach this form
                // after closing.
                m_oMessageClient.Dispose();
            }
        }
        /// <summary>监控定时刷新</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks before monitoring was ever started send nothing.
                if (m_dirCondition != null)
                {
                    HSMessageStruct _structMessageStruct = new HSMessageStruct();
                    _structMessageStruct.Sign = string.Format(GlobalInfo.g_MsgFormat,
                        (int)DefineDictionary._enumAccount_request.Monitor_ContractHoldOrderTotalMonitor,
                        (int)enHSMessageType.Request,
                        GlobalInfo.g_iMsgQuantity);
                    _structMessageStruct.Sender = m_szIdentity;
                    _structMessageStruct.Receiver = Program.g_BizComm.ServiceIdentity;
                    // Sends the stored conditions unchanged, including any page chosen through the
                    // pager since the start.
                    _structMessageStruct.Content = m_dirCondition;
                    m_oMessageClient.Notify(_structMessageStruct.Receiver, _structMessageStruct.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
            // Stop runs after the try/catch, so each tick fires once whether or not the send
            // threw; MsgResponse restarts the timer when the reply arrives.
            timer_monitor.Stop();
        }
        /// <summary>Called when [Page_Change_Event].</summary>
        /// <param name="page">The parameter1.</param>
        private void ntViewTool_PageChangeEvent(int page)
        {
            try
            {
                if (m_dirCondition != null)
                {
                    HSMessageStruct _structMessageStruct = new HSMessageStruct();
                    _structMessageStruct.Sign = string.Format(GlobalInfo.g_MsgFormat,
                        (int)DefineDictionary._enumAccount_request.Monitor_ContractHoldOrderTotalMonitor,
                        (int)enHSMessageType.Request,
                        GlobalInfo.g_iMsgQuantity);
                    _structMessageStruct.Sender = m_szIdentity;
                    _structMessageStruct.Receiver = Program.g_BizComm.ServiceIdentity;
                    // The pager reports one-based pages and the request wants zero-based, so page
                    // 3 is sent as 2; writing into m_dirCondition makes later timer ticks keep
                    // requesting that page.
                    m_dirCondition[MyKeys.View_page] = page - 1;
                    m_dirCondition[MyKeys.View_pagecount] = ntViewTool.PageRecordCount;
                    _structMessageStruct.Content = m_dirCondition;
                    m_oMessageClient.Notify(_structMessageStruct.Receiver, _structMessageStruct.oMessageDocument);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }
        /// <summary>启动监控</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void b_monitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping re-enables the filter controls and halts the timer; no message is sent
                // to the service.
                if (m_bIsMonitor)
                {
                    b_monitor.Text = "开启监控";
                    b_monitor.BackColor = SystemColors.Control;
                    cb_contract.Enabled = true;
                    cb_buysellflag.Enabled = true;
                    nud_interval.Enabled = true;
                    b_reset.Enabled = true;
                    timer_monitor.Stop();
                }
                else
                {
                    b_monitor.Text = "停止监控";
                    b_monitor.BackColor = GlobalInfo.g_cVistaFormColor; ;
                    // Filters are locked while monitoring so the visible choices always match the
                    // stored m_dirCondition.
                    cb_contract.Enabled = false;
                    cb_buysellflag.Enabled = false;
                    nud_interval.Enabled = false;
                    b_reset.Enabled = false;

                    HSMessageStruct _structMessageStruct = new HSMessageStruct();
                    _structMessageStruct.Sign = string.Format(GlobalInfo.g_MsgFormat,
                        (int)DefineDictionary._enumAccount_request.Monitor_ContractHoldOrderTotalMonitor,
                        (int)enHSMessageType.Request,
                        GlobalInfo.g_iMsgQuantity);
                    _structMessageStruct.Sender = m_szIdentity;
                    _structMessageStruct.Receiver = Program.g_BizComm.ServiceIdentity;
                    Dictionary<string, object> dir = new Dictionary<string, object>();
                    // The "all" entry (key -1) and an unbound combo both leave the contract out of
                    // the request.
                    if (cb_contract.SelectedValue != null && cb_contract.SelectedValue.ToString() != "-1")
                    {
                        dir.Add(MyKeys.DataPacket_req_holdordertotalmonitor_ctid, cb_contract.SelectedValue.ToString());
                    }
                    if (cb_buysellflag.SelectedValue != null && cb_buysellflag.SelectedValue.ToString() != "-1")
                    {
                        dir.Add(MyKeys.DataPacket_req_holdordertotalmonitor_bsflag, cb_buysellflag.SelectedValue.ToString());
                    }
                    // Every start asks for the first server page, with the pager's page size of
                    // 100.
                    dir.Add(MyKeys.DataPacket_req_holdordertotalmonitor_page, 0);
                    dir.Add(MyKeys.DataPacket_req_holdordertotalmonitor_pecount, ntViewTool.PageRecordCount);
                    _structMessageStruct.Content = dir;
                    // The first request is sent immediately; the timer is not started here but
                    // only when the reply reaches MsgResponse.
                    m_oMessageClient.Notify(_structMessageStruct.Receiver, _structMessageStruct.oMessageDocument);
                    //初始化数据源
                    DataTable = null;
                    m_dirCondition = dir;
                    ntViewTool.CurPage = 0;
                    ntViewTool.RecordTotalCount = 0;
                    // Clears the grid while the first reply is pending.
                    view_main.DataSource = m_dtViewTable.Copy();
                    // The spinner value is in seconds, so 5 becomes 5000 ms; the designer's
                    // minimum of 1 keeps the interval from being 0.
                    timer_monitor.Interval = Convert.ToInt32(nud_interval.Value) * 1000;
                }
                // The flag flips only after the request is sent, yet the reply's MsgResponse is
                // queued to this same UI thread and cannot run before this handler returns, so it
                // sees the flag already true.
                m_bIsMonitor = !m_bIsMonitor;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void view_main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                using (SolidBrush b = new SolidBrush(view_main.RowHeadersDefaultCellStyle.ForeColor))
                {
                    int index = 0;
                    // Before the first reply CurPage is 0, which is clamped so numbering still
                    // starts at 1.
                    int curPage = ntViewTool.CurPage - 1;
                    if (curPage < 0)
                    {
                        curPage = 0;
                    }
                    // Row numbers continue across pages: page 3 with 100 rows per page puts row
                    // index 4 at number 205.
                    index = curPage * ntViewTool.PageRecordCount + e.RowIndex + 1;
                    string szGridIndex = index.ToString();
                    // The number is drawn in the row header 10 pixels right and 5 down from the
                    // row's corner.
                    e.Graphics.DrawString(szGridIndex, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void view_main_MouseDown(object sender, MouseEventArgs e)
        {
            // Resets the cursor to the arrow on every mouse press over the grid.
            view_main.Cursor = Cursors.Arrow;

        }

        private void b_reset_Click(object sender, EventArgs e)
        {
            if (cb_contract.Items.Count > 0)
            {
                // Index 0 is the "all" entry added by InitControl.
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
            // Restores the designer's default interval of 5 seconds.
            nud_interval.Value = 5;
        }
        #endregion

        private void view_main_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The icon is drawn only when the shared layout icon has been loaded.
                if (GlobalInfo.g_iconGridViewLayOut != null)
                {
                    // Centres the icon in the row header column: with the header width of 40 it
                    // lands at x 11, y 3.
                    e.Graphics.DrawIcon(GlobalInfo.g_iconGridViewLayOut, view_main.RowHeadersWidth / 2 - 9, 3);
                }
            }
            catch { }
        }

        #region Designer

        /// <summary>Cleans up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components such as the timer are disposed here; the message
            // client is disposed in the closing handler.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Initializes the components.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.view_main = new DataGridView();
            this.timer_monitor = new System.Windows.Forms.Timer(this.components);
            this.p_tool = new Panel();
            this.cb_buysellflag = new ComboBox();
            this.l_buysellflag = new Label();
            this.b_reset = new Button();
            this.cb_contract = new ComboBox();
            this.l_contract = new Label();
            this.nud_interval = new NumericUpDown();
            this.l_interval = new Label();
            this.b_monitor = new Button();
            this.ntViewTool = new HSViewTool();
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
            dataGridViewCellStyle1.BackColor = SystemColors.Menu;
            this.view_main.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.view_main.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.view_main.BackgroundColor = Color.WhiteSmoke;
            this.view_main.BorderStyle = BorderStyle.None;
            this.view_main.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.view_main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.view_main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.view_main.DefaultCellStyle = dataGridViewCellStyle3;
            this.view_main.Dock = DockStyle.Fill;
            this.view_main.EnableHeadersVisualStyles = false;
            this.view_main.GridColor = Color.White;
            this.view_main.Location = new Point(0, 25);
            this.view_main.Margin = new Padding(0);
            this.view_main.MultiSelect = false;
            this.view_main.Name = "view_main";
            this.view_main.ReadOnly = true;
            this.view_main.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.view_main.RowHeadersWidth = 40;
            this.view_main.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.view_main.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.view_main.RowTemplate.Height = 23;
            this.view_main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.view_main.Size = new Size(882, 305);
            this.view_main.TabIndex = 8;
            this.view_main.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.view_main_RowPostPaint);
            this.view_main.Paint += new PaintEventHandler(this.view_main_Paint);
            this.view_main.MouseDown += new MouseEventHandler(this.view_main_MouseDown);
            // 
            // timer_monitor
            // 
            this.timer_monitor.Interval = 1000;
            this.timer_monitor.Tick += new EventHandler(this.timer_monitor_Tick);
            // 
            // p_tool
            // 
            this.p_tool.BackColor = SystemColors.Control;
            this.p_tool.Controls.Add(this.cb_buysellflag);
            this.p_tool.Controls.Add(this.l_buysellflag);
            this.p_tool.Controls.Add(this.b_reset);
            this.p_tool.Controls.Add(this.cb_contract);
            this.p_tool.Controls.Add(this.l_contract);
            this.p_tool.Controls.Add(this.nud_interval);
            this.p_tool.Controls.Add(this.l_interval);
            this.p_tool.Controls.Add(this.b_monitor);
            this.p_tool.Dock = DockStyle.Top;
            this.p_tool.Location = new Point(0, 0);
            this.p_tool.Name = "p_tool";
            this.p_tool.Size = new Size(882, 25);
            this.p_tool.TabIndex = 9;
            // 
            // cb_buysellflag
            // 
            this.cb_buysellflag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_buysellflag.FlatStyle = FlatStyle.Popup;
            this.cb_buysellflag.Font = new Font("宋体", 8.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cb_buysellflag.FormattingEnabled = true;
            this.cb_buysellflag.Location = new Point(256, 1);
            this.cb_buysellflag.Name = "cb_buysellflag";
            this.cb_buysellflag.Size = new Size(112, 20);
            this.cb_buysellflag.TabIndex = 31;
            // 
            // l_buysellflag
            // 
            this.l_buysellflag.AutoSize = true;
            this.l_buysellflag.ForeColor = Color.DimGray;
            this.l_buysellflag.Location = new Point(199, 6);
            this.l_buysellflag.Name = "l_buysellflag";
            this.l_buysellflag.Size = new Size(53, 12);
            this.l_buysellflag.TabIndex = 32;
            this.l_buysellflag.Text = "买卖方向";
            // 
            // b_reset
            // 
            this.b_reset.FlatStyle = FlatStyle.Popup;
            this.b_reset.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.b_reset.ForeColor = Color.Black;
            this.b_reset.Location = new Point(628, 1);
            this.b_reset.Margin = new Padding(0);
            this.b_reset.Name = "b_reset";
            this.b_reset.Size = new Size(56, 22);
            this.b_reset.TabIndex = 28;
            this.b_reset.Text = "重置";
            this.b_reset.UseVisualStyleBackColor = true;
            this.b_reset.Click += new EventHandler(this.b_reset_Click);
            // 
            // cb_contract
            // 
            this.cb_contract.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_contract.FlatStyle = FlatStyle.Popup;
            this.cb_contract.Font = new Font("宋体", 8.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cb_contract.FormattingEnabled = true;
            this.cb_contract.Location = new Point(56, 1);
            this.cb_contract.Name = "cb_contract";
            this.cb_contract.Size = new Size(112, 20);
            this.cb_contract.TabIndex = 3;
            // 
            // l_contract
            // 
            this.l_contract.AutoSize = true;
            this.l_contract.ForeColor = Color.DimGray;
            this.l_contract.Location = new Point(23, 6);
            this.l_contract.Name = "l_contract";
            this.l_contract.Size = new Size(29, 12);
            this.l_contract.TabIndex = 27;
            this.l_contract.Text = "商品";
            // 
            // nud_interval
            // 
            this.nud_interval.Location = new Point(466, 1);
            this.nud_interval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_interval.Name = "nud_interval";
            this.nud_interval.Size = new Size(49, 21);
            this.nud_interval.TabIndex = 4;
            this.nud_interval.TextAlign = HorizontalAlignment.Center;
            this.nud_interval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // l_interval
            // 
            this.l_interval.AutoSize = true;
            this.l_interval.ForeColor = Color.DimGray;
            this.l_interval.Location = new Point(390, 6);
            this.l_interval.Name = "l_interval";
            this.l_interval.Size = new Size(77, 12);
            this.l_interval.TabIndex = 24;
            this.l_interval.Text = "监控频率(秒)";
            // 
            // b_monitor
            // 
            this.b_monitor.FlatStyle = FlatStyle.Popup;
            this.b_monitor.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.b_monitor.ForeColor = Color.Black;
            this.b_monitor.Location = new Point(542, 1);
            this.b_monitor.Margin = new Padding(0);
            this.b_monitor.Name = "b_monitor";
            this.b_monitor.Size = new Size(65, 22);
            this.b_monitor.TabIndex = 5;
            this.b_monitor.Text = "开启监控";
            this.b_monitor.UseVisualStyleBackColor = true;
            this.b_monitor.Click += new EventHandler(this.b_monitor_Click);
            // 
            // ntViewTool
            // 
            this.ntViewTool.BackColor = SystemColors.Menu;
            this.ntViewTool.CurPage = 0;
            this.ntViewTool.Dock = DockStyle.Bottom;
            this.ntViewTool.Location = new Point(0, 330);
            this.ntViewTool.Margin = new Padding(0);
            this.ntViewTool.MaxPage = 0;
            this.ntViewTool.Name = "ntViewTool";
            this.ntViewTool.OperateRight = 0;
            this.ntViewTool.PageRecordCount = 50;
            this.ntViewTool.Size = new Size(882, 23);
            this.ntViewTool.TabIndex = 10;
            this.ntViewTool.PageChangeEvent += new HSViewTool.PageChange(this.ntViewTool_PageChangeEvent);
            // 
            // ContractHoldOrderTotalForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(882, 353);
            this.Controls.Add(this.view_main);
            this.Controls.Add(this.ntViewTool);
            this.Controls.Add(this.p_tool);
            this.DockAreas = DockForm.DockAreas.DockLeft | DockForm.DockAreas.DockRight
                | DockForm.DockAreas.DockTop | DockForm.DockAreas.DockBottom
                | DockForm.DockAreas.Document;
            this.Name = "ContractHoldOrderTotalForm";
            this.TabText = "商品持货单汇总监控";
            this.Text = "商品持货单汇总监控";
            this.FormClosing += new FormClosingEventHandler(this.OnLineAccountForm_FormClosing);
            this.Load += new EventHandler(this.OnLineAccountForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.view_main)).EndInit();
            this.p_tool.ResumeLayout(false);
            this.p_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
