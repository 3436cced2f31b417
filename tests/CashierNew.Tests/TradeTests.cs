using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using Device.print;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The trade jobs as the program runs them against the server stand-in: the trade
    /// list, the detail, refunds, reprints, pay status, invoices, pre-authorisations, settlement
    /// and hand-over; then the checks TradeController.refund makes, in their order.
    /// </summary>
    [Collection("client")]
    public class TradeTests
    {
        private readonly ClientFixture client;

        public TradeTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
        }

        [Fact]
        public void TradeListFiltersByPayTypeAndItsTotalsCountANewTrade()
        {
            client.Login();
            string wx = payTypeKey("微信");
            QueryTradeListResult before = list(wx);

            TradeData trade = pay("7.70");

            QueryTradeListResult after = list(wx);
            Assert.Contains(after.TradeList, t => t.TradeId == trade.TradeId);
            Assert.All(after.TradeList, t => Assert.Equal(trade.PayType, t.PayType));
            Assert.Equal(decimal.Parse(before.SumInfo.OrderAmount) + 7.70m, decimal.Parse(after.SumInfo.OrderAmount));
            Assert.Equal(int.Parse(before.SumInfo.OrderCount) + 1, int.Parse(after.SumInfo.OrderCount));
            Assert.DoesNotContain(list(payTypeKey("支付宝")).TradeList, t => t.TradeId == trade.TradeId);
        }

        [Fact]
        public void ScannedReceiptCodeOpensItsTrade()
        {
            client.Login();
            TradeData trade = pay("2.20");
            client.OnUi(() => MxUiManage.getInstance().showCheckoutForm());
            CashierPool.CUR_TRADE = null;
            bool open = CashierPool.scanSetting.OpenScanTrade;
            CashierPool.scanSetting.OpenScanTrade = true;
            try
            {
                // The receipt's bar code is "00" + the trade id.
                client.OnUi(() => MainController.requestCode(Device.scanner.Code_Type.NO_DELAY, "00" + trade.TradeId));
                ClientFixture.waitFor(() => CashierPool.CUR_TRADE != null && CashierPool.CUR_TRADE.TradeId == trade.TradeId, 10000, "the scanned trade was not opened");
            }
            finally
            {
                CashierPool.scanSetting.OpenScanTrade = open;
            }
        }

        [Fact]
        public void SearchThatHitsOneTradeOpensItsDetail()
        {
            client.Login();
            TradeData trade = pay("3.30");
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>());
            ClientFixture.waitFor(() => MxUiManage.getInstance().currChildForm is ChildTrade, 5000, "trade tab not shown");
            CashierPool.CUR_TRADE = null;

            client.OnUi(() => HttpAction.queryMainTrade(DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                "", null, null, null, "", "", 1, 20, null, trade.TradeId.ToString()));

            ClientFixture.waitFor(() => MxUiManage.getInstance().currChildForm is ChildTradeDetail && CashierPool.CUR_TRADE != null, 10000, "detail not opened");
            Assert.Equal(trade.TradeId, CashierPool.CUR_TRADE.TradeId);
            client.OnUi(() => MxUiManage.getInstance().currForm.Hide());
        }

        [Fact]
        public void TradeListShownAgainByBackListsATradeMadeMeanwhile()
        {
            client.Login();
            ChildTrade list = client.OnUi(() =>
            {
                MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>();
                control<Label>(page<ChildTrade>(), "lbPage").Text = "";
                return page<ChildTrade>();
            });
            ClientFixture.waitFor(() => client.OnUi(() => control<Label>(list, "lbPage").Text) != "", 10000, "trade list not loaded");
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormChild, ChildSettle>());
            long tradeId = client.Admin("selfPay", new { amount = 3.40 })["data"].Value<long>("tradeId");

            client.OnUi(() => invoke(MxUiManage.getInstance().currForm, "lbBack_Click"));

            ListSource<TradeData> rows = field<ListSource<TradeData>>(list, "listSource");
            ClientFixture.waitFor(() => client.OnUi(() => rows.getDataList().Any(t => t.TradeId == tradeId)), 10000, "the list was not loaded again");
            client.OnUi(() => MxUiManage.getInstance().currForm.Hide());
        }

        [Fact]
        public void PartThenFullRefundFromTheDetailPrintsTwoRefundReceipts()
        {
            client.Login();
            TradeData trade = pay("9.00");
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                refund(trade, "4.00", 0m);
                printer.waitFor("4.00");
                refund(fetch(trade.TradeId), "5.00", 4m);
                printer.waitFor("5.00");
                Assert.Contains("退款凭证", printer.text());
            }
            TradeData after = fetch(trade.TradeId);
            Assert.Equal(9m, after.RefundList.Sum(r => r.RefundAmount));
            Assert.Equal("已全额退款", after.PayStatusText);
        }

        [Fact]
        public void ShortcutRefundDialogFindsTheTradeRefusesTooMuchAndRefundsTheRest()
        {
            client.Login();
            TradeData trade = pay("6.00");
            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().shortcutRefund()));
            ShortcutRefundDialog dialog = null;
            ClientFixture.waitFor(() => (dialog = shown<ShortcutRefundDialog>()) != null, 5000, "shortcut refund dialog not shown");

            client.OnUi(() => { control<TextBox>(dialog, "tbTradeId").Text = "00" + trade.TradeId; control<Button>(dialog, "btnQuery").PerformClick(); });
            ClientFixture.waitFor(() => client.OnUi(() => control<Label>(dialog, "lbIncome").Text) == "6.00", 10000, "trade not found");
            Assert.Equal(trade.TradeId, CashierPool.curRefundTrade.TradeId);

            client.OnUi(() => { control<TextBox>(dialog, "tbAmount").Text = "6.01"; control<Button>(dialog, "btnRefund").PerformClick(); });
            waitToast("退款金额不能大于可退金额");
            Assert.Null(shown<ConfirmDialog>());

            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.OnUi(() => control<TextBox>(dialog, "tbAmount").Text = "6.00");
                refundGap();
                client.Host.BeginInvoke(new Action(() => control<Button>(dialog, "btnRefund").PerformClick()));
                confirm();
                printer.waitFor("6.00");
            }
            ClientFixture.waitFor(() => shown<ShortcutRefundDialog>() == null, 5000, "dialog still open");
            // The dialog is closed, not only disposed: its owner takes input again.
            Assert.True(client.OnUi(() => MxUiManage.getInstance().currForm.Enabled));
            Assert.Equal("已全额退款", fetch(trade.TradeId).PayStatusText);
        }

        [Fact]
        public void ReprintOfAReceiptCountsUpAndARefundReceiptIsReprinted()
        {
            client.Login();
            TradeData trade = pay("8.00");
            refund(trade, "2.00", 0m);
            trade = fetch(trade.TradeId);
            int prints = trade.PrintCount;
            int refundPrints = trade.RefundList[0].PrintCount;
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.OnUi(() => TradeController.getInstance().printTrade(trade));
                printer.waitFor("流水编号：" + trade.TradeId);
                until(() => fetch(trade.TradeId).PrintCount == prints + 1, "trade print count not raised");

                // A refund receipt's reprint, by design, reports no count.
                client.OnUi(() => TradeController.getInstance().printRefund(trade));
                printer.waitFor("退款凭证");
                Assert.Equal(refundPrints, fetch(trade.TradeId).RefundList[0].PrintCount);
            }
        }

        [Fact]
        public void PayStatusCheckShowsTheTradesStatus()
        {
            client.Login();
            TradeData trade = pay("4.40");

            client.OnUi(() => TradeController.getInstance().checkPayStatus(trade));

            waitToast("当前订单支付状态：" + trade.PayStatusText);
        }

        [Fact]
        public void InvoiceIsAppliedForAndBothQrSlipsArePrinted()
        {
            client.Login();
            TradeData trade = pay("12.00");
            InvoiceSettingData setting = new InvoiceSettingData();
            setting.Status = 1;
            setting.ProductName = "餐饮服务";
            client.OnUi(() => HttpAction.updateInvoiceInfo(setting));
            waitToast("发票设置更新成功");

            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().showOpenInvoice(trade)));
            OpenInvoiceDialog dialog = null;
            ClientFixture.waitFor(() => (dialog = shown<OpenInvoiceDialog>()) != null, 5000, "invoice dialog not shown");
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.OnUi(() => control<Button>(dialog, "btnApply").PerformClick());
                printer.waitFor("fee=12.00");
                Assert.Contains("开票成功", client.OnUi(() => control<Label>(dialog, "lbResult").Text));

                client.OnUi(() => control<Button>(dialog, "btnSelf").PerformClick());
                printer.waitFor("checkMember=2");
                Assert.Contains("扫码开票", printer.text());
            }
            client.OnUi(() => dialog.Close());
        }

        [Fact]
        public void PreAuthorisationIsRevokedOrFinishedAndLeavesTheDepositList()
        {
            client.Login();
            TradeData revoked = pay("21.00", true);
            TradeData finished = pay("22.00", true);
            Assert.Equal(2, finished.PosType);
            Assert.Contains(deposits(), t => t.TradeId == finished.TradeId);

            refundGap();
            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().authRevoke(revoked)));
            confirm();
            until(() => fetch(revoked.TradeId).PayStatus == "REVOKED", "deposit not revoked");

            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().authFinish(finished, "15.00")));
            confirm();
            until(() => fetch(finished.TradeId).RelevancePosType == 4, "deposit not finished");
            Assert.DoesNotContain(deposits(), t => t.TradeId == finished.TradeId || t.TradeId == revoked.TradeId);
            client.OnUi(() => MxUiManage.getInstance().currForm.Hide());
        }

        [Fact]
        public void SettlementThenHandOverLogsOutAndIsListedInTheRecords()
        {
            client.Login("cashier");
            pay("5.50");
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormChild, ChildSettle>());
            SettleAccountResult settle = null;
            ClientFixture.waitFor(() => (settle = field<SettleAccountResult>(page<ChildSettle>(), "settleAccountResult")) != null, 10000, "no settlement");
            Assert.True(decimal.Parse(settle.SumInfo.TotalOrderAmount) >= 5.50m);

            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormChild, ChildHandOver>());
            SettleResult duty = null;
            ClientFixture.waitFor(() => (duty = field<SettleResult>(page<ChildHandOver>(), "settleResult")) != null, 10000, "no shift statistics");
            client.Host.BeginInvoke(new Action(() => invoke(page<ChildHandOver>(), "btnHandOver_Click")));
            confirm();
            ClientFixture.waitFor(() => CashierPool.loginResult == null && MxUiManage.getInstance().currForm is FormLogin, 10000, "not logged out");

            client.Login("cashier");
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormChild, ChildHandOverRecord>());
            ListView records = client.OnUi(() => control<ListView>(page<ChildHandOverRecord>(), "lvRecord"));
            ClientFixture.waitFor(() => client.OnUi(() => records.Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text == duty.Data.EndTime)), 10000, "hand-over not in the records");
            client.OnUi(() => MxUiManage.getInstance().currForm.Hide());
            client.Login();
        }

        // ---- TradeController.refund: its checks in order ----

        [Theory]
        [InlineData("union_offline")]
        [InlineData("union_qrcode")]
        public void OfflineUnionPayIsRefusedBeforeTheAmountIsRead(string payType)
        {
            client.Login();
            TradeData trade = rule(payType, 0);

            client.OnUi(() => TradeController.getInstance().refund(trade, "", 0m, "", false));

            waitToast("PC端无法处理线下银联退款操作");
        }

        [Fact]
        public void AmountBoundComesBeforeTheDeskComparison()
        {
            client.Login("cashier");
            TradeData trade = rule("wx_pay", 11);
            client.OnUi(() => atDesk(12, () => TradeController.getInstance().refund(trade, "10.01", 0m, "", false)));

            waitToast("退款金额不能大于可退金额");
            Assert.Null(shown<PermissionDialog>());
            Assert.Null(shown<ConfirmDialog>());
        }

        /// <summary>
        /// As the cashier (across_refund but no pay_refund): another desk's trade goes through
        /// across_refund and is asked at once; the own desk's trade, or an unknown desk on
        /// either side, is a normal refund that wants an authoriser.
        /// </summary>
        [Theory]
        [InlineData(12, 11, false)]
        [InlineData(11, 11, true)]
        [InlineData(0, 11, true)]
        [InlineData(12, 0, true)]
        public void DeskComparisonChoosesAcrossOrNormalRefund(long desk, long tradeDesk, bool asksAuthoriser)
        {
            client.Login("cashier");
            TradeData trade = rule("wx_pay", tradeDesk);

            client.Host.BeginInvoke(new Action(() => atDesk(desk, () => TradeController.getInstance().refund(trade, "1.00", 0m, "", false))));

            Form asked = null;
            ClientFixture.waitFor(() => (asked = (Form)shown<PermissionDialog>() ?? shown<ConfirmDialog>()) != null, 10000, "nothing asked");
            Assert.Equal(asksAuthoriser, asked is PermissionDialog);
            if (asked is PermissionDialog)
            {
                Assert.Contains("交易退款", client.OnUi(() => texts(asked)));
            }
            client.OnUi(() => asked.Close());
            ClientFixture.waitFor(() => shown<PermissionDialog>() == null && shown<ConfirmDialog>() == null, 5000, "dialog still open");
        }

        [Theory]
        [InlineData("member_wallet", "组合支付的子流水无法退款")]
        [InlineData("wx_pay", "组合支付的主流水操作退款")]
        public void MixedPaymentsWalletPartIsRefusedAndItsMainPartWarns(string payType, string message)
        {
            client.Login();
            TradeData trade = rule(payType, 0);
            trade.IsMixed = 1;

            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().refund(trade, "1.00", 0m, "", false)));

            Form asked = null;
            ClientFixture.waitFor(() => (asked = (Form)shown<MessageDialog>() ?? shown<ConfirmDialog>()) != null, 10000, "nothing shown");
            Assert.Contains(message, client.OnUi(() => texts(asked)));
            Assert.Equal(payType == "member_wallet", asked is MessageDialog);
            client.OnUi(() => asked.Close());
        }

        /// <summary>
        /// A refund answered with the cards the trade gave and that were used since: the
        /// confirmation names them before the refund is sent again.
        /// </summary>
        [Fact]
        public void UsedCardsOfTheRefundAnswerAreNamedInTheConfirmation()
        {
            client.Login();
            string answer = "{\"useTimesCardList\":[{\"title\":\"洗车次卡\",\"originTimes\":10,\"remainTimes\":7}],\"useCardList\":[{\"title\":\"5元无门槛券\"}]}";

            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().refundFindedCardUserRecord(1, "wx_pay", "1.00", "", answer, false)));

            ConfirmDialog asked = null;
            ClientFixture.waitFor(() => (asked = shown<ConfirmDialog>()) != null, 10000, "no confirmation asked");
            string text = client.OnUi(() => texts(asked));
            Assert.Contains("【洗车次卡】(10次,剩7次)", text);
            Assert.Contains("【5元无门槛券】", text);
            client.OnUi(() => asked.Close());
        }

        // ---- helpers ----

        /// <summary>
        /// The cashier page's payment with a new WeChat pay code (MainController.checkout); a
        /// deposit is the same payment marked as authorisation. Returns the trade fetched after it.
        /// </summary>
        private TradeData pay(string amount, bool deposit = false)
        {
            PayData payData = new PayData();
            payData.Amount = amount;
            payData.PayAmount = amount;
            payData.ProductAmount = amount;
            payData.UnDiscountAmount = "";
            payData.AuthCode = "13" + (DateTime.Now.Ticks % 10000000000000000L).ToString("0000000000000000");
            payData.IsAuthorization = deposit;
            TradeData before = CashierPool.CUR_TRADE;
            client.OnUi(() =>
            {
                foreach (PayResultDialog dialog in Application.OpenForms.OfType<PayResultDialog>().ToList())
                {
                    dialog.Close();
                }
                MainController.getInstance().checkout(payData);
            });
            ClientFixture.waitFor(() => CashierPool.CUR_TRADE != null && CashierPool.CUR_TRADE != before, 15000, "no trade after the payment");
            return CashierPool.CUR_TRADE;
        }

        /// <summary>
        /// The detail page's refund button: TradeController.refund, then the confirmation.
        /// </summary>
        private void refund(TradeData trade, string amount, decimal refunded)
        {
            int count = fetch(trade.TradeId).RefundList.Count;
            refundGap();
            client.Host.BeginInvoke(new Action(() => TradeController.getInstance().refund(trade, amount, refunded, "", false)));
            confirm();
            until(() => fetch(trade.TradeId).RefundList.Count == count + 1, "no refund recorded");
        }

        /// <summary>
        /// Polls a condition that asks the server, slowly enough for the client's burst guard.
        /// </summary>
        private static void until(Func<bool> condition, string message)
        {
            ClientFixture.waitFor(() => { System.Threading.Thread.Sleep(250); return condition(); }, 15000, message);
        }

        private static DateTime lastRefund = DateTime.MinValue;

        /// <summary>
        /// The client sends one refund per 5 seconds; a refund started sooner is dropped.
        /// </summary>
        private static void refundGap()
        {
            TimeSpan wait = lastRefund.AddSeconds(5.5) - DateTime.Now;
            if (wait > TimeSpan.Zero)
            {
                System.Threading.Thread.Sleep(wait);
            }
            lastRefund = DateTime.Now;
        }

        private void confirm()
        {
            ConfirmDialog dialog = null;
            ClientFixture.waitFor(() => (dialog = shown<ConfirmDialog>()) != null, 10000, "no confirmation asked");
            client.OnUi(() => invoke(dialog, "btnConfirm_Click"));
        }

        private TradeData fetch(long tradeId)
        {
            return query(null, tradeId.ToString(), -1).TradeList.First(t => t.TradeId == tradeId);
        }

        private QueryTradeListResult list(string payType)
        {
            return query(new List<object> { payType }, "", -1);
        }

        private List<TradeData> deposits()
        {
            return query(null, "", 2).TradeList;
        }

        private QueryTradeListResult query(List<object> payType, string search, int relevancePosType)
        {
            QueryTradeListResult result = null;
            client.OnUi(() => HttpAction.queryTrade("", "", 0, "", "", payType, null, null, "", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), "", "", 1, 100, null, search, relevancePosType, r => result = r));
            ClientFixture.waitFor(() => result != null, 10000, "no trade list");
            return result;
        }

        private static string payTypeKey(string name)
        {
            return CashierPool.tradeSearchFilter.PayTypeList.First(f => f.Value.Contains(name)).Key;
        }

        private static TradeData rule(string payType, long codeId)
        {
            TradeData trade = new TradeData();
            trade.TradeId = 1;
            trade.PayType = payType;
            trade.Module = "checkout";
            trade.IncomeAmount = 10m;
            trade.CodeId = codeId;
            return trade;
        }

        private static void atDesk(long codeId, Action action)
        {
            CashDeskResult old = CashierPool.cashDeskResult;
            CashDeskResult desk = new CashDeskResult();
            desk.CurrentCodeInfo = new CashDesk();
            desk.CurrentCodeInfo.CodeId = codeId;
            CashierPool.cashDeskResult = desk;
            try
            {
                action();
            }
            finally
            {
                CashierPool.cashDeskResult = old;
            }
        }

        private T shown<T>() where T : Form
        {
            return client.OnUi(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.IsDisposed));
        }

        private static T page<T>() where T : BaseForm
        {
            return (T)MxUiManage.getInstance().currChildForm;
        }

        private T field<T>(object owner, string name) where T : class
        {
            return client.OnUi(() => owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner) as T);
        }

        private static void invoke(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static T control<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).First();
        }

        private void waitToast(string message)
        {
            string seen = "";
            try
            {
                ClientFixture.waitFor(() => (seen = client.OnUi(() => string.Join("\n", Application.OpenForms.OfType<Toast>().Where(f => f.Visible).Select(f => texts(f))))).Contains(message), 10000, "");
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("toast \"" + message + "\" not shown; shown: " + seen);
            }
        }

        private static string texts(Control control)
        {
            return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(c => texts(c)));
        }

    }
}
