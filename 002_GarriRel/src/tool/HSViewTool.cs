/*
 * Shows the paging state and lets the user move between pages. RecordTotalCount and
 * PageRecordCount feed CountPages, which derives MaxPage. Every property change ends in
 * RefreshView, which rewrites the label and enables the buttons from CurPage and MaxPage. The four
 * buttons go through GoTo, which checks the bounds and raises PageChangeEvent only after CurPage
 * is updated. CurPage is stored as given and is not clamped when the page count changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 分页工具条：显示“第 当前页/总页数 页 共 N 条”，带首页、上一页、下一页、尾页按钮。
    /// 页码从 1 开始；翻页时先更新 CurPage 再触发 PageChangeEvent(page)。
    /// 没有记录或已在两端时不触发。
    /// </summary>
    public class HSViewTool : UserControl
    {
        public delegate void PageChange(int page);

        /// <summary>翻页事件，参数为新的页码（从 1 开始）</summary>
        public event PageChange PageChangeEvent;

        #region 成员
        private int m_iCurPage;
        private int m_iMaxPage;
        private int m_iOperateRight;
        private int m_iPageRecordCount = 50;
        private int m_iRecordTotalCount;

        private Label m_lblInfo;
        private Button m_btnFirst;
        private Button m_btnPrev;
        private Button m_btnNext;
        private Button m_btnLast;
        #endregion

        public HSViewTool()
        {
            InitializeComponent();
            // RefreshView uses the controls that InitializeComponent creates, so it must run after
            // it; the first view is page 0 of 0 with every button disabled.
            RefreshView();
        }

        #region 属性
        /// <summary>当前页（从 1 开始，0 表示无数据）</summary>
        [DefaultValue(0)]
        public int CurPage
        {
            get { return m_iCurPage; }
            set { m_iCurPage = value; RefreshView(); }
        }

        /// <summary>总页数 = ceil(RecordTotalCount / PageRecordCount)，无记录时为 0</summary>
        [DefaultValue(0)]
        public int MaxPage
        {
            get { return m_iMaxPage; }
            // A value set directly here holds only until the next change to either count
            // recomputes it.
            set { m_iMaxPage = Math.Max(0, value); RefreshView(); }
        }

        /// <summary>操作权限（保留，控件本身不使用）</summary>
        [DefaultValue(0)]
        public int OperateRight
        {
            get { return m_iOperateRight; }
            set { m_iOperateRight = value; }
        }

        /// <summary>每页记录数（至少为 1）</summary>
        [DefaultValue(50)]
        public int PageRecordCount
        {
            get { return m_iPageRecordCount; }
            set { m_iPageRecordCount = Math.Max(1, value); CountPages(); }
        }

        /// <summary>记录总数</summary>
        [DefaultValue(0)]
        public int RecordTotalCount
        {
            get { return m_iRecordTotalCount; }
            set { m_iRecordTotalCount = Math.Max(0, value); CountPages(); }
        }
        #endregion

        #region 翻页
        private void CountPages()
        {
            // Integer ceiling division: 101 records at 50 per page give (101+49)/50 = 3 pages, 100
            // records give 2, and 0 give 0. PageRecordCount is at least 1, so this never divides
            // by zero.
            m_iMaxPage = (m_iRecordTotalCount + m_iPageRecordCount - 1) / m_iPageRecordCount;
            RefreshView();
        }

        private void RefreshView()
        {
            m_lblInfo.Text = string.Format("第 {0}/{1} 页 共 {2} 条", m_iCurPage, m_iMaxPage, m_iRecordTotalCount);
            bool hasData = m_iRecordTotalCount > 0 && m_iMaxPage > 0;
            // On page 1 of 3, first and previous are disabled and next and last are enabled; on
            // page 3 of 3 it is the reverse.
            m_btnFirst.Enabled = m_btnPrev.Enabled = hasData && m_iCurPage > 1;
            m_btnNext.Enabled = m_btnLast.Enabled = hasData && m_iCurPage < m_iMaxPage;
        }

        /// <summary>跳到指定页；越界、无记录或页码未变时不触发事件</summary>
        private void GoTo(int page)
        {
            if (m_iRecordTotalCount <= 0 || m_iMaxPage <= 0)
                return;
            // A page outside 1..MaxPage is rejected without an event, such as Prev on page 1
            // asking for 0, and so is the current page.
            if (page < 1 || page > m_iMaxPage || page == m_iCurPage)
                return;
            // CurPage is set first, so handlers that read it see the new page and find the buttons
            // already refreshed.
            CurPage = page;
            PageChangeEvent?.Invoke(page);
        }

        private void btnFirst_Click(object sender, EventArgs e) { GoTo(1); }

        private void btnPrev_Click(object sender, EventArgs e) { GoTo(m_iCurPage - 1); }

        private void btnNext_Click(object sender, EventArgs e) { GoTo(m_iCurPage + 1); }

        private void btnLast_Click(object sender, EventArgs e) { GoTo(m_iMaxPage); }
        #endregion

        #region 界面
        private void InitializeComponent()
        {
            m_lblInfo = new Label();
            m_btnFirst = NewButton("m_btnFirst", "首页", btnFirst_Click);
            m_btnPrev = NewButton("m_btnPrev", "上一页", btnPrev_Click);
            m_btnNext = NewButton("m_btnNext", "下一页", btnNext_Click);
            m_btnLast = NewButton("m_btnLast", "尾页", btnLast_Click);
            SuspendLayout();
            // m_lblInfo：填满按钮左边的空间，文字靠右
            m_lblInfo.Name = "m_lblInfo";
            m_lblInfo.Dock = DockStyle.Fill;
            m_lblInfo.TextAlign = ContentAlignment.MiddleRight;
            m_lblInfo.Padding = new Padding(0, 0, 6, 0);
            // 停靠按逆 Z 序进行：最后加入的“尾页”在最右边
            Controls.Add(m_lblInfo);
            Controls.Add(m_btnFirst);
            Controls.Add(m_btnPrev);
            Controls.Add(m_btnNext);
            Controls.Add(m_btnLast);
            Name = "HSViewTool";
            Size = new Size(600, 23);
            ResumeLayout(false);
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Dock = DockStyle.Right;
            btn.Width = 60;
            btn.UseVisualStyleBackColor = true;
            btn.Click += click;
            return btn;
        }
        #endregion
    }
}
