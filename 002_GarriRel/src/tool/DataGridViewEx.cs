/*
 * Adds an event for a click on one link inside a multi-link cell; callers raise it through
 * RaiseMulLinkCellContentClickEvent with the link text, and with no handler attached nothing
 * happens.
 */
using System.Windows.Forms;

namespace GarriRel.tool
{
    /// <summary>
    /// 支持多链接列的DataGridView
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public delegate void MulLinkCellContentClick(string value, DataGridViewCellEventArgs e);
        /// <summary>
        /// 多链接单元格中某个链接被点击，value为该链接的文本
        /// </summary>
        public event MulLinkCellContentClick MulLinkCellContentClickEvent;

        public void RaiseMulLinkCellContentClickEvent(string value, DataGridViewCellEventArgs e)
        {
            if (MulLinkCellContentClickEvent != null)
            {
                MulLinkCellContentClickEvent(value, e);
            }
        }
    }
}
