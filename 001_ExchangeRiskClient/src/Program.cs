using System;
using System.Configuration;
using System.Windows.Forms;
using GarriRel.library;

namespace ExchangeRiskClient
{
    static class Program
    {
        public static HSLog g_HSLog;
        public static PictureManager g_Picture;
        public static BizComm g_BizComm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Logging, icons and BizComm are started before the login dialog, so the login form
            // can already use them.
            Start(ConfigurationManager.AppSettings["ServerUrl"]);
            using (LoginForm _login = new LoginForm())
            {
                if (_login.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new MainForm());
                }
            }
            // Runs whether login succeeded or was cancelled, so Start's services are always
            // disposed.
            Stop();
        }

        /// <summary>
        /// 日志、系统配置、图标与通讯服务
        /// </summary>
        internal static void Start(string serverurl)
        {
            // Trailing separators are removed, so g_szDomainPath never ends with '\' or '/'.
            GlobalInfo.g_szDomainPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            g_HSLog = new HSLog();
            MySystemXml.Instance().LoadSystem();
            g_Picture = new PictureManager();
            g_BizComm = new BizComm(serverurl);
        }

        internal static void Stop()
        {
            g_BizComm.Dispose();
            g_HSLog.Dispose();
        }
    }
}
