// Stand-in for the docking library the monitor windows derive from. The served docking package
// cannot show a window under Mono without a theme that is not served, so this small replacement
// keeps only what the windows set; the main window shows them as plain MDI children.
using System;
using System.Windows.Forms;

namespace DockForm
{
    /// <summary>
    /// Where a dock window may be placed.
    /// </summary>
    [Flags]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16,
        Document = 32
    }

    /// <summary>
    /// A window that a dock panel would host; here a plain form.
    /// </summary>
    public class DockContent : Form
    {
        public DockAreas DockAreas { get; set; }

        /// <summary>
        /// Text of the window's tab; the form's caption when it is set.
        /// </summary>
        public string TabText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
