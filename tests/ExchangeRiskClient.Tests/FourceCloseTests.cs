using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarriRel.Tests;
using GarriRel.library;
using GarriRel.message;
using Xunit;

namespace ExchangeRiskClient.Tests
{
    /// <summary>
    /// Issue 8: the force-close dialog, opened from the main window's menu 风控 > 强平交易会员, against the stand-in server.
    /// </summary>
    public class FourceCloseTests
    {
        /// <summary>
        /// dealer01 is the member whose funds and positions the tests read; Silver is contract id
        /// 1, as sent in requests and as compared with the grid's contract cells.
        /// </summary>
        private const string Account = "dealer01";
        private const long Silver = 1;

        #region helpers

        /// <summary>
        /// Signs in as risk staff, opens the dialog from the menu (modal, empty account) and runs the test inside the
        /// dialog's own loop from a timer; the dialog is closed afterwards.
        /// </summary>
        private static void WithDialog(Action<TradeMemberFourceCLose_Form> test)
        {
            // The menu click runs the modal dialog, so the body runs from Modal's timer inside
            // that dialog's loop. If the body throws, Modal closes the dialog and rethrows the
            // exception here.
            Exchange.WithMainWindow("admin", main => Window.Modal<TradeMemberFourceCLose_Form>(() => Window.Menu(main, "tsmi_fourceclose"), dialog =>
            {
                test(dialog);
                // Closing ends the modal loop, which lets the menu click return and Modal finish;
                // otherwise the dialog would stay open until Modal's 20 s limit.
                dialog.Close();
            }));
        }

        /// <summary>Types the account, presses 刷新 and waits for both replies (funds unlock the dialog, positions fill the grid).</summary>
        private static void Refresh(TradeMemberFourceCLose_Form form, string account)
        {
            Window.Get<TextBox>(form, "tb_account").Text = account;
            Window.Click(form, "b_refresh");
            // Both conditions are needed because funds and positions come back as separate
            // replies. An account with no positions would never satisfy the row count, so the
            // assertion would fail.
            Assert.True(Ui.WaitUntil(() => Window.Get<Button>(form, "b_refresh").Enabled && Grid(form).Rows.Count > 0));
        }

        private static DataGridView Grid(Form form)
        {
            return Window.Get<DataGridView>(form, "dgv_holdorder");
        }

        /// <summary>The grid's quantity for one contract and side; 0 when it has no such row.</summary>
        private static decimal GridQty(Form form, long ctid, int bsflag)
        {
            // The ids are compared as strings, so the type the grid stores in the cell does not
            // matter. SingleOrDefault gives 0 when there is no row, and throws if two rows share a
            // contract and side.
            return Grid(form).Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells[MyKeys.HoldOrder_contractid].Value.ToString() == ctid.ToString()
                    && r.Cells[MyKeys.HoldOrder_bsflag].Value.ToString() == bsflag.ToString())
                .Select(r => decimal.Parse(r.Cells[MyKeys.HoldOrder_qty].Value.ToString())).SingleOrDefault();
        }

        /// <summary>The account's positions as the server holds them (11007).</summary>
        private static DataTable Positions(string account)
        {
            // The request goes straight to BizComm on the bus, not through the dialog, so it reads
            // the server's current holdings.
            HSMessageStruct reply = Exchange.Request((int)MessageID.ID_HoldOrder_Get, new Dictionary<string, object> { { MyKeys.DealerFunds_req_account, account } });
            Assert.Equal(enHSMessageType.Response, reply.MsgType);
            return (DataTable)reply.Content;
        }

        private static decimal HeldQty(string account, long ctid, int bsflag)
        {
            // The server may return several rows for one contract and side; for example, rows of
            // 100 and 102 for contract 1, side 1 sum to 202, which the grid should show as a
            // single row.
            return Positions(account).Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt64(r["ctid"]) == ctid && Convert.ToInt32(r["bsflag"]) == bsflag).Sum(r => (decimal)r["qty"]);
        }

        /// <summary>
        /// The request bypasses the dialog. With type 2, the over-quantity test expects the side-1
        /// quantity to drop by the closed amount.
        /// </summary>
        private static HSMessageStruct ForceClose(string account, long ctid, int type, decimal qty, decimal price)
        {
            return Exchange.Request((int)MessageID.ID_FourceClose_commit, new Dictionary<string, object>
            {
                { MyKeys.DealerFunds_req_account, account }, { MyKeys.DealerFunds_req_contractid, ctid },
                { MyKeys.DealerFunds_req_fourceclose_type, type }, { MyKeys.DealerFunds_req_qty, qty }, { MyKeys.DealerFunds_orderprice, price }
            });
        }

        /// <summary>Paints the card, then clicks it at the middle of the given height, as the mouse would.</summary>
        private static void ClickCard(ChartContractCard card, int y)
        {
            card.Refresh();
            // The click lands at the card's horizontal middle and at height y, which picks the
            // price row under that point.
            Ui.Call(card, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, card.Width / 2, y, 0));
        }

        #endregion

        [Fact]
        public void RefreshShowsTheFundsAndOneRowPerContractAndSideWithWeightedAverages()
        {
            WithDialog(form =>
            {
                Refresh(form, Account);

                // Funds are requested by member number, and the table sits under the monitor key
                // of the reply's dictionary. Row 0 is taken to be dealer01.
                var funds = (DataTable)((Dictionary<string, object>)Exchange.Request((int)MessageID.ID_TradeMemberFunds_Get,
                    new Dictionary<string, object> { { MyKeys.DealerFunds_req_membernumber, Account } }).Content)[MyKeys.DataPacket_body_monitor];
                DataRow member = funds.Rows[0];
                Assert.Equal(member["cname"].ToString(), Window.Get<Label>(form, "l_customer_value").Text);
                Assert.Equal(((decimal)member["albe"]).ToString("n2"), Window.Get<Label>(form, "l_currights_value").Text);
                Assert.Equal(((decimal)member["umg"]).ToString("n2"), Window.Get<Label>(form, "l_umg_value").Text);
                Assert.Equal(((decimal)member["risk"]).ToString("p2"), Window.Get<Label>(form, "l_risk_value").Text);
                // The seed must leave dealer01 above its first risk step; if it did not, this
                // assertion would fail before the panel's colour is checked.
                Assert.True((decimal)member["risk"] > (decimal)member["rksp1"]);
                Assert.Equal(Color.Lime, Window.Get<Panel>(form, "p_risk").BackColor);

                // Expected rows group by "ctid|bsflag", sum qty and take quantity-weighted prices;
                // for example, 10 at 5000 and 30 at 5100 give (50000 + 153000) / 40 = 5075.00 in
                // n2.
                var expected = Positions(Account).Rows.Cast<DataRow>()
                    .GroupBy(r => r["ctid"] + "|" + r["bsflag"])
                    .Select(g =>
                    {
                        decimal qty = g.Sum(r => (decimal)r["qty"]);
                        return string.Join(";", g.Key, qty,
                            (g.Sum(r => (decimal)r["opprice"] * (decimal)r["qty"]) / qty).ToString("n2"),
                            (g.Sum(r => (decimal)r["hdprice"] * (decimal)r["qty"]) / qty).ToString("n2"));
                    }).OrderBy(x => x).ToList();
                // Grid rows are built into the same "key;qty;open;hold" strings and sorted the
                // same way, so the cells must already hold n2-formatted prices.
                var shown = Grid(form).Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(";", r.Cells[MyKeys.HoldOrder_contractid].Value + "|" + r.Cells[MyKeys.HoldOrder_bsflag].Value,
                        r.Cells[MyKeys.HoldOrder_qty].Value, r.Cells[MyKeys.HoldOrder_openprice].Value, r.Cells[MyKeys.HoldOrder_holdprice].Value))
                    .OrderBy(x => x).ToList();
                // The seed gives dealer01 positions on four contract and side pairs.
                Assert.Equal(4, expected.Count);
                Assert.Equal(expected, shown);
            });
        }

        [Fact]
        public void ForceClosingPartOfAPositionLeavesTheRestAndShowsSuccess()
        {
            WithDialog(form =>
            {
                // Collection starts before the click, because the success box opens inside the
                // click's own handling.
                var boxes = Window.CloseMessageBoxes();
                Refresh(form, Account);
                decimal held = HeldQty(Account, Silver, 1);
                var qty = Window.Get<NumericUpDown>(form, "nud_qty");
                Assert.Equal(Silver, Window.Get<ComboBox>(form, "cb_contract").SelectedValue);
                Assert.True(Window.Get<RadioButton>(form, "rb_close_buy").Checked);
                // After Refresh, the dialog selects contract 1 and the buy side, and caps the
                // quantity at what the server holds there.
                Assert.Equal(held, qty.Maximum);

                // Switching the side by hand moves the limit to that side's holdings and back.
                Window.Get<RadioButton>(form, "rb_close_sell").Checked = true;
                Assert.Equal(HeldQty(Account, Silver, 2), qty.Maximum);
                Window.Get<RadioButton>(form, "rb_close_buy").Checked = true;
                Assert.Equal(held, qty.Maximum);

                // 10 must not exceed held, since NumericUpDown rejects a value above Maximum with
                // ArgumentOutOfRangeException.
                qty.Value = 10;
                Window.Click(form, "b_fource_close");

                Assert.True(Ui.WaitUntil(() => boxes.Count > 0));
                Assert.Contains("强平成功!", boxes[0]);
                // The grid is reloaded after a success; a single row shows the summed quantity
                // less the 10 closed.
                Assert.True(Ui.WaitUntil(() => GridQty(form, Silver, 1) == held - 10));
                Assert.Equal(held - 10, HeldQty(Account, Silver, 1));
            });
        }

        [Fact]
        public void ForceClosingNothingAsksForAQuantityAndSendsNothing()
        {
            WithDialog(form =>
            {
                var boxes = Window.CloseMessageBoxes();
                Refresh(form, Account);
                DataTable before = Positions(Account);

                // A zero quantity must be refused by the dialog itself, before any request is
                // sent.
                Window.Get<NumericUpDown>(form, "nud_qty").Value = 0;
                Window.Click(form, "b_fource_close");
                // Waiting lets any extra box or reply arrive, so that Assert.Single would catch
                // it.
                Ui.Pump(500);

                Assert.Single(boxes);
                Assert.Contains("请输入强平数量!", boxes[0]);
                Assert.True(Window.Get<Button>(form, "b_refresh").Enabled);
                DataTable after = Positions(Account);
                // The hdno:qty pairs before and after are compared in order; any change would mean
                // a close reached the server.
                Assert.Equal(before.Rows.Cast<DataRow>().Select(r => r["hdno"] + ":" + r["qty"]),
                    after.Rows.Cast<DataRow>().Select(r => r["hdno"] + ":" + r["qty"]));
            });
        }

        [Fact]
        public void ForceClosingMoreThanTheServerHoldsShowsTheServersReason()
        {
            WithDialog(form =>
            {
                var boxes = Window.CloseMessageBoxes();
                Refresh(form, Account);
                var qty = Window.Get<NumericUpDown>(form, "nud_qty");
                decimal shown = qty.Maximum;
                // This outside close of 10 lowers the server's holdings below the dialog's stale
                // maximum, so the click below asks for more than is held.
                Assert.Equal(enHSMessageType.Response, ForceClose(Account, Silver, 2, 10, 5200).MsgType);

                qty.Value = shown;
                Window.Click(form, "b_fource_close");

                Assert.True(Ui.WaitUntil(() => boxes.Count > 0));
                // The same oversized request is sent directly to obtain the server's error text,
                // which the box must quote after "原因：". It is refused again, so the holdings stay
                // unchanged.
                HSMessageStruct refused = ForceClose(Account, Silver, 2, shown, 5200);
                Assert.Equal(enHSMessageType.Error, refused.MsgType);
                Assert.Contains("强平失败!", boxes[0]);
                Assert.Contains("原因：" + ((ErrMsg)refused.Content).FormatErrMessage, boxes[0]);
                // After the failure, the dialog reloads and shows the server's reduced quantity,
                // shown - 10.
                Assert.True(Ui.WaitUntil(() => GridQty(form, Silver, 1) == shown - 10));
            });
        }

        [Fact]
        public void QuotePushesReachTheCardsAndAClickedPriceBecomesTheOrderPrice()
        {
            WithDialog(form =>
            {
                Refresh(form, Account);
                var buy = Window.Get<ChartContractCard>(form, "ccc_order_buy");
                var sell = Window.Get<ChartContractCard>(form, "ccc_order_sell");
                var price = Window.Get<NumericUpDown>(form, "nud_price");
                // Another member's force close moves the last price on the server; the next push carries the new depth.
                Assert.Equal(enHSMessageType.Response, ForceClose("dealer02", Silver, 2, 1, 5300).MsgType);
                QuotePV depth = null;
                // The wait ends only once the stored depth sits around the new price: best buy
                // between 5200 and 5300, and best sell above 5300.
                Assert.True(Ui.WaitUntil(() => (depth = GlobalInfo.g_oQuotePVList.GetLock(Silver)).b[0].p < 5300 && depth.s[0].p > 5300 && depth.b[0].p > 5200));

                // Rows are 22 high under the contract name: the buy card lists 买1 first, the sell card 卖5 to 卖1.
                Assert.True(Ui.WaitUntil(() => { ClickCard(buy, 33); return price.Value == depth.b[0].p; }));
                // On the sell card, the rows under the name are 卖5 through 卖1, so 卖1 spans 110–132
                // and 22 × 5 + 11 = 121 is its middle.
                Assert.True(Ui.WaitUntil(() => { ClickCard(sell, 22 * 5 + 11); return price.Value == depth.s[0].p; }));
            });
        }

        [Fact]
        public void AContractWithNoQuoteYetStillTakesTheNextPush()
        {
            WithDialog(form =>
            {
                Refresh(form, Account);
                var buy = Window.Get<ChartContractCard>(form, "ccc_order_buy");
                var price = Window.Get<NumericUpDown>(form, "nud_price");
                // Copper is chosen while the client holds no quote or depth yet, as before the first quote arrives.
                GlobalInfo.g_oQuoteList = new QuoteArrayList();
                GlobalInfo.g_oQuotePVList = new QuotePVArrayList();
                // 2L, not 2, because the items' values are compared with Equals, and a boxed int
                // does not equal a boxed long.
                Window.Get<ComboBox>(form, "cb_contract").SelectedValue = 2L;
                // Without a quote for copper, the price box keeps 0.
                Assert.Equal(0, price.Value);

                QuotePV depth = null;
                // GetLock(2) stays null until a push for contract 2 fills the new list; the test
                // expects the dialog to use that push even though the contract was chosen before
                // it arrived.
                Assert.True(Ui.WaitUntil(() => (depth = GlobalInfo.g_oQuotePVList.GetLock(2)) != null));
                Assert.True(Ui.WaitUntil(() => { ClickCard(buy, 33); return price.Value == depth.b[0].p; }));
            });
        }
    }
}
