using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 列选择器：在表头（或左上角单元格）上点右键，弹出列出各列标题的勾选列表，
    /// 勾选/取消即显示/隐藏该列。Tag 为 0 (int) 的列必须保持隐藏，不列出。
    /// 调用方不保存本对象，它靠挂在表格事件上存活；列表在每次弹出时重建，
    /// 因此表格之后重新绑定或更换列都没有关系。
    /// </summary>
    public class HSDataGridViewColumnSelector
    {
        #region 成员
        private readonly DataGridView m_dgv;
        private readonly ToolStripDropDown m_popup = new ToolStripDropDown();
        private readonly CheckedListBox m_checkedList = new CheckedListBox();
        // 与 m_checkedList 的项一一对应的列
        private readonly List<DataGridViewColumn> m_columns = new List<DataGridViewColumn>();
        private bool m_bFilling;
        #endregion

        public HSDataGridViewColumnSelector(DataGridView dgv)
        {
            if (dgv == null)
                throw new ArgumentNullException("dgv");
            m_dgv = dgv;

            m_checkedList.CheckOnClick = true;
            m_checkedList.BorderStyle = BorderStyle.None;
            m_checkedList.ItemCheck += checkedList_ItemCheck;

            ToolStripControlHost host = new ToolStripControlHost(m_checkedList);
            host.AutoSize = false;
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            m_popup.Padding = Padding.Empty;
            m_popup.Items.Add(host);

            // Mono 的 DataGridView 不为表头引发 CellMouseClick，左上角单元格也没有专门的事件，
            // 所以在 MouseUp 里自己做 HitTest
            m_dgv.MouseUp += dgv_MouseUp;
            m_dgv.Disposed += delegate { m_popup.Dispose(); };
        }

        #region 事件
        private void dgv_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            DataGridViewHitTestType type = m_dgv.HitTest(e.X, e.Y).Type;
            if (type == DataGridViewHitTestType.ColumnHeader || type == DataGridViewHitTestType.TopLeftHeader)
                ShowPopup(e.Location);
        }

        private void checkedList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bFilling || e.Index < 0 || e.Index >= m_columns.Count)
                return;
            m_columns[e.Index].Visible = e.NewValue == CheckState.Checked;
        }
        #endregion

        #region 弹出列表
        private void ShowPopup(System.Drawing.Point location)
        {
            m_bFilling = true;
            try
            {
                m_checkedList.Items.Clear();
                m_columns.Clear();
                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn column in m_dgv.Columns)
                {
                    if (!(column.Tag is int && (int)column.Tag == 0))
                        columns.Add(column);
                }
                // 按显示顺序排列
                columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                foreach (DataGridViewColumn column in columns)
                {
                    m_columns.Add(column);
                    m_checkedList.Items.Add(column.HeaderText, column.Visible);
                }
            }
            finally
            {
                m_bFilling = false;
            }
            if (m_columns.Count == 0)
                return;

            int visibleItems = Math.Min(m_columns.Count, 20);
            ToolStripItem host = m_popup.Items[0];
            host.Size = new System.Drawing.Size(180, visibleItems * m_checkedList.ItemHeight + 6);
            m_checkedList.Size = host.Size;
            m_popup.Show(m_dgv, location);
        }
        #endregion
    }
}
