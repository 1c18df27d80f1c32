using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
