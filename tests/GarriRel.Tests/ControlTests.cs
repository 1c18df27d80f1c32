/*
 * Tests two GarriRel.tool controls on their own. One test covers the pager's page count and its
 * page-change event. The other covers the column selector that opens when a grid header is
 * right-clicked. Each test builds a bare Form under Ui.Run, adds the control and shows it, so
 * window handles exist before any input is sent. The selector's popup and list are private, so
 * Field reads them by reflection.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarriRel.tool;
using Xunit;

namespace GarriRel.Tests
{
    public class HSViewToolTests
    {
        [Fact]
        public void PageCountAndPageChangeEvent()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var pager = new HSViewTool { Dock = DockStyle.Bottom };
                    form.Controls.Add(pager);
                    form.Show();
                    pager.PageRecordCount = 100;
                    var raised = new List<int>();
                    pager.PageChangeEvent += page => raised.Add(page);
                    Button next = pager.Controls.OfType<Button>().Single(b => b.Text == "下一页");
                    Button[] all = pager.Controls.OfType<Button>().ToArray();
                    // The pager is expected to hold exactly four buttons.
                    Assert.Equal(4, all.Length);

                    pager.RecordTotalCount = 0;
                    // MaxPage rounds up at 100 per page: 0 records give 0 pages, 1 gives 1 and 101
                    // gives 2.
                    Assert.Equal(0, pager.MaxPage);
                    pager.RecordTotalCount = 1;
                    Assert.Equal(1, pager.MaxPage);
                    pager.RecordTotalCount = 101;
                    Assert.Equal(2, pager.MaxPage);

                    // 已在最后一页：下一页不触发
                    pager.CurPage = 2;
                    // On the last page, 下一页 raises no event.
                    next.PerformClick();
                    Assert.Empty(raised);

                    // 第 1 页：下一页触发 2
                    pager.CurPage = 1;
                    next.PerformClick();
                    // From page 1 the event reports the new page number, 2.
                    Assert.Equal(new[] { 2 }, raised);

                    // 无记录：任何按钮都不触发
                    raised.Clear();
                    pager.CurPage = 0;
                    // With no records, not one of the four buttons raises the event.
                    pager.RecordTotalCount = 0;
                    foreach (Button b in all)
                        b.PerformClick();
                    Assert.Empty(raised);
                }
            });
        }
    }

    public class HSDataGridViewColumnSelectorTests
    {
        [Fact]
        public void RightClickOnHeaderListsColumnsAndUncheckHides()
        {
            Ui.Run(() =>
            {
                using (var form = new Form { Size = new Size(400, 300) })
                {
                    var grid = new DataGridView { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    var table = new DataTable();
                    table.Columns.Add("a");
                    table.Columns.Add("b");
                    table.Columns.Add("c");
                    table.Rows.Add("1", "2", "3");
                    grid.DataSource = table;
                    // Pumping lets the binding create columns a, b and c before their header texts
                    // are set.
                    Ui.Pump(100);
                    grid.Columns["a"].HeaderText = "甲";
                    grid.Columns["b"].HeaderText = "乙";
                    grid.Columns["c"].HeaderText = "丙";
                    // Column b is hidden and given Tag 0 before the selector is created, and it is
                    // expected to be left out of the list.
                    grid.Columns["b"].Visible = false;
                    grid.Columns["b"].Tag = 0;

                    // 与窗体一样：绑定之后创建（测试保留引用只为找到弹出的列表）
                    var selector = new HSDataGridViewColumnSelector(grid);

                    // 在“丙”列标题上点右键
                    Rectangle header = grid.GetCellDisplayRectangle(grid.Columns["c"].Index, -1, false);
                    var args = new MouseEventArgs(MouseButtons.Right, 1, header.X + 5, header.Y + 5, 0);
                    // OnMouseUp is protected, so it is invoked directly, at a point inside c's
                    // header cell; row index -1 is the header row.
                    Ui.Call(grid, "OnMouseUp", args);
                    Ui.Pump(100);

                    Assert.True(Field<ToolStripDropDown>(selector, "m_popup").Visible);
                    CheckedListBox list = Field<CheckedListBox>(selector, "m_checkedList");
                    // The list shows the visible columns by header text, all checked.
                    Assert.Equal(new[] { "甲", "丙" }, list.Items.Cast<object>().Select(o => o.ToString()).ToArray());
                    Assert.True(list.GetItemChecked(0));
                    Assert.True(list.GetItemChecked(1));

                    // Unchecking 丙 hides column c only; a stays visible and b stays hidden.
                    list.SetItemChecked(1, false);
                    Assert.False(grid.Columns["c"].Visible);
                    Assert.True(grid.Columns["a"].Visible);
                    Assert.False(grid.Columns["b"].Visible);
                }
            });
        }

        /// <summary>The drop-down is not reachable from the grid's public surface, so the test reads it from the selector.</summary>
        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for a name that does not exist, so a renamed field fails here
            // with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
