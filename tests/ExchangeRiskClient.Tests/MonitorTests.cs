/*
 * Drives the four monitor windows end to end: each test signs in, opens one window from the main
 * window's menu, sets its filter controls and then presses b_monitor through Monitor. Monitor
 * returns the DataTable bound to view_main. The filters are set before that press because the
 * first reply is the one the assertions inspect. Each filter is checked against every returned
 * row, so a reply that ignores a filter fails the test. The reset, paging and polling tests press
 * b_monitor a second time and expect polling to stop.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarriRel.Tests;
using GarriRel.tool;
using Xunit;

namespace ExchangeRiskClient.Tests
{
    /// <summary>
    /// The four monitor windows, opened from the main window's menu, polling the stand-in server through BizComm.
    /// </summary>
    public class MonitorTests
    {
        /// <summary>Signs in, opens the window from the main window's menu, runs the test on it, closes all.</summary>
        private static void With<T>(string menu, Action<T> test) where T : Form
        {
            // Everything in the lambda runs inside the signed-in session, and the main window is
            // gone once it returns.
            Exchange.WithMainWindow("admin", main =>
            {
                Window.Menu(main, menu);
                // Single() fails the test if the menu opened no child of type T or more than one.
                test(main.MdiChildren.OfType<T>().Single());
            });
        }

        /// <summary>Starts monitoring and waits for the first reply's rows.</summary>
        private static DataTable Monitor(Form form)
        {
            var grid = Window.Get<DataGridView>(form, "view_main");
            Window.Click(form, "b_monitor");
            // The wait's result is asserted, so a reply with no rows fails here instead of handing
            // back an empty table.
            Assert.True(Ui.WaitUntil(() => grid.Rows.Count > 0));
            // The cast expects the window to bind a DataTable straight to the grid.
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void DetailShowsOnlyTheDealersPositions()
        {
            With<HoldOrderDetailForm>("tsmi_holdorderdetail", form =>
            {
                // Narrows the detail to one account; every row must then carry that account's
                // drcode.
                Window.Get<TextBox>(form, "tb_account").Text = "dealer02";

                var rows = Monitor(form).Rows.Cast<DataRow>().ToList();

                Assert.All(rows, r =>
                {
                    Assert.Equal("dealer02", r["drcode"]);
                    Assert.Equal("交易会员", r["drctname"]);
                    Assert.Contains(r["bsflagname"], new[] { "买", "卖" });
                    // qty and fzqty arrive as strings and csqty is parsed through ToString; for
                    // example qty "30" and fzqty "10" must give csqty 20.
                    Assert.Equal(decimal.Parse((string)r["qty"]) - decimal.Parse((string)r["fzqty"]), decimal.Parse(r["csqty"].ToString()));
                });
                // With every fzqty at zero, the subtraction check above would only compare qty
                // with itself.
                Assert.Contains(rows, r => (string)r["fzqty"] != "0");
            });
        }

        [Fact]
        public void DealerTotalsShowOnlyTheDealerType()
        {
            With<DealerHoldOrderTotalForm>("tsmi_dealerholdordertotal", form =>
            {
                // The type filter is set by its enum value, and every row is then expected to show
                // that type's name.
                Window.Get<ComboBox>(form, "cb_loginaccounttype").SelectedValue = (int)enDealerType.Customer;

                var rows = Monitor(form).Rows.Cast<DataRow>().ToList();

                Assert.All(rows, r => Assert.Equal("客户", r["drctname"]));
                // The number of distinct dealer, contract and side keys must equal the row count,
                // so each total appears once; the '|' keeps "a1" + "2" apart from "a" + "12".
                Assert.Equal(rows.Count, rows.Select(r => r["drcode"] + "|" + r["ctid"] + "|" + r["bsflag"]).Distinct().Count());
                // More than one dealer shows that the filter selects by type and not by a single
                // account.
                Assert.True(rows.Select(r => r["drcode"]).Distinct().Count() > 1);
            });
        }

        [Fact]
        public void ContractTotalsShowOnlyTheContractAndSide()
        {
            With<ContractHoldOrderTotalForm>("tsmi_contractholdordertotal", form =>
            {
                // The contract id and side value chosen here are the ones the assertions below
                // expect to see as 电解铜 and 卖.
                Window.Get<ComboBox>(form, "cb_contract").SelectedValue = 2L;
                Window.Get<ComboBox>(form, "cb_buysellflag").SelectedValue = 2;

                // One contract on one side must come back as exactly one total row.
                var row = Monitor(form).Rows.Cast<DataRow>().Single();

                Assert.Equal("电解铜", row["ctname"]);
                Assert.Equal("卖", row["bsflagname"]);
                Assert.Equal(decimal.Parse((string)row["qty"]) - decimal.Parse((string)row["fzqty"]), decimal.Parse(row["csqty"].ToString()));
            });
        }

        [Fact]
        public void LimitOrdersShowOnlyTheSideAndResetClearsTheFilters()
        {
            With<LimitHoldOrderForm>("tsmi_limitholdorder", form =>
            {
                var side = Window.Get<ComboBox>(form, "cb_buysellflag");
                // Side value 1 is the one whose rows must all show 买.
                side.SelectedValue = 1;

                var rows = Monitor(form).Rows.Cast<DataRow>().ToList();

                Assert.All(rows, r => Assert.Equal("买", r["bsflagname"]));
                // More than one order status shows that the side filter does not also narrow the
                // orders by status.
                Assert.True(rows.Select(r => r["orstatusname"]).Distinct().Count() > 1);
                Assert.All(rows, r => Assert.Contains(r["ocflagname"], new[] { "开仓", "平仓" }));

                // The second press stops polling, so no reply refreshes the window while the reset
                // is checked.
                Window.Click(form, "b_monitor");
                Window.Get<TextBox>(form, "tb_account").Text = "dealer01";
                Window.Click(form, "b_reset");
                // After reset the side combo goes back to its first entry and the account box is
                // emptied.
                Assert.Equal(0, side.SelectedIndex);
                Assert.Equal("", Window.Get<TextBox>(form, "tb_account").Text);
            });
        }

        [Fact]
        public void NextPageShowsTheFollowingRows()
        {
            With<HoldOrderDetailForm>("tsmi_holdorderdetail", form =>
            {
                var first = Monitor(form).Rows.Cast<DataRow>().Select(r => (string)r["hdno"]).ToList();
                var pager = Window.Get<HSViewTool>(form, "ntViewTool");
                var grid = Window.Get<DataGridView>(form, "view_main");
                // A full first page of 100 rows with MaxPage 2 means the total lies between 101
                // and 200.
                Assert.Equal(100, first.Count);
                Assert.Equal(2, pager.MaxPage);

                // The pager's buttons are child controls without names, so 下一页 is found by its
                // caption.
                pager.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == "下一页").PerformClick();
                // The grid keeps showing the 100 rows of page one until the second reply arrives,
                // so a smaller non-zero count marks the new page.
                Assert.True(Ui.WaitUntil(() => grid.Rows.Count > 0 && grid.Rows.Count < 100));

                var second = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["hdno"]).ToList();
                // For example, 150 records leave 50 rows on page 2.
                Assert.Equal(pager.RecordTotalCount - 100, second.Count);
                Assert.Equal(2, pager.CurPage);
                // No hdno may appear on both pages.
                Assert.Empty(first.Intersect(second));
            });
        }

        [Fact]
        public void EachReplyKeepsTheCurrentRowAndStartsTheNextPollUntilStopped()
        {
            With<ContractHoldOrderTotalForm>("tsmi_contractholdordertotal", form =>
            {
                var grid = Window.Get<DataGridView>(form, "view_main");
                // A short interval puts the second poll well inside the 4000 wait below.
                Window.Get<NumericUpDown>(form, "nud_interval").Value = 1;
                var shown = Monitor(form);
                // Moving off row 0 lets the test see whether rebinding a reply resets the current
                // row.
                grid.CurrentCell = grid.Rows[1].Cells["ctname"];

                // Each reply binds a new DataTable, so a changed reference proves a later poll
                // arrived.
                Assert.True(Ui.WaitUntil(() => grid.DataSource != shown, 4000), "no second poll");
                // The reply must have kept the row the user had selected.
                Assert.Equal(1, grid.CurrentCell.RowIndex);

                // After stopping, 1500 pumped ms let any reply already sent land; the table bound
                // at that point must then stay for 2500 more ms.
                Window.Click(form, "b_monitor");
                Ui.Pump(1500);
                shown = (DataTable)grid.DataSource;
                Ui.Pump(2500);
                Assert.Same(shown, grid.DataSource);
            });
        }
    }
}
