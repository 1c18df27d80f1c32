using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GarriRel.library;
using GarriRel.message;
using Xunit;

namespace ExchangeRiskClient.Tests
{
    /// <summary>
    /// The stand-in exchange server on a free loopback port, and the client's start path
    /// (Program.Start: log, config, icons, BizComm) pointed at it. One per test.
    /// </summary>
    public sealed class Exchange : IDisposable
    {
        private readonly Process m_server;
        public readonly string Url;

        public Exchange()
        {
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "ExchangeRiskClient.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
            }
            string exe = Path.Combine(root, "stubs", "ExchangeServer", "bin", "Debug", "net48", "ExchangeServer.exe");
            m_server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " no-drift")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            for (int i = 0; i < 100 && !Listening(port); i++)
            {
                Thread.Sleep(100);
            }
            Program.Start(Url);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Sends one request through the bus to BizComm and waits for its reply.</summary>
        public static HSMessageStruct Request(int id, Dictionary<string, object> content)
        {
            HSMessageStruct reply = null;
            using (var done = new ManualResetEvent(false))
            using (var client = new HSMessageClient { Identity = "test_" + Guid.NewGuid() })
            {
                client.MessageReceived += (s, e) => { reply = e.Message.Annex as HSMessageStruct; done.Set(); };
                client.Connect(HSMessageServer.ServerSite);
                var msg = new HSMessageStruct
                {
                    Sign = string.Format(GlobalInfo.g_MsgFormat, id, (int)enHSMessageType.Request, GlobalInfo.g_iMsgQuantity),
                    Sender = client.Identity,
                    Receiver = Program.g_BizComm.ServiceIdentity,
                    Content = content
                };
                client.Notify(msg.Receiver, msg.oMessageDocument);
                Assert.True(done.WaitOne(15000), "no reply to " + id);
            }
            return reply;
        }

        public static void SignIn(string account)
        {
            var reply = Request((int)MessageID.ID_TraderLogin_in, new Dictionary<string, object>
            {
                { MyKeys.LoginInfo_req_account, account },
                { MyKeys.LoginInfo_req_password, HSMD5.Instance().GetMD5("123456") },
                { MyKeys.LoginInfo_req_accounttype, 1 }
            });
            Assert.Equal(enHSMessageType.Response, reply.MsgType);
        }

        /// <summary>Starts the server and the client, signs in, shows the main window, runs the test on it and closes all.</summary>
        public static void WithMainWindow(string account, Action<MainForm> test)
        {
            using (new Exchange())
            {
                GarriRel.Tests.Ui.Run(() =>
                {
                    SignIn(account);
                    using (var main = new MainForm())
                    {
                        main.Show();
                        test(main);
                        main.Close();
                    }
                });
            }
        }

        public void Dispose()
        {
            Program.Stop();
            try { m_server.Kill(); } catch (InvalidOperationException) { }
            m_server.Dispose();
        }
    }

    /// <summary>Reaches into a window as a user would: its named controls, its buttons, its message boxes.</summary>
    public static class Window
    {
        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>Clicks an entry of the main window's menu.</summary>
        public static void Menu(MainForm main, string item)
        {
            main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Single(i => i.Name == item).PerformClick();
        }

        /// <summary>
        /// Runs open, which shows a modal dialog of type T and returns once it is closed; from a timer inside the
        /// dialog's own loop, steps act on the dialog once it shows (the dialog is closed if they throw, or if it is
        /// still open 20 s later). Returns the closed dialog; rethrows what steps threw.
        /// </summary>
        public static T Modal<T>(Action open, Action<T> steps) where T : Form
        {
            T dialog = null;
            Exception error = null;
            var watch = new Stopwatch();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (dialog == null)
                    {
                        dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                        if (dialog != null)
                        {
                            try { steps(dialog); }
                            catch (Exception ex) { error = ex; dialog.Close(); }
                            watch.Start();
                        }
                    }
                    else if (watch.ElapsedMilliseconds > 20000 && dialog.Visible)
                    {
                        dialog.Close();
                    }
                };
                timer.Start();
                open();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.NotNull(dialog);
            return dialog;
        }

        /// <summary>
        /// Closes every message box that opens while the test runs (from a timer, so also inside the box's own
        /// loop) and keeps its texts.
        /// </summary>
        public static List<string> CloseMessageBoxes()
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
                    box.Close();
                }
            };
            timer.Start();
            return texts;
        }
    }
}
