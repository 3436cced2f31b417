using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The client's own requests (HttpAction and the controllers, as the pages call them) against
    /// the server stand-in: log in, charge, refund.
    /// </summary>
    [Collection("client")]
    public class ServerTests
    {
        private readonly ClientFixture client;

        public ServerTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
        }

        [Theory]
        [InlineData("admin", "654321")]
        [InlineData("nobody", "123456")]
        public void WrongPasswordOrUnknownUserIsRefusedAndTheSessionStays(string user, string psw)
        {
            client.Login();
            string token = CashierPool.loginResult.AccessToken;
            bool? result = null;
            client.OnUi(() => HttpAction.Login(user, psw, "", false, b => result = b));
            ClientFixture.waitFor(() => result.HasValue, 15000, "no login answer");

            Assert.False(result.Value);
            Assert.Equal(token, CashierPool.loginResult.AccessToken);
            Till.waitToast(client, "登录失败");
        }

        [Fact]
        public void MemberWalletPaymentCreatesATradeAndTakesItsIncomeFromTheWallet()
        {
            client.Login();
            decimal before = Till.wallet(client, 5003);
            int trades = (int)client.Admin("state")["data"]["trades"];

            TradeData trade = Till.payByMember(client, 5003, "10.00");

            Assert.Equal(5003, trade.MemberId);
            Assert.Equal("member_wallet", trade.PayType);
            Assert.Equal("SUCCESS", trade.PayStatus);
            Assert.InRange(trade.IncomeAmount, 0.01m, 10m);
            Assert.Equal(trades + 1, (int)client.Admin("state")["data"]["trades"]);
            Assert.Equal(before - trade.IncomeAmount, Till.wallet(client, 5003));
        }

        [Fact]
        public void ServerRefusesARefundOfMoreThanWasPaidAndTheWalletStays()
        {
            client.Login();
            TradeData trade = Till.payByMember(client, 5003, "6.00");
            decimal wallet = Till.wallet(client, 5003);

            client.OnUi(() => HttpAction.refund(trade.TradeId, (trade.IncomeAmount + 0.01m).ToString("0.00"), trade.PayType, "退款中", "多退", 0, false));

            // The server's answer names what is left to refund; the page's own check does not.
            Till.waitToast(client, "退款金额不能大于可退金额（可退" + trade.IncomeAmount.ToString("0.00"));
            Assert.Equal(wallet, Till.wallet(client, 5003));
        }

        [Fact]
        public void ABarePostIsRefusedAndTheServerStillAnswers()
        {
            // What `curl -X POST` sends without -d: no body and no Content-Length.
            using (TcpClient c = new TcpClient("127.0.0.1", 18080))
            using (StreamReader r = new StreamReader(c.GetStream()))
            {
                byte[] post = Encoding.ASCII.GetBytes("POST /admin/state HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                c.GetStream().Write(post, 0, post.Length);
                Assert.Contains("411", r.ReadLine());
            }
            // The server's handler of that request runs on after the 411.
            Thread.Sleep(1000);
            Assert.Equal(1, (int)client.Admin("state")["status"]);
        }

        [Theory]
        [InlineData("", "请输入退款金额")]
        [InlineData("0", "请输入大于0的退款金额")]
        [InlineData("-5", "请输入大于0的退款金额")]
        [InlineData("30.01", "退款金额不能大于可退金额")]
        public void TradeControllerChecksTheAmountBeforeAsking(string amount, string message)
        {
            client.Login();
            TradeData trade = new TradeData();
            trade.TradeId = 1;
            trade.PayType = "wx_pay";
            trade.IncomeAmount = 50m;

            // 20.00 of 50.00 refunded already: 30.00 is left.
            client.OnUi(() => TradeController.getInstance().refund(trade, amount, 20m, "", false));

            Till.waitToast(client, message);
            Assert.False(client.OnUi(() => Application.OpenForms.OfType<ConfirmDialog>().Any(f => f.Visible)));
        }
    }

    /// <summary>
    /// Payments as the pages start them, and what the client shows.
    /// </summary>
    internal static class Till
    {
        /// <summary>
        /// The member page's wallet payment (after the wallet password): MainController.goPay with
        /// the coupons already settled. Returns the trade that the program fetches after success.
        /// </summary>
        public static TradeData payByMember(ClientFixture client, long memberId, string amount)
        {
            PayData payData = new PayData();
            payData.Amount = amount;
            payData.PayAmount = amount;
            payData.ProductAmount = amount;
            payData.UnDiscountAmount = "";
            payData.MemberId = memberId;
            payData.PayType = "member_wallet";
            return pay(client, () => MainController.getInstance().goPay(payData, true));
        }

        /// <summary>
        /// The cashier page's payment with a scanned pay code: MainController.checkout.
        /// </summary>
        public static TradeData payByCode(ClientFixture client, string code, string amount)
        {
            PayData payData = new PayData();
            payData.Amount = amount;
            payData.PayAmount = amount;
            payData.ProductAmount = amount;
            payData.UnDiscountAmount = "";
            payData.AuthCode = code;
            return pay(client, () => MainController.getInstance().checkout(payData));
        }

        private static TradeData pay(ClientFixture client, Action start)
        {
            TradeData before = CashierPool.CUR_TRADE;
            client.OnUi(() =>
            {
                // A result window still open from an earlier payment would refuse this one.
                foreach (PayResultDialog dialog in Application.OpenForms.OfType<PayResultDialog>().ToList())
                {
                    dialog.Close();
                }
                start();
            });
            ClientFixture.waitFor(() => CashierPool.CUR_TRADE != null && CashierPool.CUR_TRADE != before, 15000, "no trade detail after the payment");
            return CashierPool.CUR_TRADE;
        }

        /// <summary>
        /// A pay code of WeChat's kind that the server has not seen in this run.
        /// </summary>
        public static string wxCode()
        {
            return "13" + (DateTime.Now.Ticks % 10000000000000000L).ToString("0000000000000000");
        }

        public static decimal wallet(ClientFixture client, long memberId)
        {
            JObject member = (JObject)client.Admin("state")["data"]["members"].First(m => (long)m["memberId"] == memberId);
            return (decimal)member["remainAmount"];
        }

        /// <summary>
        /// Waits until the toast shows a text that contains message.
        /// </summary>
        public static void waitToast(ClientFixture client, string message)
        {
            string seen = "";
            try
            {
                ClientFixture.waitFor(() => (seen = toastText(client)).Contains(message), 20000, "");
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("toast \"" + message + "\" not shown; shown: " + seen);
            }
        }

        private static string toastText(ClientFixture client)
        {
            return client.OnUi(() => string.Join("\n", Application.OpenForms.OfType<Toast>().Where(f => f.Visible).Select(f => texts(f))));
        }

        private static string texts(Control control)
        {
            return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(c => texts(c)));
        }
    }
}
