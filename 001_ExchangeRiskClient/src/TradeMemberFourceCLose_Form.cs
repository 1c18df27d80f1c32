/*
 * Lets an operator force-close one trading account's positions, contract by contract, from a
 * single modal window. On load it connects a message client, subscribes to quote and depth posts,
 * and requests the funds summary and the account's hold orders. Replies arrive on
 * Message_MessageReceived and are marshalled to MsgResponse on the UI thread. Hold rows are
 * aggregated per contract and side into m_dirHoldTotalOrder, which both the grid and InitQty read
 * to set the quantity limit. Choosing a contract, a grid row or a side sets m_SelContract, the
 * quantity limit and a default price, while m_bIsAcceptQuote gates live prices into the two price
 * cards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


using GarriRel.message;
using GarriRel.library;
using GarriRel.tool;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 强平交易会员
    /// </summary>
    public partial class TradeMemberFourceCLose_Form : Form, IFormSetting, IMessageDeal
    {
        //收发数据消息
        private HSMessageClient m_oMessageClient = new HSMessageClient();
        //消息标识
        private string m_szIdentity = string.Empty;
        //表格显示
        private DataTable m_dtViewTable = new DataTable();
        //聚合委托信息
        private Dictionary<string, HoldTotalInfo> m_dirHoldTotalOrder = new Dictionary<string, HoldTotalInfo>();

        /// <summary>
        /// Gate for passing quote and depth posts to ccc_order_sell and ccc_order_buy in
        /// MsgResponse. It is false until the first contract selection finishes, and it is cleared
        /// while a new selection is being set up. If that setup throws before it ends, the flag
        /// stays false and the cards get no prices until a later selection completes.
        /// </summary>
        private bool m_bIsAcceptQuote;

        /// <summary>
        /// Contract chosen in cb_contract. InitQty, FormatPriceControl, the side handler and the
        /// quote filter in MsgResponse all read it, and each does nothing or skips its work while
        /// it is null.
        /// </summary>
        private ContractInfo m_SelContract;

        /// <summary>
        /// Combo box index last handled by cb_contract_SelectedIndexChanged, so re-selecting the
        /// same index does not reset the cards, quantity or price. InitContract sets it back to -1
        /// so that the next selection always counts as a change.
        /// </summary>
        private int m_iContractSelIndex = -1;

        /// <summary>
        /// The account number passed in is kept only in tb_account. RefreshData and the close
        /// request send its text, and UpdateFundsData picks the funds row whose number equals it
        /// exactly.
        /// </summary>
        public TradeMemberFourceCLose_Form(string account)
        {
            InitializeComponent();
            this.tb_account.Text = account;
        }

        /// <summary>
        /// Set-up order matters: the client is connected and subscribed before the first requests
        /// go out, and RefreshData runs before InitView. Replies are delivered through BeginInvoke,
        /// so they are handled only after this handler returns, by which time the grid columns and
        /// contract list exist.
        /// </summary>
        private void TradeMemberFourceCLose_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // The window handle is appended so each open instance gets a distinct identity,
                // which RefreshData and the close request put in Sender.
                this.m_szIdentity = this.m_szIdentity + "_" + this.Handle.ToString();
                this.m_oMessageClient.Identity = this.m_szIdentity;
                this.m_oMessageClient.MessageReceived += new EventHandler<MessageEventArgs>(this.Message_MessageReceived);
                this.m_oMessageClient.Connect(HSMessageServer.ServerSite);

                // Subscribes to posted quotes here and to posted depth below. MsgResponse reacts
                // to these two message ids only when their type is Post.
                String szMsg = String.Format(GlobalInfo.g_MsgFormat_Post, (Int32)MyCommand.DataPacket_Type_Quote, (Int32)enHSMessageType.Post);
                this.m_oMessageClient.Subscibe(szMsg);

                szMsg = String.Format(GlobalInfo.g_MsgFormat_Post, (Int32)MyCommand.DataPacket_Type_Quote, (Int32)enHSMessageType.Post);
                this.m_oMessageClient.Subscibe(szMsg);

                szMsg = String.Format(GlobalInfo.g_MsgFormat_Post, (Int32)MyCommand.DataPacket_Type_QuotePV, (Int32)enHSMessageType.Post);
                this.m_oMessageClient.Subscibe(szMsg);

                this.SetFormStyle();
                this.SetLanguage();

                // Sends the funds and hold requests and disables the input groups until the funds
                // reply arrives. At this point m_dtViewTable still has no columns, so the grid is
                // briefly bound to an empty table.
                this.RefreshData();
                // Builds the grid columns and binds the template table. InitViewData copies this
                // table's schema for every hold reply.
                this.InitView();
                // Binding the contract list may select its first item, which runs
                // cb_contract_SelectedIndexChanged and loads that contract into the cards. No hold
                // reply has been handled yet, so the aggregates are empty and the quantity limit
                // stays 0 until the hold reply calls InitQty.
                this.InitContract();

                this.b_refresh.Focus();
                this.dgv_holdorder.Select();
            }
            catch (Exception ex)
            {
                // On any set-up failure the message client is disposed first, and then the error
                // is logged and shown and the form closes.
                if (this.m_oMessageClient != null)
                {
                    this.m_oMessageClient.Dispose();
                }
                Program.g_HSLog.Write(ex);
                MessageBox.Show("初始化窗口失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Releases the message client whenever the form closes, including the close that follows a
        /// failed load.
        /// </summary>
        private void TradeMemberFourceCLose_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_oMessageClient != null)
            {
                this.m_oMessageClient.Dispose();
            }
        }

        private void TradeMemberFourceCLose_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Esc (character 27) sets DialogResult to Cancel, which closes the form when it was
            // opened with ShowDialog.
            if (e.KeyChar == (char)27)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #region Method

        #region 初始化商品

        /// <summary>
        /// 初始化商品
        /// </summary>
        private void InitContract()
        {
            try
            {
                // Resetting the remembered index first makes whichever item the rebound combo box
                // selects count as a new selection.
                m_iContractSelIndex = -1;

                // Keyed by contract id. When the global list holds the same id more than once, the
                // first name seen is kept.
                var dirContent = new Dictionary<long, string>();

                if (GlobalInfo.g_oContractList != null)
                {
                    ContractArrayList oList = GlobalInfo.g_oContractList.CopyLock();
                    foreach (ContractInfo oItem in oList)
                    {
                        if (!dirContent.ContainsKey(oItem.m_lId))
                        {
                            dirContent.Add(oItem.m_lId, oItem.m_szName);
                        }
                    }
                }

                // dirContent is never null here, so the count check alone decides between binding
                // the list and clearing the combo box.
                if (dirContent != null && dirContent.Count > 0)
                {
                    var source = new BindingSource();
                    source.DataSource = dirContent;

                    // Binding through a BindingSource over the dictionary makes each item a
                    // KeyValuePair<long, string>, with the name shown and the id as the value.
                    // cb_contract_SelectedIndexChanged and b_fource_close_Click cast SelectedItem
                    // to that type, and dgv_holdorder_CellMouseDown selects by id through
                    // SelectedValue.
                    cb_contract.DataSource = source;
                    cb_contract.DisplayMember = "Value";
                    cb_contract.ValueMember = "Key";
                }
                else
                {
                    // With no contracts the combo box is emptied, while m_SelContract and the
                    // cards keep whatever they last loaded.
                    cb_contract.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 初始化明细表
        /// </summary>
        private void InitView()
        {
            try
            {
                // m_dtViewTable works as a schema-only template and never gets rows. RefreshData
                // and InitViewData bind copies of it, so the grid always sees the same columns.
                this.m_dtViewTable = new DataTable();

                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_contractid);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_contractname);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_bsflag);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_view_bsflag);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_qty);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_openprice);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_holdprice);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_closeprice);
                this.m_dtViewTable.Columns.Add(MyKeys.HoldOrder_floatpl);

                // Binding generates one grid column per table column, named after the MyKeys
                // constants, and the settings below look those columns up by name.
                this.dgv_holdorder.DataSource = this.m_dtViewTable;

                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].HeaderText = "商品名称";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_view_bsflag].HeaderText = "买/卖";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_qty].HeaderText = "持货数量";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_openprice].HeaderText = "订立均价";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_holdprice].HeaderText = "持货均价";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_closeprice].HeaderText = "调期价";
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_floatpl].HeaderText = "浮动盈亏";

                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].MinimumWidth = 120;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_view_bsflag].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_view_bsflag].MinimumWidth = 60;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_qty].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_qty].MinimumWidth = 100;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_openprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_openprice].MinimumWidth = 100;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_holdprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_holdprice].MinimumWidth = 100;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_closeprice].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_closeprice].MinimumWidth = 100;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_floatpl].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_floatpl].MinimumWidth = 150;
                // Contract id and side code stay in the grid but hidden.
                // dgv_holdorder_CellMouseDown reads them from the clicked row to pick the contract
                // and the close side.
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractid].Visible = false;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_bsflag].Visible = false;

                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractid].Tag = (Int32)enNTViewColType.NoShow;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_bsflag].Tag = (Int32)enNTViewColType.NoShow;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].Tag = (Int32)enNTViewColType.NoShow;

                // Programmatic sort mode stops a header click from sorting the grid by itself.
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_view_bsflag].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_qty].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_openprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_holdprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_closeprice].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_floatpl].SortMode = DataGridViewColumnSortMode.Programmatic;

                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_view_bsflag].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_qty].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_openprice].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_holdprice].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_closeprice].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgv_holdorder.Columns[MyKeys.HoldOrder_floatpl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                //列表选择器
                HSDataGridViewColumnSelector column_selector = new HSDataGridViewColumnSelector(this.dgv_holdorder);

                // Auto-generation is turned off after the columns exist, so later copies with the
                // same columns are bound without rebuilding plain columns over these settings.
                dgv_holdorder.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 设置表格数据
        /// </summary>
        /// <param name="data"></param>
        private void InitViewData(DataTable data)
        {
            try
            {
                //统计聚合委托
                this.GetHoldOrderTotal(data);

                // Copying the template and clearing its rows gives a fresh empty table with the
                // shared schema. The whole table then replaces the grid's data source instead of
                // rows being edited in place.
                DataTable viewTable = this.m_dtViewTable.Copy();
                viewTable.Rows.Clear();

                // Rows come from the aggregates, one per contract and side, and not from the raw
                // hold rows in data.
                if (this.m_dirHoldTotalOrder != null && this.m_dirHoldTotalOrder.Count > 0)
                {
                    foreach (String szKey in this.m_dirHoldTotalOrder.Keys)
                    {
                        HoldTotalInfo item = this.m_dirHoldTotalOrder[szKey];

                        DataRow row = viewTable.NewRow();

                        row[MyKeys.HoldOrder_contractid] = item.m_lContractId;
                        row[MyKeys.HoldOrder_closeprice] = item.m_dbClosePrice;
                        row[MyKeys.HoldOrder_floatpl] = item.m_dbTotalFloatPL;
                        row[MyKeys.HoldOrder_bsflag] = item.m_iBSType;
                        // A side code without a display name in GlobalInfo.dir_BSType is shown as
                        // the raw code.
                        if (GlobalInfo.dir_BSType.ContainsKey(item.m_iBSType))
                        {
                            row[MyKeys.HoldOrder_view_bsflag] = GlobalInfo.dir_BSType[item.m_iBSType];
                        }
                        else
                        {
                            row[MyKeys.HoldOrder_view_bsflag] = item.m_iBSType;
                        }

                        // A contract missing from the global list still gets a row, with its id
                        // shown in the name column.
                        ContractInfo contract = GlobalInfo.g_oContractList.GetLock(item.m_lContractId);
                        decimal dbTotalQty = item.m_dbTotalQty;

                        if (contract != null)
                        {
                            row[MyKeys.HoldOrder_contractname] = contract.m_szName;

                            // Average prices are the quantity-weighted sums divided by total
                            // quantity, shown with two decimals. For example, sums of 530 and 538
                            // over a quantity of 5 display as 106.00 and 107.60. A zero total
                            // shows the blank price marker instead of dividing.
                            if (dbTotalQty != 0)
                            {
                                row[MyKeys.HoldOrder_openprice] = (item.m_dbTotalOpenPrice / dbTotalQty).ToString("n2");
                                row[MyKeys.HoldOrder_holdprice] = (item.m_dbTotalHoldPrice / dbTotalQty).ToString("n2");
                            }
                            else
                            {
                                row[MyKeys.HoldOrder_openprice] = GlobalInfo.g_szPriceBlankFlag;
                                row[MyKeys.HoldOrder_holdprice] = GlobalInfo.g_szPriceBlankFlag;
                            }

                            // A known contract stores the quantity as a decimal and an unknown one
                            // as a string. The columns were added without a type, so the table
                            // holds both as text.
                            row[MyKeys.HoldOrder_qty] = dbTotalQty;
                        }
                        else
                        {
                            if (dbTotalQty != 0)
                            {
                                row[MyKeys.HoldOrder_openprice] = (item.m_dbTotalOpenPrice / dbTotalQty).ToString("n2");
                                row[MyKeys.HoldOrder_holdprice] = (item.m_dbTotalHoldPrice / dbTotalQty).ToString("n2");
                            }
                            else
                            {
                                row[MyKeys.HoldOrder_openprice] = GlobalInfo.g_szPriceBlankFlag;
                                row[MyKeys.HoldOrder_holdprice] = GlobalInfo.g_szPriceBlankFlag;
                            }
                            row[MyKeys.HoldOrder_contractname] = item.m_lContractId;
                            row[MyKeys.HoldOrder_qty] = dbTotalQty.ToString();
                        }

                        viewTable.Rows.Add(row);
                    }
                }

                this.dgv_holdorder.DataSource = viewTable;

                this.dgv_holdorder.Columns[MyKeys.HoldOrder_contractname].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                // Recomputes the quantity limit from the fresh aggregates for the contract and
                // side already selected.
                this.InitQty();

                this.dgv_holdorder.ClearSelection();
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 聚合持货分类
        /// </summary>
        /// <param name="data"></param>
        private void GetHoldOrderTotal(DataTable data)
        {
            try
            {
                // The quote list is taken once through CopyLock, and every row's quote is looked
                // up in that one list.
                QuoteArrayList quoteList = GlobalInfo.g_oQuoteList.CopyLock();

                // Results are built in a local dictionary and moved into m_dirHoldTotalOrder only
                // after every row is read. An exception part way through therefore leaves the
                // previous aggregates untouched.
                Dictionary<String, HoldTotalInfo> dirResult = new Dictionary<String, HoldTotalInfo>();

                // Rows are visited in descending contract id, then descending side code.
                DataRow[] dataRows = data.Select("1=1", string.Format("{0} desc, {1} desc", MyKeys.HoldOrder_contractid, MyKeys.HoldOrder_bsflag));
                foreach (DataRow row in dataRows)
                {
                    long lContractId = -1;
                    int iBSType = GlobalInfo.g_iOrder_Buy;

                    // A row whose contract id or side code does not parse is skipped. A quantity
                    // or price that does not parse counts as 0.
                    if (long.TryParse(row[MyKeys.HoldOrder_contractid].ToString(), out lContractId) && int.TryParse(row[MyKeys.HoldOrder_bsflag].ToString(), out iBSType))
                    {
                        decimal dbQty = 0;
                        decimal.TryParse(row[MyKeys.HoldOrder_qty].ToString(), out dbQty);

                        decimal dbOpenPrice = 0;
                        decimal.TryParse(row[MyKeys.HoldOrder_openprice].ToString(), out dbOpenPrice);

                        decimal dbHoldPrice = 0;
                        decimal.TryParse(row[MyKeys.HoldOrder_holdprice].ToString(), out dbHoldPrice);

                        // The aggregate key has the form "contractId|side", and InitQty builds the
                        // same format to look up the buy and sell totals.
                        String szKeyName = string.Format("{0}|{1}", lContractId, iBSType);

                        decimal dbLastPrice = 0;
                        decimal dbFloatPL = 0;

                        // Without a known contract or a quote, the row's last price and floating
                        // P/L stay 0, so the group's close price can end up 0.
                        ContractInfo contract = GlobalInfo.g_oContractList.GetLock(lContractId);
                        if (contract != null)
                        {
                            Quote quote = quoteList.GetLock(lContractId);
                            if (quote != null)
                            {
                                contract.QuoteInfo = quote;

                                // The last price is read the same way for both sides. Only the
                                // sign differs: +1 for the buy code and -1 for every other code.
                                int iBS = 1;
                                if (iBSType == GlobalInfo.g_iOrder_Buy)
                                {
                                    decimal.TryParse(contract.GetCurLastPrice_sz(), out dbLastPrice);
                                }
                                else
                                {
                                    decimal.TryParse(contract.GetCurLastPrice_sz(), out dbLastPrice);

                                    iBS = -1;
                                }

                                // Floating P/L per row is (last price − hold price) × quantity ×
                                // contract unit × sign. For example, last 105, hold 101, quantity
                                // 2 and unit 10 give 80 for a buy and −80 for any other side.
                                dbFloatPL = (dbLastPrice - dbHoldPrice) * dbQty * contract.m_iAgreeUnit * iBS;
                            }
                        }

                        // Quantities and P/L are added up, and prices are kept as price × quantity
                        // sums so that InitViewData can turn them into weighted averages. For
                        // example, buys of 2 at hold 101 and 3 at hold 112 give a hold sum of 538
                        // over a quantity of 5.
                        if (dirResult.ContainsKey(szKeyName))
                        {
                            dirResult[szKeyName].m_dbTotalQty = dirResult[szKeyName].m_dbTotalQty + dbQty;
                            dirResult[szKeyName].m_dbTotalOpenPrice = dirResult[szKeyName].m_dbTotalOpenPrice + (dbOpenPrice * dbQty);
                            dirResult[szKeyName].m_dbTotalHoldPrice = dirResult[szKeyName].m_dbTotalHoldPrice + (dbHoldPrice * dbQty);
                            dirResult[szKeyName].m_dbTotalFloatPL = dirResult[szKeyName].m_dbTotalFloatPL + dbFloatPL;
                            // The close price is overwritten rather than summed, so it ends as the
                            // last price read for the group's final row in the sorted order.
                            dirResult[szKeyName].m_dbClosePrice = dbLastPrice;
                        }
                        else
                        {
                            HoldTotalInfo info = new HoldTotalInfo();

                            info.m_lContractId = lContractId;
                            info.m_iBSType = iBSType;
                            info.m_dbTotalQty = info.m_dbTotalQty + dbQty;
                            info.m_dbTotalOpenPrice = info.m_dbTotalOpenPrice + (dbOpenPrice * dbQty);
                            info.m_dbTotalHoldPrice = info.m_dbTotalHoldPrice + (dbHoldPrice * dbQty);
                            info.m_dbTotalFloatPL = info.m_dbTotalFloatPL + dbFloatPL;
                            info.m_dbClosePrice = dbLastPrice;

                            dirResult.Add(szKeyName, info);
                        }
                    }
                }

                // The shared dictionary is cleared and refilled in place rather than replaced, so
                // InitQty and InitViewData keep reading the same instance.
                this.m_dirHoldTotalOrder.Clear();

                foreach (String szKey in dirResult.Keys)
                {
                    if (!this.m_dirHoldTotalOrder.ContainsKey(szKey))
                    {
                        this.m_dirHoldTotalOrder.Add(szKey, dirResult[szKey]);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 更新交易账户信息
        /// </summary>
        /// <param name="data"></param>
        private void UpdateFundsData(DataTable data)
        {
            try
            {
                // The funds reply can list many accounts, and only the first row whose number
                // matches tb_account is used.
                foreach (DataRow row in data.Rows)
                {
                    String szAccount = row[MyKeys.DealerFunds_number].ToString();
                    if (szAccount.Equals(this.tb_account.Text))
                    {
                        this.l_customer_value.Text = string.Format("{0}", row[MyKeys.DealerFunds_name].ToString());
                        // A value that does not convert to decimal throws and is logged. Labels
                        // already set keep their new text, and the rest keep the "--" that
                        // RefreshData put there.
                        this.l_currights_value.Text = Convert.ToDecimal(row[MyKeys.DealerFunds_actualbalance].ToString()).ToString("n2");
                        this.l_umg_value.Text = Convert.ToDecimal(row[MyKeys.DealerFunds_umg].ToString()).ToString("n2");
                        // "p2" shows the fraction as a percentage, so 0.6 appears as 60.00%.
                        this.l_risk_value.Text = Convert.ToDecimal(row[MyKeys.DealerFunds_risk].ToString()).ToString("p2");

                        decimal risk = Convert.ToDecimal(row[MyKeys.DealerFunds_risk].ToString());
                        decimal risk_1 = Convert.ToDecimal(row[MyKeys.DealerFunds_risk_step1].ToString());
                        decimal risk_2 = Convert.ToDecimal(row[MyKeys.DealerFunds_risk_step2].ToString());

                        // The panel colour comes from two thresholds: above step1 is lime, above
                        // step2 up to step1 is yellow, and anything else is red. With step1 0.8
                        // and step2 0.5, a risk of 0.9 is lime, 0.6 is yellow and 0.5 is red.
                        if (risk > risk_1)
                        {
                            this.p_risk.BackColor = Color.Lime;
                        }
                        else if (risk <= risk_1 && risk > risk_2)
                        {
                            this.p_risk.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.p_risk.BackColor = Color.Red;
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

        #region 消息

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                // The Annex is cast to HSMessageStruct and handed to MsgResponse through
                // BeginInvoke, so every control update happens on the form's UI thread and the
                // caller is not blocked.
                HSMessageStruct msg = e.Message.Annex as HSMessageStruct;
                GlobalInfo.Del_MessageResponse del = new GlobalInfo.Del_MessageResponse(MsgResponse);

                // Before the handle exists the message is dropped, because BeginInvoke needs a
                // window handle.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(del, msg);
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 响应消息
        /// </summary>
        /// <param name="msg"></param>
        public void MsgResponse(HSMessageStruct msg)
        {
            try
            {
                // Dispatches on message id. Quote and depth posts feed the price cards, and the
                // three request replies answer what RefreshData and b_fource_close_Click sent.
                switch (msg.MsgId)
                {
                    //获取行情
                    case (Int32)MyCommand.DataPacket_Type_Quote:
                        if (msg.MsgType == enHSMessageType.Post)
                        {
                            // Quote posts are passed on only for the selected contract and only
                            // while m_bIsAcceptQuote is set. Each card receives the result of its
                            // own Copy call.
                            Quote result = msg.Content as Quote;
                            //解析行情
                            if (this.m_bIsAcceptQuote && result != null && this.m_SelContract != null && this.m_SelContract.m_lId == result.id)
                            {
                                this.ccc_order_sell.UpdateQuotePrice(result.Copy());
                                this.ccc_order_buy.UpdateQuotePrice(result.Copy());
                            }
                        }
                        break;
                    //获取PV行情
                    case (Int32)MyCommand.DataPacket_Type_QuotePV:
                        if (msg.MsgType == enHSMessageType.Post)
                        {
                            QuotePV result = msg.Content as QuotePV;
                            // Depth posts are matched by ctid rather than id, under the same gate.
                            if (this.m_bIsAcceptQuote && result != null && this.m_SelContract != null && this.m_SelContract.m_lId == result.ctid)
                            {
                                this.ccc_order_sell.UpdateQuotePVPrice(result.Copy());
                                this.ccc_order_buy.UpdateQuotePVPrice(result.Copy());
                            }
                        }
                        break;
                    //获取持货信息
                    case (Int32)MyCommand.DataPacket_Type_GetHoldOrder:
                        if (msg.MsgType == enHSMessageType.Response)
                        {
                            DataTable data = msg.Content as DataTable;
                            // An empty or missing hold table leaves the grid and the aggregates as
                            // RefreshData cleared them.
                            if (data != null && data.Rows.Count > 0)
                            {
                                this.InitViewData(data);
                            }
                        }
                        break;
                    //刷新结算统计
                    case (Int32)MyCommand.DataPacket_Type_GetSumJSTJ:
                        // The groups that RefreshData disabled are re-enabled on any reply to the
                        // funds request, successful or not, before its content is examined.
                        this.b_refresh.Enabled = true;
                        this.gb_order_sell.Enabled = true;
                        this.gb_holdorder.Enabled = true;
                        this.gb_order.Enabled = true;
                        if (msg.MsgType == enHSMessageType.Response)
                        {
                            Dictionary<String, object> dataPacket = msg.Content as Dictionary<String, object>;
                            // The funds table sits under the monitor key of the response
                            // dictionary.
                            if (dataPacket.ContainsKey(MyKeys.DataPacket_body_monitor))
                            {
                                this.UpdateFundsData(dataPacket[MyKeys.DataPacket_body_monitor] as DataTable);
                            }
                        }
                        break;
                    //强平操作
                    case (Int32)MyCommand.DataPacket_Type_PostFourceCloseOrder:
                        // A force-close reply of either kind triggers a refresh first, so the
                        // funds and hold requests are sent before the result is shown.
                        this.RefreshData();
                        // Any message type other than Response counts as a failure. A reason is
                        // added only when the content is an ErrMsg.
                        if (msg.MsgType == enHSMessageType.Response)
                        {
                            MessageBox.Show(this, "强平成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            String szErr = "强平失败!\r\n\r\n";
                            ErrMsg error = msg.Content as ErrMsg;
                            if (error != null)
                            {
                                szErr += String.Format("原因：{0}", error.FormatErrMessage);
                            }
                            MessageBox.Show(this, szErr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        #endregion

        #region 界面样式

        public void SetLanguage()
        {
        }

        /// <summary>
        /// 设置窗口样式
        /// </summary>
        public void SetFormStyle()
        {
            // Turns on double buffering for the form and, by reflection on the non-public
            // DoubleBuffered property, for the grid, which is rebound whole on each refresh.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.dgv_holdorder.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.dgv_holdorder, true, null);

            this.Icon = Program.g_Picture.GetIcon("fico_holdtotalorder");
            // Skin colours and the font from GlobalInfo override the colours the designer set on
            // the grid.
            SetGridViewStytle();
        }

        /// <summary>
        /// 设置表视图格式
        /// </summary>
        private void SetGridViewStytle()
        {
            this.dgv_holdorder.BackgroundColor = GlobalInfo.g_cDataGridViewSkin.m_cBackgroundColor;
            this.dgv_holdorder.AlternatingRowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cAlternatingRowsBackColor;
            this.dgv_holdorder.GridColor = GlobalInfo.g_cDataGridViewSkin.m_cGridColor;
            this.dgv_holdorder.RowsDefaultCellStyle.BackColor = GlobalInfo.g_cDataGridViewSkin.m_cRowsDefaultBackColor;
            this.dgv_holdorder.RowsDefaultCellStyle.SelectionBackColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsBackColor;
            this.dgv_holdorder.RowsDefaultCellStyle.SelectionForeColor = GlobalInfo.g_cDataGridViewSkin.m_cSelectionRowsForeColor;
            this.dgv_holdorder.RowsDefaultCellStyle.Font = GlobalInfo.g_oAccountLocalSystemInfo.m_fGridViewDefaultCellFont;

            // Header height resizing is turned off here, replacing the designer's AutoSize mode.
            this.dgv_holdorder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_holdorder.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgv_holdorder.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dgv_holdorder.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            try
            {
                // With no account nothing is sent and the controls stay enabled.
                if (this.tb_account.Text.Length <= 0)
                {
                    return;
                }

                // These groups stay disabled until MsgResponse receives a reply to the funds
                // request.
                this.b_refresh.Enabled = false;
                this.gb_order_sell.Enabled = false;
                this.gb_holdorder.Enabled = false;
                this.gb_order.Enabled = false;

                HSMessageStruct sendMsg = new HSMessageStruct();
                // First request asks for the funds summary: page 0 with up to 100 rows, an empty
                // member number, risk flag 1 and risk value -1, sorted by risk in ascending order.
                // UpdateFundsData later picks this account's row from the reply.
                sendMsg.Sign = String.Format(GlobalInfo.g_MsgFormat, (Int32)MyCommand.DataPacket_Type_GetSumJSTJ, (Int32)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                sendMsg.Sender = this.m_szIdentity;
                sendMsg.Receiver = Program.g_BizComm.ServiceIdentity;
                Dictionary<String, object> content = new Dictionary<String, object>();
                content.Add(MyKeys.View_pagecount, 100);
                content.Add(MyKeys.View_page, 0);

                content.Add(MyKeys.DealerFunds_req_membernumber, "");
                content.Add(MyKeys.DealerFunds_req_riskflag, 1);
                content.Add(MyKeys.DealerFunds_req_riskvalue, -1);

                content.Add(MyKeys.DealerFunds_req_sfield, (Int32)enFundsSortField.Risk);
                content.Add(MyKeys.DealerFunds_req_sdirection, (Int32)enSortType.Asc);
                sendMsg.Content = content;
                this.m_oMessageClient.Notify(sendMsg.Receiver, sendMsg.oMessageDocument);
                
                // Second request asks for the hold orders of this account only. The reply is the
                // table that InitViewData aggregates.
                sendMsg = new HSMessageStruct();
                sendMsg.Sign = String.Format(GlobalInfo.g_MsgFormat, (Int32)MyCommand.DataPacket_Type_GetHoldOrder, (Int32)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
                sendMsg.Sender = this.m_szIdentity;
                sendMsg.Receiver = Program.g_BizComm.ServiceIdentity;
                Dictionary<String, object> dataPacket = new Dictionary<String, object>();
                dataPacket.Add(MyKeys.DealerFunds_req_account, this.tb_account.Text);

                sendMsg.Content = dataPacket;
                this.m_oMessageClient.Notify(sendMsg.Receiver, sendMsg.oMessageDocument);

                // The labels show "--" until the funds reply fills them.
                this.l_customer_value.Text = "--";
                this.l_currights_value.Text = "--";
                this.l_umg_value.Text = "--";
                this.l_risk_value.Text = "--";

                // The grid gets an empty copy of the template and the aggregates are cleared, so
                // rows from the previous load are gone even when the hold reply brings no rows.
                this.dgv_holdorder.DataSource = this.m_dtViewTable.Copy();

                this.m_dirHoldTotalOrder.Clear();
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        #endregion

        #region 事件处理

        private void b_refresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// 表格绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_holdorder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells, with index -1, are skipped.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (this.dgv_holdorder.Columns[e.ColumnIndex].Name.Equals(MyKeys.HoldOrder_floatpl))
                    {
                        decimal dbValue = 0;
                        // Colours the floating P/L in both the normal and the selected state:
                        // negative is green, positive is red and zero is black. For example, "-80"
                        // paints green, and text that does not parse keeps the default colour.
                        if (decimal.TryParse(this.dgv_holdorder.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out dbValue))
                        {
                            if (dbValue < 0)
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Green;
                                e.CellStyle.SelectionForeColor = System.Drawing.Color.Green;
                            }
                            else if (dbValue > 0)
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Red;
                                e.CellStyle.SelectionForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Black;
                                e.CellStyle.SelectionForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        #endregion

        #endregion

        #region 强平操作

        private void cb_contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1, meaning no item, is ignored.
                if (this.cb_contract.SelectedIndex >= 0)
                {
                    if (this.cb_contract.SelectedIndex != this.m_iContractSelIndex)
                    {
                        // Quote forwarding is paused while the cards and price are set up for the
                        // new contract, and it resumes at the end.
                        this.m_bIsAcceptQuote = false;

                        // The item is the KeyValuePair bound in InitContract, and its key is the
                        // contract id.
                        KeyValuePair<Int64, String> data = (KeyValuePair<Int64, String>)this.cb_contract.SelectedItem;
                        this.m_SelContract = GlobalInfo.g_oContractList.GetLock(data.Key);

                        // The current quote and depth from the global lists are attached to the
                        // contract so the cards and the default price start from them. Either one
                        // may be null.
                        this.m_SelContract.QuoteInfo = GlobalInfo.g_oQuoteList.GetLock(this.m_SelContract.m_lId);
                        this.m_SelContract.QuotePVInfo = GlobalInfo.g_oQuotePVList.GetLock(this.m_SelContract.m_lId);

                        // Both cards load the same contract. Which price side each shows is fixed
                        // by its designer flags.
                        this.ccc_order_sell.InitContractInfo(this.m_SelContract);
                        this.ccc_order_buy.InitContractInfo(this.m_SelContract);

                        // The index is remembered before the remaining steps, so if a later step
                        // fails, selecting the same item again does not retry it.
                        this.m_iContractSelIndex = this.cb_contract.SelectedIndex;

                        // FormatPriceControl resets the price to 0 and sets its scale, so it must
                        // run before the default price is written below.
                        this.InitQty();
                        this.FormatPriceControl();

                        // The default price is the last price. Closing a buy sells, so it takes
                        // the first buy level's price when there is one. Closing a sell takes the
                        // first sell level's price.
                        // A contract with no quote or depth yet keeps the price at 0.
                        decimal result = this.m_SelContract.QuoteInfo == null ? 0 : this.m_SelContract.QuoteInfo.n;
                        if (rb_close_buy.Checked)
                        {
                            if (this.m_SelContract.QuotePVInfo != null && this.m_SelContract.QuotePVInfo.b != null && this.m_SelContract.QuotePVInfo.b.Count > 0)
                            {
                                result = this.m_SelContract.QuotePVInfo.b[0].p;
                            }
                        }
                        else
                        {
                            if (this.m_SelContract.QuotePVInfo != null && this.m_SelContract.QuotePVInfo.s != null && this.m_SelContract.QuotePVInfo.s.Count > 0)
                            {
                                result = this.m_SelContract.QuotePVInfo.s[0].p;
                            }
                        }
                        this.nud_price.Value = result;

                        // Quote posts for this contract reach the cards again from here on.
                        this.m_bIsAcceptQuote = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatPriceControl()
        {
            // Does nothing when no contract is selected.
            if (this.m_SelContract != null)
            {
                // Decimal places follow the contract scale, and the arrow step comes from
                // GetFactor_Narrow.
                this.nud_price.DecimalPlaces = this.m_SelContract.m_iScale;
                this.nud_price.Increment = this.m_SelContract.GetFactor_Narrow();
                // Three all-ones words with scale 0 make the largest decimal value, so the price
                // has no practical upper bound. The lower bound is 0.
                this.nud_price.Maximum = new decimal(-1, -1, -1, false, 0);

                this.nud_price.Minimum = 0;
                // Resets the value to 0, and callers then write the default price.
                this.nud_price.Value = 0;
            }
        }

        private void dgv_holdorder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks on header cells are ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    long lContractId = -1;
                    // Reads the hidden id and side columns of the clicked row. A value that does
                    // not parse leaves -1.
                    long.TryParse(this.dgv_holdorder[MyKeys.HoldOrder_contractid, e.RowIndex].Value.ToString(), out lContractId);

                    int iBSType = -1;
                    int.TryParse(this.dgv_holdorder[MyKeys.HoldOrder_bsflag, e.RowIndex].Value.ToString(), out iBSType);

                    // Setting SelectedValue runs cb_contract_SelectedIndexChanged only when the
                    // index actually changes.
                    this.cb_contract.SelectedValue = lContractId;
                    // The buy code checks close-buy, and any other code checks close-sell. Either
                    // change flips rb_close_buy, which runs rb_close_buy_CheckedChanged and resets
                    // the price.
                    if (iBSType == GlobalInfo.g_iOrder_Buy)
                    {
                        this.rb_close_buy.Checked = true;
                    }
                    else
                    {
                        this.rb_close_sell.Checked = true;
                    }
                    // The quantity limit is recomputed here for the clicked contract and side, also
                    // when neither the contract nor the side changed.
                    this.InitQty();
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        /// <summary>
        ///设置强平数量
        /// </summary>
        private void InitQty()
        {
            try
            {
                // Without a contract the quantity control is left as it is.
                if (this.m_SelContract != null)
                {
                    // Zeroing the range first clamps Value to 0, so the new bounds and value set
                    // below never clash with the old ones.
                    this.nud_qty.Minimum = 0;
                    this.nud_qty.Maximum = 0;
                    this.nud_qty.Increment = 0;

                    decimal dbMin = 0m;
                    decimal dbMax = 0m;
                    decimal dbStep = this.m_SelContract.m_dbStepUnit;

                    decimal dbHoldQtyBuy = 0;
                    decimal dbHoldQtySell = 0;

                    // Uses the same "contractId|side" keys as GetHoldOrderTotal, with g_iOrder_Buy
                    // for the buy key and the Sell enum value for the sell key. A side with no
                    // aggregate counts as 0.
                    String szKeyNameBuy = String.Format("{0}|{1}", this.m_SelContract.m_lId, GlobalInfo.g_iOrder_Buy);
                    String szKeyNameSell = String.Format("{0}|{1}", this.m_SelContract.m_lId, (Int32)enBuyOrSellType.Sell);
                    if (this.m_dirHoldTotalOrder.ContainsKey(szKeyNameBuy))
                    {
                        dbHoldQtyBuy = this.m_dirHoldTotalOrder[szKeyNameBuy].m_dbTotalQty;
                    }
                    if (this.m_dirHoldTotalOrder.ContainsKey(szKeyNameSell))
                    {
                        dbHoldQtySell = this.m_dirHoldTotalOrder[szKeyNameSell].m_dbTotalQty;
                    }

                    // Max follows the close mode. Closing both sides gives the smaller total when
                    // both are positive and 0 otherwise, close-buy gives the buy total, and any
                    // other mode gives the sell total. For example, buy 5 and sell 3 give 3 for
                    // both, 5 for close-buy and 3 for close-sell.
                    if (rb_close_all.Checked)
                    {
                        if (dbHoldQtyBuy > 0 && dbHoldQtySell > 0)
                        {
                            dbMax = Math.Min(dbHoldQtyBuy, dbHoldQtySell);
                        }
                    }
                    else if (this.rb_close_buy.Checked)
                    {
                        dbMax = dbHoldQtyBuy;
                    }
                    else
                    {
                        dbMax = dbHoldQtySell;
                    }

                    this.nud_qty.Minimum = dbMin;
                    this.nud_qty.Maximum = dbMax;
                    // The arrow step is the contract's step unit.
                    this.nud_qty.Increment = dbStep;
                    // The quantity defaults to the full limit, so an unedited request asks for the
                    // whole aggregated quantity of that side.
                    this.nud_qty.Value = dbMax;
                    this.nud_qty.DecimalPlaces = this.m_SelContract.QtyDecimalPlaces();
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void ccc_order_sell_SubmitOrderEvent(OrderSubmitInfo e)
        {
            try
            {
                //当前价
                if (e.m_dbSumitPrice > 0)
                {
                    // A positive price picked on the sell card replaces the entered price, and 0
                    // or less is ignored.
                    this.nud_price.Value = e.m_dbSumitPrice;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void ccc_order_buy_SubmitOrderEvent(OrderSubmitInfo e)
        {
            try
            {
                //当前价
                if (e.m_dbSumitPrice > 0)
                {
                    // A positive price from the buy card is taken the same way.
                    this.nud_price.Value = e.m_dbSumitPrice;
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void b_lastprice_Click(object sender, EventArgs e)
        {
            try
            {
                //当前价
                Quote quote = GlobalInfo.g_oQuoteList.GetLock(this.m_SelContract.m_lId);
                // Fills in the latest quote's n. With no contract or no quote this throws, and the
                // exception is logged while the price stays unchanged.
                this.nud_price.Value = quote.n;
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        #endregion

        private void b_fource_close_Click(object sender, EventArgs e)
        {
            // Both checks only warn. The OK/Cancel choice is not read, and nothing is sent.
            if (this.nud_qty.Value <= 0)
            {
                MessageBox.Show(this, "请输入强平数量!", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }
            if (this.nud_price.Value <= 0)
            {
                MessageBox.Show(this, "请输入强平委托价格!", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }

            // The request carries the account, contract id, close type, quantity and price, and
            // its reply is handled in MsgResponse.
            HSMessageStruct sendMsg = new HSMessageStruct();
            sendMsg.Sign = String.Format(GlobalInfo.g_MsgFormat, (Int32)MyCommand.DataPacket_Type_PostFourceCloseOrder, (Int32)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity);
            sendMsg.Sender = this.m_szIdentity;
            sendMsg.Receiver = Program.g_BizComm.ServiceIdentity;
            Dictionary<String, object> dataPacket = new Dictionary<String, object>();
            dataPacket.Add(MyKeys.DealerFunds_req_account, this.tb_account.Text);

            // The contract is taken from the combo box item, not from m_SelContract.
            KeyValuePair<Int64, String> contract = (KeyValuePair<Int64, String>)this.cb_contract.SelectedItem;

            dataPacket.Add(MyKeys.DealerFunds_req_contractid, contract.Key);

            // Closing buys sends the Sell type and closing sells sends Buy, because a position is
            // closed from the opposite side. BuyAndSell is sent only when neither of these radios
            // is checked, which leaves the hidden both-sides option.
            if (rb_close_buy.Checked)
            {
                dataPacket.Add(MyKeys.DealerFunds_req_fourceclose_type, (Int32)enBuyOrSellType.Sell);
            }
            else if (rb_close_sell.Checked)
            {
                dataPacket.Add(MyKeys.DealerFunds_req_fourceclose_type, (Int32)enBuyOrSellType.Buy);
            }
            else
            {
                dataPacket.Add(MyKeys.DealerFunds_req_fourceclose_type, (Int32)enBuyOrSellType.BuyAndSell);
            }

            // Rounds away from zero to each control's decimal places, so 2.345 with 2 places
            // becomes 2.35. A value set in code with more digits is therefore sent as it is
            // displayed.
            dataPacket.Add(MyKeys.DealerFunds_req_qty, Math.Round(this.nud_qty.Value, this.nud_qty.DecimalPlaces, MidpointRounding.AwayFromZero));
            dataPacket.Add(MyKeys.DealerFunds_orderprice, Math.Round(this.nud_price.Value, this.nud_price.DecimalPlaces, MidpointRounding.AwayFromZero));

            sendMsg.Content = dataPacket;
            // Nothing is disabled here, so a second click sends another request.
            this.m_oMessageClient.Notify(sendMsg.Receiver, sendMsg.oMessageDocument);
        }

        /// <summary>
        /// 平买平卖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_close_buy_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when close-buy is checked or unchecked, so it also handles switching to
            // close-sell. Before any contract is selected it does nothing.
            if (this.m_SelContract == null)
            {
                return;
            }
            // The quantity limit follows the side, as the price below does.
            this.InitQty();
            // Applies the same price rule as cb_contract_SelectedIndexChanged but skips
            // FormatPriceControl, so the control keeps the contract's scale and bounds.
            decimal result = this.m_SelContract.QuoteInfo == null ? 0 : this.m_SelContract.QuoteInfo.n;
            if (rb_close_buy.Checked)
            {
                if (this.m_SelContract.QuotePVInfo != null && this.m_SelContract.QuotePVInfo.b != null && this.m_SelContract.QuotePVInfo.b.Count > 0)
                {
                    result = this.m_SelContract.QuotePVInfo.b[0].p;
                }
            }
            else
            {
                if (this.m_SelContract.QuotePVInfo != null && this.m_SelContract.QuotePVInfo.s != null && this.m_SelContract.QuotePVInfo.s.Count > 0)
                {
                    result = this.m_SelContract.QuotePVInfo.s[0].p;
                }
            }
            // A price typed by hand is replaced whenever the side changes.
            this.nud_price.Value = result;
        }

    }
}
