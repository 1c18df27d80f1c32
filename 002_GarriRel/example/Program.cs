using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarriRel.tool;

namespace GarriRel.Example
{
    /// <summary>
    /// 库控件示例：HSVistaForm里放选项卡、带提示的文本框、分组表格和多链接表格，点击的选项卡或链接打印到控制台
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Shows each library control inside HSVistaForm; clicks are only written to the
            // console.
            Application.EnableVisualStyles();

            HSVistaForm form = new HSVistaForm();
            form.Text = "GarriRel 控件示例";
            form.ClientSize = new Size(640, 480);
            form.StartPosition = FormStartPosition.CenterScreen;

            #region 选项卡
            TabItemsControl tabs = new TabItemsControl();
            tabs.Location = new Point(8, 30);
            tabs.Size = new Size(620, 32);
            foreach (string text in new[] { "持仓", "委托", "成交" })
            {
                // Each item needs ParentControl set to the control that holds it; Name and Text
                // are the same here.
                tabs.TabItems.Add(new TabItem { Name = text, Text = text, ParentControl = tabs });
            }
            tabs.TabItemsClick += (sender, e) => Console.WriteLine("选项卡: " + e.Item.Text);
            #endregion

            #region 提示文本框
            TextBoxEx textBox = new TextBoxEx();
            textBox.Location = new Point(8, 70);
            textBox.Size = new Size(200, 21);
            textBox.EmptyTextTip = "请输入会员号";
            #endregion

            #region 分组表格（按合约分组）
            DataTable table = new DataTable();
            table.Columns.Add("Contract");
            table.Columns.Add("Member");
            table.Columns.Add("Volume", typeof(int));
            // Rows of one contract are kept next to each other.
            table.Rows.Add("cu1001", "0001", 10);
            table.Rows.Add("cu1001", "0002", 5);
            table.Rows.Add("al1002", "0001", 8);
            table.Rows.Add("al1002", "0003", 3);

            GroupGridView groupGrid = new GroupGridView();
            groupGrid.Location = new Point(8, 100);
            groupGrid.Size = new Size(620, 180);
            groupGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "合约", DataPropertyName = "Contract" });
            groupGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "会员", DataPropertyName = "Member" });
            groupGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "持仓量", DataPropertyName = "Volume" });
            // GroupFieldName names the DataTable column "Contract", not the header text "合约".
            groupGrid.GroupFieldName = "Contract";
            groupGrid.DataSource = table;
            #endregion

            #region 多链接表格
            DataGridViewEx linkGrid = new DataGridViewEx();
            linkGrid.Location = new Point(8, 290);
            linkGrid.Size = new Size(620, 180);
            // Turned off so the grid has no empty new row at the bottom.
            linkGrid.AllowUserToAddRows = false;
            linkGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Member", HeaderText = "会员" });
            linkGrid.Columns.Add(new DataGridViewMulLinkCellColumn { Name = "Action", HeaderText = "操作", Width = 240 });
            // The cell value is a ';'-separated list; each part appears as its own link.
            linkGrid.Rows.Add("0001", "查看;强平;明细");
            linkGrid.Rows.Add("0002", "查看;强平;明细");
            // The handler receives the clicked link's text. RowIndex is zero-based, so 1 is added
            // for display, e.g. row 0 prints as 第1行.
            linkGrid.MulLinkCellContentClickEvent += (value, e) => Console.WriteLine("链接: " + value + " (第" + (e.RowIndex + 1) + "行)");
            #endregion

            form.Controls.AddRange(new Control[] { tabs, textBox, groupGrid, linkGrid });
            Application.Run(form);
        }
    }
}
