using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    [Collection("client")]
    public class SessionTests
    {
        private readonly ClientFixture client;

        public SessionTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
        }

        [Fact]
        public void PasswordLoginLoadsTheSession()
        {
            client.Login("admin");
            Assert.False(string.IsNullOrEmpty(CashierPool.loginResult.AccessToken));
            Assert.Contains("pay_refund", CashierPool.permissionList);
            Assert.NotNull(CashierPool.printSetting);
            Assert.StartsWith(System.IO.Path.GetDirectoryName(typeof(ClientFixture).Assembly.Location), AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void SavedCaptureSettingWithoutARegionDoesNotStopTheLogin()
        {
            client.Login();
            SettingIdentify saved = CashierConfig.getIdentifySetting();
            CashierConfig.SaveSetting(CashierConfig.IDENTIFY_SETTING, new SettingIdentify { IsOpenMonitor = true, Type = IdentifyType.CAPTURE });
            CashierPool.curCaptureData = null;
            try
            {
                // initLogin throws if IdentifyUtil.start does, and the steps after it never run.
                client.OnUi(() => CashierNew.application.app.controller.InitController.getInstance().initLogin());
            }
            finally
            {
                CashierConfig.SaveSetting(CashierConfig.IDENTIFY_SETTING, saved);
                CashierPool.identifySetting = saved;
                client.OnUi(() => IdentifyUtil.stop());
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            bool? result = null;
            client.OnUi(() => HttpAction.Login("admin", "wrong-password", "", false, b => result = b));
            ClientFixture.waitFor(() => result.HasValue, 10000, "no login answer");
            Assert.False(result.Value);
            ClientFixture.waitFor(() => toastText().Contains("登录失败:账号或密码错误"), 5000, "no toast with the server's message");
        }

        [Fact]
        public void QrCodeLoginAfterScanAndConfirm()
        {
            LoginCodeResult code = null;
            client.OnUi(() => HttpAction.getLoginCode(r => code = r));
            ClientFixture.waitFor(() => code != null, 10000, "no login code");
            Assert.Contains(code.CodeNum, code.Url);

            // Scanned but not confirmed: the poll answers false (the window shows "已扫码").
            client.Admin("scanLogin", new { codeNum = code.CodeNum, username = "cashier", confirm = false });
            bool? scanned = null;
            client.OnUi(() => HttpAction.queryLoginCode(code.CodeNum, b => scanned = b));
            ClientFixture.waitFor(() => scanned.HasValue, 10000, "no answer to the scanned code");
            Assert.False(scanned.Value);

            client.Admin("scanLogin", new { codeNum = code.CodeNum, username = "cashier" });
            bool? login = null;
            client.OnUi(() => HttpAction.queryLoginCode(code.CodeNum, b => login = b));
            ClientFixture.waitFor(() => login.HasValue, 10000, "no answer to the confirmed code");
            Assert.True(login.Value);
            Assert.Equal("cashier", CashierPool.loginResult.UserInfo.Username);
            Assert.DoesNotContain("pay_refund", CashierPool.permissionList);
        }

        [Theory]
        [InlineData("123456", true)]
        [InlineData("000000", false)]
        public void SmsLoginWithTheSentCode(string code, bool loggedIn)
        {
            client.Login("cashier");
            bool? result = null;
            bool sent = false;
            client.OnUi(() => HttpAction.userSendSms("13800000002", () => sent = true));
            ClientFixture.waitFor(() => sent, 10000, "the code was not sent");
            client.OnUi(() => HttpAction.userSendLogin("13800000002", code, b => result = b));
            if (loggedIn)
            {
                ClientFixture.waitFor(() => result.HasValue, 10000, "no SMS login answer");
                Assert.Equal("admin", CashierPool.loginResult.UserInfo.Username);
            }
            else
            {
                ClientFixture.waitFor(() => toastText().Contains("验证码错误"), 10000, "no toast for the wrong code");
                Assert.False(result.HasValue);
                Assert.Equal("cashier", CashierPool.loginResult.UserInfo.Username);
            }
        }

        [Fact]
        public void SocketPush2002LogsOutToTheLoginWindow()
        {
            client.Login("admin");
            ClientFixture.waitFor(() => client.Admin("state")["data"].Value<int>("sockets") > 0 && SocketAction.getInstance().SocketLoginStatus, 15000, "socket not logged in");
            Assert.Equal(1, client.Admin("push", new { action = 2002 })["data"].Value<int>("pushed"));
            ClientFixture.waitFor(() => CashierPool.loginResult == null, 10000, "no logout after 2002");
            ClientFixture.waitFor(() => openForms().OfType<MessageDialog>().Any(), 5000, "no notice");
            Assert.IsType<FormLogin>(MxUiManage.getInstance().currForm);
            client.Reset();
        }

        /// <summary>
        /// The server's time check (1001) carries its clock in milliseconds: a clock that agrees
        /// passes quietly, one an hour off is warned of.
        /// </summary>
        [Fact]
        public void TimeCheckPushWarnsOnlyOfAClockThatIsOff()
        {
            client.Login("admin");
            ClientFixture.waitFor(() => client.Admin("state")["data"].Value<int>("sockets") > 0 && SocketAction.getInstance().SocketLoginStatus, 15000, "socket not logged in");
            long now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            Assert.Equal(1, client.Admin("push", new { action = 1001, data = new { currentTimestamp = now.ToString() } })["data"].Value<int>("pushed"));
            System.Threading.Thread.Sleep(1500);
            Assert.DoesNotContain("时间误差", toastText());
            client.Admin("push", new { action = 1001, data = new { currentTimestamp = (now - 3600000).ToString() } });
            ClientFixture.waitFor(() => toastText().Contains("时间误差"), 5000, "no warning of a clock an hour off");
        }

        [Fact]
        public void MainWindowShowsTheNetworkState()
        {
            client.Login("admin");
            ClientFixture.waitFor(() => SocketAction.getInstance().SocketLoginStatus, 15000, "socket not logged in");
            client.OnUi(() => MxUiManage.getInstance().showCheckoutForm());
            try
            {
                Label label = client.OnUi(() => (Label)Application.OpenForms.OfType<FormMain>().Single().Controls.Find("lbNetwork", true).Single());
                ClientFixture.waitFor(() => client.OnUi(() => label.Visible && label.Text == "网络良好"), 5000, "network state not shown");
            }
            finally
            {
                client.OnUi(() => MxUiManage.getInstance().hideForm<FormMain>());
            }
        }

        [Fact]
        public void AnswerMinus2LogsOutToTheLoginWindow()
        {
            client.Login("admin");
            CashierPool.loginResult.AccessToken = "no-such-session";
            client.OnUi(() => HttpAction.queryOrder(new SearchOrder(), 3, r => { }));
            ClientFixture.waitFor(() => CashierPool.loginResult == null, 10000, "no logout after -2");
            ClientFixture.waitFor(() => MxUiManage.getInstance().currForm is FormLogin, 5000, "login window not shown");
        }

        [Fact]
        public void ExpiredTokenIsRefreshedAndTheRequestReplayed()
        {
            client.Login("admin");
            string before = CashierPool.loginResult.AccessToken;
            Assert.True(client.Admin("expireToken", new { username = "admin" })["data"].Value<int>("expired") > 0);
            QueryOrderListResult answer = null;
            client.OnUi(() => HttpAction.queryOrder(new SearchOrder(), 3, r => answer = r));
            ClientFixture.waitFor(() => answer != null, 10000, "the request was not replayed");
            Assert.NotEqual(before, CashierPool.loginResult.AccessToken);
        }

        [Fact]
        public void BurstGuardSparesTheOrderList()
        {
            client.Login("admin");
            int answers = 0;
            client.OnUi(() =>
            {
                for (int i = 0; i < 17; i++)
                {
                    HttpAction.queryOrder(new SearchOrder(), 3, r => answers++);
                }
            });
            // The burst counter went past 15 without the exit.
            Dictionary<string, PostLimitData> limits = (Dictionary<string, PostLimitData>)typeof(HttpAction).GetField("limitData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(limits["/api/Order/orderList"].Count > 15);
            ClientFixture.waitFor(() => answers == 17, 15000, "not every order list was answered");
        }

        [Fact]
        public void CheckForUpdateWithoutAnUpdateOpensNoDialog()
        {
            client.Login("admin");
            client.OnUi(() => UpdateHelper.CheckUpdate());
            ClientFixture.waitFor(() => toastText().Contains("已是最新版本"), 10000, "no answer to the update check");
            Assert.Empty(UpdateHelper.updateDatas);
            Assert.Empty(openForms().OfType<CheckUpdateDialog>());
        }

        [Fact]
        public void AToastAfterTheCurrentWindowChangedIsSeenOnTop()
        {
            client.Login("admin");
            client.OnUi(() => DialogManage.getInstance().showToast("图片验证码错误"));
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormMain, ChildSetting>(false));
            client.OnUi(() => DialogManage.getInstance().showToast("已是最新版本!"));
            Toast toast = client.OnUi(() => Application.OpenForms.OfType<Toast>().Single(t => t.Visible && allText(t).Contains("已是最新版本!")));
            Assert.True(client.OnUi(() => toast.TopMost && toast.Owner == MxUiManage.getInstance().currForm));
            client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
        }

        private List<Form> openForms()
        {
            return client.OnUi(() => Application.OpenForms.Cast<Form>().ToList());
        }

        private string toastText()
        {
            return client.OnUi(() => string.Join("|", Application.OpenForms.OfType<Toast>().Where(t => t.Visible).SelectMany(t => allText(t))));
        }

        private static IEnumerable<string> allText(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(allText));
        }
    }
}
