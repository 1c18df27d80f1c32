/*
 * Tests the goods-in-storage window and its schedule dialog, signed in as dealer01, and checks
 * what the window shows against what the server holds. WithWindow opens the window and waits for
 * its first load. PressApply selects a goods row and opens the dialog for it, running steps while
 * the dialog is modal. Apply and ServerCanQty send requests straight to the server, bypassing the
 * window, to change or read the goods' available quantity. Each test calls CloseMessageBoxes
 * before acting, so message boxes are collected as text and closed instead of blocking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarriRel.Tests;
using GarriRel.library;
using GarriRel.message;
using Xunit;

namespace ExchangeRiskClient.Tests
{
    /// <summary>
    /// Issue 9: the goods-in-storage window (menu 风控 > 排期申请) and the schedule dialog it opens, against the stand-in
    /// server, signed in as dealer01 (did 101).
    /// </summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Dealer id sent in every direct request, matching the dealer01 sign-in.
        /// </summary>
        private const long Did = 101;
        /// <summary>
        /// Id of the goods row that all three tests work on.
        /// </summary>
        private const long Silver = 9001;

        #region helpers

        /// <summary>Signs in as dealer01, opens the window from the main window's menu, waits for its rows, runs the test.</summary>
        private static void WithWindow(Action<WaitInOutStorageForm> test)
        {
            Exchange.WithMainWindow("dealer01", main =>
            {
                Window.Menu(main, "tsmi_scheduleapply");
                var form = main.MdiChildren.OfType<WaitInOutStorageForm>().Single();
                // The window holds three rows once loaded; waiting for that count makes sure the
                // first load finished before any row is looked up.
                Assert.True(Ui.WaitUntil(() => Grid(form).Rows.Count == 3));
                test(form);
            });
        }

        private static DataGridView Grid(Form form)
        {
            return Window.Get<DataGridView>(form, "view_main");
        }

        private static DataGridViewRow Row(Form form, long id)
        {
            // Single() fails if the id is missing or repeated; Convert.ToInt64 accepts whichever
            // integer type the cell holds.
            return Grid(form).Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells[MyKeys.WaitInOutStorage_res_id].Value) == id);
        }

        private static decimal GridCanQty(Form form, long id)
        {
            return Convert.ToDecimal(Row(form, id).Cells[MyKeys.WaitInOutStorage_res_canqty].Value);
        }

        /// <summary>canqty of the goods as the server holds them (19002).</summary>
        private static decimal ServerCanQty(long id)
        {
            HSMessageStruct reply = Exchange.Request((int)MessageID.ID_Get_InOut_Storage, new Dictionary<string, object> { { MyKeys.WaitInOutStorage_req_did, Did } });
            // The raw reply table is filtered by id, and the cast expects canqty to come back as a
            // decimal.
            return ((DataTable)reply.Content).Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["id"]) == id).Select(r => (decimal)r["canqty"]).Single();
        }

        private static HSMessageStruct Apply(long id, decimal qty)
        {
            // Sends a face-to-face application with zero fee and returns the reply unchecked, so
            // callers can test for Response or Error themselves.
            return Exchange.Request((int)ServerMessage.ID.ScheduleApply, new Dictionary<string, object>
            {
                { MyKeys.Schedule_req_did, Did }, { MyKeys.Schedule_req_ioid, id }, { MyKeys.Schedule_req_qty, qty },
                { MyKeys.Schedule_req_fee, 0m }, { MyKeys.Schedule_req_type, (int)enScheuleApplyType.FaceToFaceScheule }
            });
        }

        /// <summary>Selects the row of the goods and presses 排期申请; steps drive the modal dialog. Returns it once closed.</summary>
        private static ScheduleApplyForm PressApply(Form form, long id, Action<ScheduleApplyForm> steps)
        {
            // Setting CurrentCell moves the selection to the goods row, which the dialog opens
            // for.
            Grid(form).CurrentCell = Row(form, id).Cells[MyKeys.WaitInOutStorage_res_ctname];
            // Window.Modal runs steps while the dialog is open and returns the dialog only after
            // it has closed.
            return Window.Modal(() => Window.Click(form, "b_apply"), steps);
        }

        #endregion

        [Fact]
        public void ApplyingForPartOfTheGoodsClosesWithOkAndTheReloadedRowShowsTheRest()
        {
            WithWindow(form =>
            {
                var boxes = Window.CloseMessageBoxes();
                decimal canqty = GridCanQty(form, Silver);
                decimal maximum = 0;
                bool priceShown = true;

                var dialog = PressApply(form, Silver, d =>
                {
                    // These values are read inside steps, while the dialog is open.
                    maximum = Window.Get<NumericUpDown>(d, "nud_qty").Maximum;
                    priceShown = Window.Get<NumericUpDown>(d, "nud_price").Visible;
                    Window.Get<NumericUpDown>(d, "nud_qty").Value = 10;
                    Window.Click(d, "b_submit");
                });

                // The quantity limit must equal the row's canqty.
                Assert.Equal(canqty, maximum);
                // For the schedule type the dialog opens with, no price field is shown.
                Assert.False(priceShown);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Contains("提交排期申请成功!", Assert.Single(boxes));
                // For example, canqty 100 must become 90 after applying for 10, first in the
                // reloaded grid and then on the server.
                Assert.True(Ui.WaitUntil(() => GridCanQty(form, Silver) == canqty - 10));
                Assert.Equal(canqty - 10, ServerCanQty(Silver));
            });
        }

        [Fact]
        public void ReviseWithoutAPriceAsksForOneAndSendsNothing()
        {
            WithWindow(form =>
            {
                var boxes = Window.CloseMessageBoxes();
                decimal canqty = GridCanQty(form, Silver);
                bool waiting = true;

                var dialog = PressApply(form, Silver, d =>
                {
                    // The market type shows the price field, and a price of 0 must be refused
                    // before anything is sent.
                    Window.Get<ComboBox>(d, "cbb_scheduletype").SelectedValue = (int)enScheuleApplyType.MarketScheule;
                    Window.Get<NumericUpDown>(d, "nud_price").Value = 0;
                    Window.Click(d, "b_submit");
                    // Records whether submit stayed disabled right after the click; the test
                    // expects it enabled again once validation has stopped the submission.
                    waiting = !Window.Get<Button>(d, "b_submit").Enabled;
                    Ui.Pump(500);
                    Window.Click(d, "b_cancle");
                });

                Assert.False(waiting);
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Contains("排期价格必须大于0！", Assert.Single(boxes));
                // The unchanged server quantity proves no application was sent.
                Assert.Equal(canqty, ServerCanQty(Silver));
            });
        }

        [Fact]
        public void ApplyingForMoreThanTheServerHoldsShowsItsReason()
        {
            WithWindow(form =>
            {
                var boxes = Window.CloseMessageBoxes();
                decimal canqty = GridCanQty(form, Silver);
                string notice = null;

                var dialog = PressApply(form, Silver, d =>
                {
                    // While the dialog is open, a direct application takes all but 5 of canqty, so
                    // the maximum the dialog opened with is now too high.
                    Assert.Equal(enHSMessageType.Response, Apply(Silver, canqty - 5).MsgType);
                    // b_maxqty fills in that old maximum, more than the 5 still available.
                    Window.Click(d, "b_maxqty");
                    Window.Click(d, "b_submit");
                    // Waits for the failure message, which the server's refusal causes.
                    Assert.True(Ui.WaitUntil(() => boxes.Count > 0));
                    notice = Window.Get<Label>(d, "l_errnotice").Text;
                    Window.Click(d, "b_cancle");
                });

                // The same full amount is sent again directly to get the server's refusal text,
                // which the dialog's message and label must show unchanged.
                HSMessageStruct refused = Apply(Silver, canqty);
                Assert.Equal(enHSMessageType.Error, refused.MsgType);
                string reason = ((ErrMsg)refused.Content).FormatErrMessage;
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Contains("提交排期申请失败!", Assert.Single(boxes));
                Assert.Contains("原因：" + reason, boxes[0]);
                Assert.Equal(reason, notice);
                // For example, with canqty 100, applying for 95 leaves 5.
                Assert.Equal(5, ServerCanQty(Silver));
            });
        }
    }
}
