/*
 * Covers start-up: signing in against a server held by an Exchange instance, signing in with a
 * wrong password, and a request sent when no server listens. SignInForm shows LoginForm, fills
 * account and password and presses b_login without waiting, and each test then waits for the
 * outcome it expects. The two sign-in tests run their UI inside Ui.Run while the Exchange from the
 * using block is alive.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarriRel.Tests;
using GarriRel.message;
using Xunit;

namespace ExchangeRiskClient.Tests
{
    public class StartTests
    {
        private static LoginForm SignInForm(string account, string password)
        {
            var login = new LoginForm();
            login.Show();
            Window.Get<TextBox>(login, "tb_account").Text = account;
            Window.Get<TextBox>(login, "tb_password").Text = password;
            Window.Click(login, "b_login");
            return login;
        }

        [Fact]
        public void SignInLoadsLoginContractsAndQuotesAndShowsMainWindow()
        {
            using (new Exchange())
            {
                Ui.Run(() =>
                {
                    var login = SignInForm("admin", "123456");
                    Assert.True(Ui.WaitUntil(() => login.DialogResult == DialogResult.OK));

                    // Sign-in fills GlobalInfo: a session id, three contracts, and for each
                    // contract a quote with five buy price levels whose first sell price lies
                    // above the first buy price.
                    Assert.False(string.IsNullOrEmpty(GlobalInfo.g_oLoginInfo.m_szSessionId));
                    Assert.Equal(3, GlobalInfo.g_oContractList.Count);
                    Assert.All(GlobalInfo.g_oContractList, c =>
                    {
                        Assert.True(c.QuoteInfo.n > 0);
                        Assert.Equal(5, c.QuotePVInfo.b.Count);
                        Assert.True(c.QuotePVInfo.s[0].p > c.QuotePVInfo.b[0].p);
                    });

                    // The login form is disposed before MainForm is built and shown.
                    login.Dispose();
                    using (var main = new MainForm())
                    {
                        main.Show();
                        Assert.StartsWith("交易所风控客户端", main.Text);
                    }
                });
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessageAndTheDialogStays()
        {
            using (new Exchange())
            {
                Ui.Run(() =>
                {
                    var boxes = Window.CloseMessageBoxes();
                    var login = SignInForm("admin", "wrong");
                    Assert.True(Ui.WaitUntil(() => boxes.Count > 0));

                    Assert.Contains("账号或密码错误", boxes[0]);
                    // DialogResult None means the login dialog stays open for another try, with
                    // the button enabled again.
                    Assert.Equal(DialogResult.None, login.DialogResult);
                    Assert.True(Window.Get<Button>(login, "b_login").Enabled);
                    login.Dispose();
                });
            }
        }

        [Fact]
        public void EveryRequestIsAnsweredEvenWhenTheServerIsDown()
        {
            // FreePort gives a port with no listener, so every request to this address fails to
            // connect.
            Program.Start("http://127.0.0.1:" + Exchange.FreePort() + "/");
            try
            {
                var reply = Exchange.Request((int)MessageID.ID_Monitor_HoldorderDetail, new Dictionary<string, object> { { "page", 0 } });

                // The error reply still carries the request's MsgId, so a caller waiting on that
                // id is answered.
                Assert.Equal((int)MessageID.ID_Monitor_HoldorderDetail, reply.MsgId);
                Assert.Equal(enHSMessageType.Error, reply.MsgType);
                Assert.False(string.IsNullOrEmpty(((ErrMsg)reply.Content).FormatErrMessage));
            }
            finally
            {
                // Stop runs in finally, so a failed assertion does not leave the client running
                // for later tests.
                Program.Stop();
            }
        }
    }
}
