/*
 * Tests four GarriRel.tool controls: the grouped grid, the tab strip, the text box with a hint and
 * the multi-link grid cell. Each is shown in a real form and clicked through LibraryControlInput.
 * Show places the form at a fixed spot and pumps until the control is painted, so layout-based
 * positions such as cell rectangles and tab points are valid. Click moves the cursor there and
 * then invokes the protected mouse handlers in the order a real left click produces. Each test
 * disposes the form through using after its checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarriRel.tool;
using Xunit;

namespace GarriRel.Tests
{
    /// <summary>
    /// Shows a control in a form and sends it a left click the way Windows Forms delivers one.
    /// </summary>
    internal static class LibraryControlInput
    {
        public static Form Show(Control control)
        {
            // Fixed size and screen position keep the click coordinates the same from run to run.
            var form = new Form { ClientSize = new Size(640, 300), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            form.Controls.Add(control);
            form.Show();
            // The wait's result is ignored; Refresh and the pump below then force a paint before
            // the control is used.
            Ui.WaitUntil(() => control.Visible && control.IsHandleCreated);
            control.Refresh();
            Ui.Pump(200);
            return form;
        }

        public static void Click(Control control, Point p)
        {
            var move = new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0);
            var press = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            // The real cursor is moved to the same point, and messages are pumped before the
            // handlers run.
            Cursor.Position = control.PointToScreen(p);
            Ui.Pump(50);
            // Move, down, up, Click and MouseClick are invoked in that order, each with the same
            // point.
            Ui.Call(control, "OnMouseMove", move);
            Ui.Call(control, "OnMouseDown", press);
            Ui.Call(control, "OnMouseUp", press);
            Ui.Call(control, "OnClick", EventArgs.Empty);
            Ui.Call(control, "OnMouseClick", press);
            Ui.Pump(50);
        }
    }

    public class GroupGridViewTests
    {
        [Fact]
        public void DataTableGivesCollapsibleGroupPerValue()
        {
            Ui.Run(() =>
            {
                var table = new DataTable();
                table.Columns.Add("Contract");
                table.Columns.Add("Member");
                table.Rows.Add("cu1001", "0001");
                table.Rows.Add("al1002", "0002");
                table.Rows.Add("cu1001", "0003");

                var grid = new GroupGridView { Dock = DockStyle.Fill, GroupFieldName = "Contract", AutoGenerateColumns = false };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Contract" });
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Member" });
                grid.DataSource = table;

                using (LibraryControlInput.Show(grid))
                {
                    var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                    // Rows are grouped by value in the order each value first appears: the cu1001
                    // group holds 0001 and 0003 even though the al1002 row lies between them in
                    // the table.
                    Assert.Equal("cu1001,0001,0003,al1002,0002", string.Join(",",
                        rows.Select(r => r is GroupGridViewRow ? ((GroupGridViewRow)r).Title : (string)r.Cells[1].Value)));
                    // V--V- means both group rows are visible and every data row starts collapsed.
                    Assert.Equal("V--V-", Visibility(grid));

                    // Left part of the second cell of the first group row: not the icon.
                    Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                    // A click in the second cell, away from the icon, must not toggle the group.
                    LibraryControlInput.Click(grid, new Point(cell.Left + 10, cell.Top + cell.Height / 2));
                    Assert.Equal("V--V-", Visibility(grid));

                    Rectangle icon = grid.GetCellDisplayRectangle(0, 0, false);
                    // The icon point is 9 px in from the left edge of the group row's first cell.
                    Point iconPoint = new Point(icon.Left + 9, icon.Top + icon.Height / 2);
                    LibraryControlInput.Click(grid, iconPoint);
                    // Expanding cu1001 shows its two rows while al1002 stays collapsed; a second
                    // click collapses it again.
                    Assert.Equal("VVVV-", Visibility(grid));

                    LibraryControlInput.Click(grid, iconPoint);
                    Assert.Equal("V--V-", Visibility(grid));

                    // Each new data source replaces the rows, also after a plain binding.
                    grid.GroupFieldName = "";
                    // With an empty GroupFieldName the table binds as three plain rows.
                    grid.DataSource = table;
                    Assert.Equal(3, grid.Rows.Count);
                    grid.GroupFieldName = "Contract";
                    grid.DataSource = table;
                    // Binding twice in a row must not add groups a second time.
                    grid.DataSource = table;
                    Assert.Equal("V--V-", Visibility(grid));

                    // Items whose group value is null form one group with an empty title.
                    grid.DataSource = new List<Holding> { new Holding { Contract = "cu1001", Member = "0001" }, new Holding { Member = "0003" } };
                    Assert.Equal(new[] { "cu1001", "" }, grid.Rows.OfType<GroupGridViewRow>().Select(r => r.Title));
                    // The two group rows plus their two item rows give 4 rows in all.
                    Assert.Equal(4, grid.Rows.Count);
                }
            });
        }

        private class Holding
        {
            public string Contract { get; set; }
            public string Member { get; set; }
        }

        private static string Visibility(DataGridView grid)
        {
            // One character per row, in grid order: V for visible, - for hidden.
            return string.Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible ? "V" : "-"));
        }
    }

    public class TabItemsControlTests
    {
        [Fact]
        public void ClickedTabIsRaisedAndSelected()
        {
            Ui.Run(() =>
            {
                var tabs = new TabItemsControl { Size = new Size(600, 32) };
                foreach (string text in new[] { "持仓", "委托", "成交" })
                {
                    // Each tab gets the strip as its ParentControl.
                    tabs.TabItems.Add(new TabItem { Text = text, ParentControl = tabs });
                }
                var clicked = new List<string>();
                tabs.TabItemsClick += (sender, e) => clicked.Add(e.Item.Text);

                using (LibraryControlInput.Show(tabs))
                {
                    // Tab points are filled in on paint, so a non-zero point on the third tab
                    // shows that layout has run.
                    Assert.True(Ui.WaitUntil(() => tabs.TabItems[2].Points[1].X > 0));

                    LibraryControlInput.Click(tabs, Middle(tabs.TabItems[0]));
                    LibraryControlInput.Click(tabs, Middle(tabs.TabItems[1]));

                    Assert.Equal(new[] { "持仓", "委托" }, clicked);
                    // Only the tab clicked last stays selected.
                    Assert.Equal(new[] { TabStatus.Common, TabStatus.Selected, TabStatus.Common },
                        tabs.TabItems.Select(t => t.TabStatus).ToArray());

                    // A tab added after the first layout gets its place on the next paint.
                    tabs.TabItems.Add(new TabItem { Text = "资金", ParentControl = tabs });
                    tabs.Refresh();
                    // The new tab must be laid out to the right of the third.
                    Assert.True(Ui.WaitUntil(() => tabs.TabItems[3].Points[1].X > tabs.TabItems[2].Points[1].X));
                    LibraryControlInput.Click(tabs, Middle(tabs.TabItems[3]));
                    Assert.Equal(new[] { "持仓", "委托", "资金" }, clicked);
                }
            });
        }

        private static Point Middle(TabItem tab)
        {
            // The midpoint of Points[1] and Points[4]; for example (10,4) and (70,28) give
            // (40,16).
            return new Point((tab.Points[4].X + tab.Points[1].X) / 2, (tab.Points[1].Y + tab.Points[4].Y) / 2);
        }
    }

    public class TextBoxExTests
    {
        [Fact]
        public void HintShowsOnlyWhileEmpty()
        {
            Ui.Run(() =>
            {
                var box = new TextBoxEx { Location = new Point(10, 10), Width = 200, EmptyTextTip = "请输入会员号" };
                using (LibraryControlInput.Show(box))
                {
                    // The hint is a child control, found by its text.
                    Control hint = box.Controls.Cast<Control>().Single(c => c.Text == "请输入会员号");
                    Assert.True(hint.Visible);

                    // AppendText, Clear, the Text setter and setting Text to "" must each update
                    // the hint.
                    box.AppendText("0001");
                    Assert.False(hint.Visible);

                    box.Clear();
                    Assert.True(hint.Visible);

                    box.Text = "0002";
                    Assert.False(hint.Visible);

                    box.Text = "";
                    Assert.True(hint.Visible);
                }
            });
        }
    }

    public class MulLinkCellTests
    {
        [Fact]
        public void SecondLinkClickReportsItsText()
        {
            Ui.Run(() =>
            {
                var grid = new DataGridViewEx { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "会员" });
                grid.Columns.Add(new DataGridViewMulLinkCellColumn { HeaderText = "操作", Width = 240 });
                // The cell value holds three link texts separated by semicolons.
                grid.Rows.Add("0001", "查看;强平;明细");
                grid.Rows.Add("0002", "查看;强平;明细");
                var clicked = new List<string>();
                // The handler gets the clicked link's text and the cell's event args; the test
                // records text and row index.
                grid.MulLinkCellContentClickEvent += (value, e) => clicked.Add(value + "@" + e.RowIndex);

                using (LibraryControlInput.Show(grid))
                {
                    // Three links share the 240 px cell: the second spans 80 to 160.
                    Rectangle cell = grid.GetCellDisplayRectangle(1, 1, false);
                    // x = 120 falls in the middle third of row 1's cell, so the expected report is
                    // 强平 at row 1.
                    LibraryControlInput.Click(grid, new Point(cell.Left + 120, cell.Top + cell.Height / 2));

                    Assert.Equal(new[] { "强平@1" }, clicked);
                }
            });
        }
    }
}
