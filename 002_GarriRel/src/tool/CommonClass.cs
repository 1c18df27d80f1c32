/*
 * Adds the system menu and the minimize box to a form's window style through user32. It reads the
 * current style and ORs the two bits in, so the form's other style bits are kept.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarriRel.tool
{
    internal static class CommonClass
    {
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x00080000;
        private const int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// 给无边框窗体加上任务栏的系统菜单和最小化；没有user32的系统上窗体保持原样
        /// </summary>
        internal static void SetTaskMenu(Form form)
        {
            // On non-NT platforms the method returns before any user32 call is made.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            int style = GetWindowLong(form.Handle, GWL_STYLE);
            SetWindowLong(form.Handle, GWL_STYLE, style | WS_SYSMENU | WS_MINIMIZEBOX);
        }
    }
}
