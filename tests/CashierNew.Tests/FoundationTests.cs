/*
 * Tests the layers that the device and payment jobs rest on, each through its real entry point.
 * The UpdateUI interception is driven through a PolicyInjection proxy, the signed HTTP request
 * through a local HttpListener and the encrypted socket frame through a local WebSocket server.
 * The settings store is checked by saving and reloading, the trade rows by binding them in a real
 * MxListView, the dialog by its Escape key, and MxUiManage by routing numbered messages to a child
 * page. Shared endpoints, settings and the current form are replaced only for a test and put back
 * in finally blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.adapter;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Newtonsoft.Json.Linq;
using WebSocketSharp.Server;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The foundation under the jobs: interception, the request sign, the socket frames, the
    /// local settings, the list adapters, the dialogs' keys and the routing of page messages.
    /// </summary>
    [Collection("client")]
    public class FoundationTests
    {
        private readonly ClientFixture client;

        public FoundationTests(ClientFixture client)
        {
            this.client = client;
            // Reset runs before each test because the shared fixture keeps state between tests.
            client.Reset();
        }

        [Fact]
        public void UpdateUIRunsOnTheCurrentFormsThreadOrOnTheCallersWithoutAForm()
        {
            // The probe is made by PolicyInjection.Create so its calls pass through the UpdateUI
            // handler; being a MarshalByRefObject lets it be wrapped.
            UiProbe probe = PolicyInjection.Create<UiProbe>();
            int uiThread = client.OnUi(() => Thread.CurrentThread.ManagedThreadId);
            // calls is static and survives earlier tests, so counts are checked relative to this
            // value.
            int calls = UiProbe.calls;

            // mark(3) returns 3 + 4 = 7, so the return value passes back through the handler. The
            // thread id then shows the body ran on the UI thread, not on the test's thread.
            Assert.Equal(7, probe.mark(3));
            Assert.Equal(calls + 1, UiProbe.calls);
            Assert.Equal(uiThread, UiProbe.threadId);
            Assert.NotEqual(uiThread, Thread.CurrentThread.ManagedThreadId);

            BaseForm current = MxUiManage.getInstance().currForm;
            // With no current form there is no UI thread to move to, so the call is expected on
            // the caller's thread.
            MxUiManage.getInstance().currForm = null;
            try
            {
                Assert.Equal(7, probe.mark(3));
            }
            finally
            {
                MxUiManage.getInstance().currForm = current;
            }
            Assert.Equal(calls + 2, UiProbe.calls);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, UiProbe.threadId);
        }

        [Fact]
        public void RequestSignIsTheMd5OfTheHeadersBodyAndKey()
        {
            client.Login();
            // The listener on the fixed port 18093 answers in place of the server, so the sent
            // headers and body can be inspected.
            System.Net.HttpListener listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18093/");
            listener.Start();
            System.Collections.Specialized.NameValueCollection headers = null;
            string body = null;
            // Every request is answered; the one of requestBaiduToken is kept.
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    // GetContext blocks. Closing the listener in finally makes it throw, which
                    // ends this task.
                    System.Net.HttpListenerContext ctx = listener.GetContext();
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        string text = reader.ReadToEnd();
                        if (ctx.Request.Url.AbsolutePath == "/api/Sound/baiduToken")
                        {
                            body = text;
                            headers = ctx.Request.Headers;
                        }
                    }
                    // The answer has the success shape, status 1 and data.token t, and result is
                    // later checked against it.
                    byte[] answer = Encoding.UTF8.GetBytes("{\"status\":1,\"message\":\"\",\"data\":{\"token\":\"t\"}}");
                    // The length is set before writing, and closing the output stream completes
                    // the response.
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.OutputStream.Close();
                }
            });
            // HTTP is a static base URL that every request uses, so it is saved and restored.
            string old = HttpAction.HTTP;
            JObject result = null;
            HttpAction.HTTP = "http://127.0.0.1:18093";
            try
            {
                // The argument holds a space and non-ASCII text, and the sign has to cover the
                // body exactly as it was sent.
                HttpAction.requestBaiduToken("http://127.0.0.1/语音 合成", j => result = j);
                ClientFixture.waitFor(() => result != null, 10000, "no answer");
            }
            finally
            {
                HttpAction.HTTP = old;
                listener.Close();
            }

            Assert.Equal("t", (string)result["token"]);
            Assert.Contains("\"url\"", body);
            Assert.Equal(CashierPool.loginResult.AccessToken, headers["accessToken"]);
            Assert.Equal("zh-cn", headers["lang"]);
            // The expected sign joins the header values as name=value pairs with &, in
            // alphabetical order of name. Then come body= with the raw body and key= with URL_KEY.
            // Its MD5 in lowercase hex has to equal the sign header.
            string signed = "accessToken=" + headers["accessToken"] + "&appType=" + headers["appType"] + "&appVersion=" + headers["appVersion"]
                + "&lang=zh-cn&nonceStr=" + headers["nonceStr"] + "&timestamp=" + headers["timestamp"] + "&uuid=" + headers["uuid"]
                + "&body=" + body + "&key=" + MxConfig.Default.URL_KEY;
            using (MD5 md5 = MD5.Create())
            {
                string expected = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("x2")));
                Assert.Equal(expected, headers["sign"]);
            }
        }

        [Fact]
        public void SocketFramesReadBackWithTheServersAesScheme()
        {
            client.Login();
            // FrameSink at /socket receives what the client sends to this server on port 18094.
            WebSocketServer server = new WebSocketServer("ws://127.0.0.1:18094");
            server.AddWebSocketService<FrameSink>("/socket");
            server.Start();
            // frames is static, so frames left by an earlier run are drained first.
            while (FrameSink.frames.TryTake(out string _))
            {
            }
            string old = MxConfig.Default.URL_SOCKET;
            SocketAction socket = new SocketAction();
            string frame;
            try
            {
                // The socket URL points at the local server just around initClient. finally sets
                // it back again if anything throws.
                MxConfig.Default["URL_SOCKET"] = "ws://127.0.0.1:18094/socket";
                socket.initClient();
                MxConfig.Default["URL_SOCKET"] = old;
                // The first frame after the connection is awaited for up to 10 s.
                Assert.True(FrameSink.frames.TryTake(out frame, 10000), "no frame");
            }
            finally
            {
                MxConfig.Default["URL_SOCKET"] = old;
                socket.disConnect(true);
                server.Stop();
            }

            // The key has to be exactly 16 UTF-8 bytes, an AES-128 key.
            byte[] key = Encoding.UTF8.GetBytes(MxKey.Default.Socket_aes_key);
            Assert.Equal(16, key.Length);
            using (Aes aes = Aes.Create())
            {
                // ECB with PKCS7 uses no IV. The frame is the Base64 of the cipher text, which
                // decrypts to JSON.
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                byte[] cipher = Convert.FromBase64String(frame);
                string text = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
                JObject json = JObject.Parse(text);
                // The first frame carries action 1000 and the login's accessToken. Names are
                // matched ignoring case.
                Assert.Equal(1000, (int)json.GetValue("action", StringComparison.OrdinalIgnoreCase));
                JObject data = (JObject)json.GetValue("data", StringComparison.OrdinalIgnoreCase);
                Assert.Equal(CashierPool.loginResult.AccessToken, (string)data.GetValue("accessToken", StringComparison.OrdinalIgnoreCase));
            }
        }

        [Fact]
        public void CheckoutSettingSavedReadsBackAlsoFromTheFile()
        {
            SettingCheckout before = CashierConfig.getCheckoutSetting();
            try
            {
                SettingCheckout s = CashierConfig.getCheckoutSetting();
                s.VoiceCheckout = SettingCheckout.VoidType.ORDER_AMOUNT;
                s.GasVoice = SettingCheckout.GasVoiceType.GUN_PAY_TYPE;
                // Each saved value differs from the old one (+4, negated, other enum values), so
                // reading back stale values fails the asserts.
                s.CheckoutWindowTime = before.CheckoutWindowTime + 4;
                s.IsSlowSpeech = !before.IsSlowSpeech;
                CashierConfig.SaveSetting("checkout_setting", s);

                // As the settings page reads it, then as the next start reads it (from the file).
                for (int i = 0; i < 2; i++)
                {
                    SettingCheckout read = CashierConfig.getCheckoutSetting();
                    Assert.Equal(SettingCheckout.VoidType.ORDER_AMOUNT, read.VoiceCheckout);
                    Assert.Equal(SettingCheckout.GasVoiceType.GUN_PAY_TYPE, read.GasVoice);
                    Assert.Equal(before.CheckoutWindowTime + 4, read.CheckoutWindowTime);
                    Assert.Equal(!before.IsSlowSpeech, read.IsSlowSpeech);
                    // Clearing the private static userConfig by reflection makes the second pass
                    // load from the file.
                    typeof(CashierConfig).GetField("userConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
            }
            finally
            {
                // The old setting is saved back so the file ends as it began.
                CashierConfig.SaveSetting("checkout_setting", before);
            }
        }

        [Fact]
        public void TradeListShowsARefundRowWithAMinus()
        {
            TradeData pay = new TradeData { Type = 1, OrderAmount = 30m, Module = "cashier" };
            // The refund row shows -(RefundAmount + RefundCouponAmount) = -(12.30 + 0.20) =
            // -12.50, not its OrderAmount. The pay row shows OrderAmount 30 as 30.00.
            TradeData refund = new TradeData { Type = 2, OrderAmount = 30m, RefundAmount = 12.30m, RefundCouponAmount = 0.20m, Module = "cashier" };
            string[][] rows = client.OnUi(() =>
            {
                // Rows are real controls, so the list is built and read on the UI thread.
                MxListView<TradeData> list = new MxListView<TradeData>();
                list.Size = new System.Drawing.Size(800, 300);
                list.setAdapter(new TradeAdapter());
                ListSource<TradeData> source = new ListSource<TradeData>();
                list.setSource(source);
                source.setDataList(new List<TradeData> { pay, refund });
                // Per the asserts, label7 holds the amount and label9 the text that carries the
                // refund marker.
                string[][] texts = list.Controls.OfType<TradeAdapter>()
                    .Select(r => new[] { r.Controls.Find("label7", false)[0].Text, r.Controls.Find("label9", false)[0].Text })
                    .ToArray();
                // A null list empties the view, and every row control is removed.
                source.setDataList(null);
                Assert.Empty(list.Controls.OfType<TradeAdapter>());
                list.Dispose();
                return texts;
            });

            Assert.Equal(2, rows.Length);
            Assert.Equal("30.00", rows[0][0]);
            Assert.Equal("-12.50", rows[1][0]);
            Assert.EndsWith("[退款]", rows[1][1]);
            Assert.DoesNotContain("[退款]", rows[0][1]);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DialogClosesOnEscapeOnlyWithACloseBox(bool closeBox)
        {
            bool closed = client.OnUi(() =>
            {
                MessageDialog dialog = new MessageDialog("测试");
                dialog.ControlBox = closeBox;
                ((Form)dialog).Show(client.Host);
                // Escape is sent to the dialog's innermost first control as a key pressed there.
                // OnPreviewKeyDown is protected, so it is called by reflection.
                Control inner = dialog.Controls[0].Controls[0];
                typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(inner, new object[] { new PreviewKeyDownEventArgs(Keys.Escape) });
                // Either disposal or hiding counts as closed. A dialog still open is closed here
                // so it does not stay on the host.
                bool gone = dialog.IsDisposed || !dialog.Visible;
                if (!gone)
                {
                    dialog.Close();
                }
                return gone;
            });
            Assert.Equal(closeBox, closed);
        }

        [Fact]
        public void SendMessageReachesTheActionMethodOfAPageInFormChild()
        {
            client.Login();
            try
            {
                string title = client.OnUi(() =>
                {
                    // showChildForm makes FormChild the current form and puts a ChildSendCard into
                    // its childContainer as the current child page.
                    MxUiManage.getInstance().showChildForm<FormChild, ChildSendCard>();
                    BaseForm page = MxUiManage.getInstance().currChildForm;
                    Assert.IsType<ChildSendCard>(page);
                    Assert.Contains(page, MxUiManage.getInstance().currForm.childContainer.Controls.Cast<Control>());
                    Assert.IsType<FormChild>(MxUiManage.getInstance().currForm);
                    return page.Title;
                });
                Assert.Equal("实体卡发卡", title);
                // state reads lbState on the UI thread each time. Asserting right after each
                // sendMessage shows the delivery has finished once it returns.
                Func<string> state = () => client.OnUi(() => MxUiManage.getInstance().currChildForm.Controls.Find("lbState", true)[0].Text);

                // sendMessage hands the number to the page's method that carries it.
                // MEMBER_NOT_FOUND sets the state text for a new member.
                MxUiManage.getInstance().sendMessage<ChildSendCard>(ChildSendCard.MEMBER_NOT_FOUND);
                Assert.Equal("新会员，发卡时将同时开卡", state());

                // MEMBER_FOUND carries a MemberData, and its LevelName is joined into the state
                // text.
                MxUiManage.getInstance().sendMessage<ChildSendCard>(ChildSendCard.MEMBER_FOUND, new MemberData { LevelName = "金卡会员" });
                Assert.Equal("已是会员：金卡会员", state());

                // No method carries this number: nothing happens.
                MxUiManage.getInstance().sendMessage<ChildSendCard>(4242, "x");
                Assert.Equal("已是会员：金卡会员", state());
            }
            finally
            {
                // Showing HostForm brings the UI back to the fixture's host form for later tests.
                client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
            }
        }
    }

    /// <summary>
    /// Records how often the intercepted call ran and on which thread. The fields are static, so
    /// the test reads them without going through the proxy.
    /// </summary>
    public class UiProbe : MarshalByRefObject
    {
        public static int calls;

        public static int threadId;

        /// <summary>
        /// UpdateUI marks this method for the interception that moves the call onto the current
        /// form's thread.
        /// </summary>
        [UpdateUI]
        public int mark(int n)
        {
            calls++;
            threadId = Thread.CurrentThread.ManagedThreadId;
            return n + 4;
        }
    }

    /// <summary>
    /// The server makes a behavior for each connection, so frames go into a static collection that
    /// the test takes from.
    /// </summary>
    public class FrameSink : WebSocketBehavior
    {
        public static readonly BlockingCollection<string> frames = new BlockingCollection<string>();

        protected override void OnMessage(WebSocketSharp.MessageEventArgs e)
        {
            frames.Add(e.Data);
        }
    }
}
