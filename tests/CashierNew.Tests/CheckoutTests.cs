/*
 * Drives the cashier client's checkout through ClientFixture: every test starts from a reset
 * fixture logged in as admin, then calls MainController and its dialogs on the UI thread, or posts
 * the call when a modal dialog will open, and judges the outcome by the result dialog's text and
 * the server's "state" counts. Small reflection helpers reach the private fields, handlers and
 * statics (payResultDialog, lastScanTime, authCode, button clicks) that the tests read or set.
 * CashierPool settings, MainController statics and codeSeq are shared by every test, so tests that
 * change them put them back in finally blocks. Being in the "client" collection keeps xUnit from
 * running these tests in parallel with others in that collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using CommonLib;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// Taking a payment from the cashier page (MainController.checkout and the dialogs it
    /// opens) against the server stand-in.
    /// </summary>
    [Collection("client")]
    public class CheckoutTests
    {
        /// <summary>
        /// Public and non-public, static and instance: one set of flags finds both private instance
        /// fields on dialogs and private static fields on MainController.
        /// </summary>
        private const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        private readonly ClientFixture client;

        /// <summary>
        /// Seeded from the clock so a run's codes differ from the previous run's; each use
        /// increments it, so no two codes within a run repeat.
        /// </summary>
        private static long codeSeq = DateTime.Now.Ticks % 100000000;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset, login and settings reset run
        /// before every test whatever the previous one left behind.
        /// </summary>
        public CheckoutTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
            client.Login("admin");
            CashierPool.checkoutSetting.IsChooseOperator = false;
            CashierPool.checkoutSetting.IsHideModel = false;
            // The 2 s guard between scans (dealCode) is not what these tests look at.
            setField(typeof(MainController), "lastScanTime", 0L);
        }

        // ---- helpers ----

        private static object field(object inst, string name)
        {
            // Takes either a Type, for a static field read with a null target, or an object, for
            // its own field: field(typeof(MainController), "payResultDialog") versus field(d,
            // "lbPayStatus"). A wrong name makes GetField return null, so the call throws
            // NullReferenceException.
            Type t = inst as Type ?? inst.GetType();
            return t.GetField(name, ALL).GetValue(inst is Type ? null : inst);
        }

        private static void setField(Type t, string name, object value)
        {
            // Static fields only, since the target passed to SetValue is always null.
            t.GetField(name, ALL).SetValue(null, value);
        }

        private static object call(object inst, string name, params object[] args)
        {
            // Looks the method up by name alone, so an overloaded name throws
            // AmbiguousMatchException; exceptions thrown by the method come back wrapped in
            // TargetInvocationException.
            return inst.GetType().GetMethod(name, ALL).Invoke(inst, args);
        }

        /// <summary>A fresh WeChat pay code (18 digits starting 13).</summary>
        private static string wxCode()
        {
            // Example: codeSeq 12345678 becomes 12345679, padded to 0000000012345679, giving
            // 130000000012345679, 18 characters, which PayTypeUtil reads as wx_pay.
            return "13" + (++codeSeq).ToString().PadLeft(16, '0');
        }

        private static PayData pay(string amount, string code = null)
        {
            // All three amounts are the same and UnDiscountAmount stays unset, so there is no
            // discount split; a null code leaves checkout without a pay code, which the
            // scan-dialog tests rely on.
            PayData payData = new PayData();
            payData.Amount = amount;
            payData.PayAmount = amount;
            payData.ProductAmount = amount;
            payData.AuthCode = code;
            return payData;
        }

        private int trades()
        {
            // Tests compare this count before and after instead of checking an absolute number,
            // because earlier tests in the run have already added trades.
            return client.Admin("state")["data"].Value<int>("trades");
        }

        private decimal wallet(long memberId)
        {
            // First throws if the member id is missing from the server data, which fails the test
            // at once.
            return client.Admin("state")["data"]["members"].First(m => m.Value<long>("memberId") == memberId).Value<decimal>("remainAmount");
        }

        /// <summary>Runs the page's call on the UI thread without waiting: it opens modal dialogs.</summary>
        private void post(Action a)
        {
            // BeginInvoke returns at once; a blocking OnUi call would not return until the modal
            // dialog closed, so the test thread could never find and drive it.
            client.Host.BeginInvoke(a);
        }

        private T dialog<T>() where T : Form
        {
            // Newest visible form of that type, or null while none is open; callers poll it
            // through waitFor.
            return client.OnUi(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible));
        }

        private string resultText()
        {
            return client.OnUi(() =>
            {
                PayResultDialog d = (PayResultDialog)field(typeof(MainController), "payResultDialog");
                // Gives "" while the dialog has not been created or is disposed or hidden,
                // otherwise "status|button". Callers match with Contains, so "微信支付(Enter)" matches
                // the button half alone.
                return d == null || d.IsDisposed || !d.Visible ? "" : ((Control)field(d, "lbPayStatus")).Text + "|" + ((Control)field(d, "btn")).Text;
            });
        }

        private void waitResult(string text, int ms = 8000)
        {
            // The failure message carries the last text seen, so a timeout shows what the dialog
            // said instead.
            ClientFixture.waitFor(() => resultText().Contains(text), ms, "no result " + text + ": " + resultText());
        }

        private void closeResult()
        {
            client.OnUi(() =>
            {
                PayResultDialog d = (PayResultDialog)field(typeof(MainController), "payResultDialog");
                // A result dialog left visible would make the next test's waitResult match this
                // test's text.
                if (d != null && d.Visible)
                {
                    d.Close();
                }
            });
        }

        private bool validity(PayData payData)
        {
            // checkParamValidity can rewrite payData in place: the rounding theory reads Amount
            // and PayAmount back after this call.
            return client.OnUi(() => (bool)call(MainController.getInstance(), "checkParamValidity", payData));
        }

        // ---- jobs ----

        [Fact]
        public void PayCodeChargedAfterUserPayingIsPolled()
        {
            // The 15 s wait leaves room for the polling the test name expects before the payment
            // completes.
            int before = trades();
            PayData payData = pay("1000.00", wxCode());
            post(() => MainController.getInstance().checkout(payData));
            waitResult("支付成功", 15000);
            // checkout writes the pay type into the PayData it was given, so the caller's object
            // shows the result.
            Assert.Equal("wx_pay", payData.PayType);
            Assert.Equal(before + 1, trades());
            closeResult();
        }

        [Fact]
        public void QuickCheckoutPaysCashWithEnter()
        {
            int before = trades();
            // quickCheckout takes no PayData, so the amount has to be on the page first.
            client.OnUi(() => MainController.requestAmount("3.00"));
            post(() => MainController.getInstance().quickCheckout());
            ClientFixture.waitFor(() => dialog<ScanCodeDialog>() != null, 5000, "no scan dialog");
            ScanCodeDialog scan = dialog<ScanCodeDialog>();
            Assert.True(scan.IsQuickCheckout());
            // Enter with an empty code field is what the test name calls paying cash.
            client.OnUi(() => call(scan, "PressEvent", Keys.Return));
            waitResult("支付成功");
            Assert.Equal(before + 1, trades());
            closeResult();
        }

        [Fact]
        public void MemberChosenInScanDialogPaysFromWalletAfterPassword()
        {
            decimal before = wallet(5003);
            post(() => MainController.getInstance().checkout(pay("10.00")));
            ClientFixture.waitFor(() => dialog<ScanCodeDialog>() != null, 5000, "no scan dialog");
            ScanCodeDialog scan = dialog<ScanCodeDialog>();
            client.OnUi(() =>
            {
                ((TextBox)field(scan, "etCode")).Text = "13900000003";
                call(scan, "btnMember_Click", null, EventArgs.Empty);
            });
            ClientFixture.waitFor(() => dialog<MemberPswDialog>() != null, 5000, "no password dialog");
            MemberPswDialog psw = dialog<MemberPswDialog>();
            client.OnUi(() =>
            {
                ((Control)field(psw, "etPsw")).Text = "654321";
                call(psw, "btnSure_Click", null, EventArgs.Empty);
            });
            waitResult("支付成功");
            Assert.True(wallet(5003) < before);
            closeResult();
        }

        [Fact]
        public void WalletShortOffersWeChatAndPaysByIt()
        {
            int before = trades();
            decimal balance = wallet(5002);
            // The 8888 prefix reads as member_wallet, per the PayTypeUtil theory below; the test
            // expects this member's balance to fall short of 30.00, so the result dialog offers
            // WeChat instead.
            post(() => MainController.getInstance().checkout(pay("30.00", "888800000000005002")));
            waitResult("微信支付(Enter)");
            // Enter, as the button's "(Enter)" says: its key handler clicks the button.
            post(() => call(field(typeof(MainController), "payResultDialog"), "PressEvent", Keys.Return));
            waitResult("支付成功");
            Assert.Equal(before + 1, trades());
            // An unchanged balance shows the wallet was not partly charged before switching to
            // WeChat.
            Assert.Equal(balance, wallet(5002));
            closeResult();
        }

        [Fact]
        public void CouponAnswerOpensCardDialogAndEnterPays()
        {
            decimal before = wallet(5001);
            post(() => MainController.getInstance().checkout(pay("10.00", "888800000000005001")));
            ClientFixture.waitFor(() => dialog<PayCardDialog>() != null, 8000, "no card dialog");
            PayCardDialog cards = dialog<PayCardDialog>();
            // Enter is pressed only once the grid's Source has rows; pressed earlier there would
            // be no coupon to choose.
            ClientFixture.waitFor(() => client.OnUi(() => ((System.Collections.ICollection)((CashierNew.application.view.widget.MxDataGridView)field(cards, "gridView")).Source).Count) > 0, 5000, "no coupon rows");
            post(() => call(cards, "PressEvent", Keys.Enter));
            waitResult("支付成功");
            Assert.True(wallet(5001) < before);
            closeResult();
        }

        [Fact]
        public void HuabeiInstalmentsPayByAlipayCode()
        {
            int before = trades();
            // A 28-prefixed code with six instalments: the expected pay type stays ali_pay, unlike
            // the 8100-prefixed hb_pay code in the theory below.
            PayData payData = pay("600.00", "28" + (++codeSeq).ToString().PadLeft(16, '0'));
            payData.HbFqNum = 6;
            post(() => MainController.getInstance().checkout(payData));
            waitResult("支付成功");
            Assert.Equal("ali_pay", payData.PayType);
            Assert.Equal(before + 1, trades());
            closeResult();
        }

        [Fact]
        public void DepositCollectedAsPreAuthorisation()
        {
            int before = trades();
            PayData payData = pay("50.00", wxCode());
            payData.IsAuthorization = true;
            post(() => MainController.getInstance().checkout(payData));
            waitResult("支付成功");
            // An authorisation is expected to come back with PosType 2, set on the caller's
            // PayData.
            Assert.Equal(2, payData.PosType);
            Assert.Equal(before + 1, trades());
            closeResult();
        }

        [Fact]
        public void PointTicketIsPrinted()
        {
            System.Net.Sockets.TcpListener printer = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            printer.Start();
            Device.print.PrinterDevice old = CashierPool.printSetting.Printer;
            CashierPool.printSetting.Printer = new Device.print.PrinterDevice { Type = Device.print.PrinterType.NET, Name = "127.0.0.1:" + ((System.Net.IPEndPoint)printer.LocalEndpoint).Port };
            try
            {
                client.OnUi(() => CashierNew.application.app.network.HttpAction.getInstance().pointTicket(88));
                // The printer code may open more than one connection (a status probe, then the job).
                System.IO.MemoryStream bytes = new System.IO.MemoryStream();
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                // Keeps accepting connections until "point=88" appears in everything received or 8
                // s pass; bytes from all connections go into one buffer.
                while (sw.ElapsedMilliseconds < 8000 && !System.Text.Encoding.ASCII.GetString(bytes.ToArray()).Contains("point=88"))
                {
                    if (!printer.Pending())
                    {
                        System.Threading.Thread.Sleep(50);
                        continue;
                    }
                    using (System.Net.Sockets.TcpClient c = printer.AcceptTcpClient())
                    {
                        // A connection the printer code leaves open ends the read with an
                        // IOException after one second; it is caught so the bytes already read
                        // still count.
                        c.ReceiveTimeout = 1000;
                        byte[] buf = new byte[4096];
                        int n;
                        try
                        {
                            while ((n = c.GetStream().Read(buf, 0, buf.Length)) > 0)
                            {
                                bytes.Write(buf, 0, n);
                            }
                        }
                        catch (System.IO.IOException)
                        {
                        }
                    }
                }
                string text = System.Text.Encoding.ASCII.GetString(bytes.ToArray());
                Assert.Contains("point=88", text);
            }
            finally
            {
                CashierPool.printSetting.Printer = old;
                printer.Stop();
            }
        }

        [Fact]
        public void WeChatSingleItemCouponBarcodesAreCollected()
        {
            // selectWxCouponSkuDatas is static and shared, so it is cleared before and after. The
            // same barcode found twice gives one entry with Count 2; an unknown barcode returns
            // false and adds nothing.
            CashierPool.selectWxCouponSkuDatas.Clear();
            try
            {
                Assert.True(client.OnUi(() => MainController.findSkuProductData("6901234567892")));
                Assert.True(client.OnUi(() => MainController.findSkuProductData("6901234567892")));
                Assert.False(client.OnUi(() => MainController.findSkuProductData("6900000000000")));
                Assert.Equal(2, CashierPool.selectWxCouponSkuDatas.Single().Count);
            }
            finally
            {
                CashierPool.selectWxCouponSkuDatas.Clear();
            }
        }

        [Fact]
        public void FaceTerminalCodePaysTheOpenScanDialog()
        {
            // The terminal has to be opened and sent the PAY amount before the scan dialog opens
            // for the callback below to pay into it.
            Assert.True(FaceController.getInstance().init("/dev/ttyFACE"));
            Assert.True(FaceController.getInstance().sendData(FunctionId.PAY, "2.00"));
            int before = trades();
            client.OnUi(() => MainController.requestAmount("2.00"));
            post(() => MainController.getInstance().checkout(pay("2.00")));
            ClientFixture.waitFor(() => dialog<ScanCodeDialog>() != null, 5000, "no scan dialog");
            // What the terminal's receive callback gets after the customer's face is recognised.
            Delegate terminal = (Delegate)field(typeof(FaceController), "callback");
            // DynamicInvoke needs arguments matching the delegate's parameters exactly or it
            // throws. The JSON's code ends with an escaped CR LF, which the parser turns into real
            // CR LF characters.
            terminal.DynamicInvoke(1001, "{\"code\":\"" + wxCode() + "\\r\\n\"}", IntPtr.Zero);
            waitResult("支付成功");
            Assert.Equal(before + 1, trades());
            closeResult();
        }

        [Fact]
        public void CancelPayPushShowsItsToast()
        {
            PayData payData = pay("1500.00", wxCode());
            post(() => MainController.getInstance().checkout(payData));
            // payResult stays null until the server has answered with a trade, which is when its
            // TradeId can be read for the cancel push.
            Func<PayResult> result = () => client.OnUi(() => (PayResult)field(field(typeof(MainController), "payResultDialog"), "payResult"));
            ClientFixture.waitFor(() => result() != null, 8000, "no USERPAYING answer");
            long tradeId = result().TradeId;
            // cancelPay through the admin endpoint: the test expects a toast and then a failed
            // result, within 12 s.
            client.Admin("cancelPay", new { tradeId });
            ClientFixture.waitFor(() => client.OnUi(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "Toast" && f.Visible)), 5000, "no toast");
            waitResult("支付失败", 12000);
            closeResult();
        }

        [Fact]
        public void MemberWindowGetsTheAmountTypedOnTheCashierPage()
        {
            // Switched on here; the finally block clears the page so a later payment does not
            // start with 60 and 10 already typed.
            CashierPool.checkoutSetting.IsClearAmount = true;
            try
            {
                FormMember member = client.OnUi(() =>
                {
                    MxUiManage.getInstance().showChildForm<FormMain, ChildCheckout>();
                    BaseForm page = MxUiManage.getInstance().currChildForm;
                    ((EditText)field(page, "etAmount")).Text = "60";
                    ((EditText)field(page, "etNotDiscount")).Text = "10";
                    // Clicking query-member leaves FormMember as currForm, which is read back as
                    // the return value.
                    call(page, "btnQueryMember_Click", null, EventArgs.Empty);
                    return (FormMember)MxUiManage.getInstance().currForm;
                });
                // Both the amount and the non-discount part are expected to carry over, as
                // "60|10".
                Assert.Equal("60|10", client.OnUi(() => ((EditText)field(member, "etAmount")).Text + "|" + ((EditText)field(member, "etUnDiscount")).Text));
            }
            finally
            {
                // The cashier page keeps what was typed; the next payment starts from empty fields.
                client.OnUi(() =>
                {
                    MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_EDITEXT);
                    // Returns to the fixture's host form so the next test does not start on a
                    // child page.
                    MxUiManage.getInstance().showForm<HostForm>();
                });
            }
        }

        [Fact]
        public void AmountSetWhileTheMainWindowIsHiddenIsThereWhenCheckoutOpens()
        {
            CashierPool.checkoutSetting.IsClearAmount = true;
            try
            {
                client.OnUi(() =>
                {
                    MxUiManage.getInstance().showChildForm<FormMain, ChildCheckout>();
                    // The amount is requested while the main window is hidden; the second OnUi
                    // reopens the page and reads what it shows.
                    MxUiManage.getInstance().currForm.Hide();
                    MainController.requestAmount("36.80");
                });
                string amount = client.OnUi(() =>
                {
                    MxUiManage.getInstance().showChildForm<FormMain, ChildCheckout>();
                    return ((EditText)field(MxUiManage.getInstance().currChildForm, "etAmount")).Text;
                });
                Assert.Equal("36.80", amount);
            }
            finally
            {
                client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
            }
        }

        [Fact]
        public void MiniWindowIsEmptyAfterAPayment()
        {
            try
            {
                FormCheckoutMini mini = client.OnUi(() => (FormCheckoutMini)MxUiManage.getInstance().showForm<FormCheckoutMini>());
                // A coupon barcode is found first so the list has something that the payment must
                // clear.
                Assert.True(client.OnUi(() => MainController.findSkuProductData("6901234567892")));
                client.OnUi(() =>
                {
                    ((EditText)field(mini, "etAmount")).Text = "10.00";
                    ((EditText)field(mini, "etCode")).Text = wxCode();
                });
                // The three arguments must match the private checkout's parameters in number and
                // type for Invoke to accept them.
                post(() => call(mini, "checkout", false, false, 0));
                waitResult("支付成功");
                // After the payment both the shared coupon list and the mini window's sku grid are
                // expected to be empty.
                Assert.Empty(CashierPool.selectWxCouponSkuDatas);
                Assert.Null(client.OnUi(() => ((MxDataGridView)field(mini, "skuView")).DataSource));
                closeResult();
            }
            finally
            {
                CashierPool.selectWxCouponSkuDatas.Clear();
                client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
            }
        }

        // ---- rules the jobs rest on ----

        [Theory]
        [InlineData("134567890123456789", "wx_pay")]
        [InlineData("281234567890123456", "ali_pay")]
        [InlineData("888800000000005001", "member_wallet")]
        [InlineData("810086123456789012", "hb_pay")]
        public void PayTypeIsReadFromTheCode(string code, string payType)
        {
            // The prefix decides the type: 13 gives wx_pay, 28 gives ali_pay, 8888 gives
            // member_wallet, 8100 gives hb_pay.
            Assert.True(PayTypeUtil.IsPayCode(code));
            Assert.Equal(payType, PayTypeUtil.getPayType(code));
        }

        [Theory]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_ROUND, "12.36", "12.4")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_ROUND, "12.56", "13")]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_DEL, "12.39", "12.3")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_DEL, "12.99", "12")]
        public void RoundingOffAppliesToPayCodeCheckout(DecimalUtil.DecimalRule rule, string amount, string expected)
        {
            // The setting is saved through CashierConfig, so it reaches checkParamValidity and is
            // set back to RULE_NONE in finally. Worked rows: cents round 12.36 gives 12.4, dime
            // round 12.56 gives 13, cents delete 12.39 gives 12.3, dime delete 12.99 gives 12.
            SettingCheckout setting = CashierConfig.getCheckoutSetting();
            setting.MolingSettingType = rule;
            CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, setting);
            try
            {
                PayData payData = pay(amount, "134567890123456789");
                Assert.True(validity(payData));
                Assert.Equal(decimal.Parse(expected), DecimalUtil.getDecimal(payData.Amount));
                // Rounding has to change PayAmount along with Amount, or the charged amount would
                // differ from the one shown.
                Assert.Equal(payData.Amount, payData.PayAmount);
            }
            finally
            {
                setting.MolingSettingType = DecimalUtil.DecimalRule.RULE_NONE;
                CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, setting);
            }
        }

        [Theory]
        [InlineData("", "", "134567890123456789", false)]   // no amount
        [InlineData("5.00", "10.00", "134567890123456789", false)]   // non-discount part above the amount
        [InlineData("10.00", "10.00", "134567890123456789", false)]
        [InlineData("5.00", "", "888800000000005001", true)]   // member-wallet code on a recharge
        public void HarmlessMistakesAreRefused(string amount, string unDiscount, string code, bool isRecharge)
        {
            PayData payData = pay(amount, code);
            payData.UnDiscountAmount = unDiscount;
            if (isRecharge)
            {
                payData.Module = "recharge";
                payData.PayFor = 2;
            }
            // Only the "10.00" row is valid: an empty amount, a non-discount part above the amount
            // and a member-wallet code on a recharge (Module recharge, PayFor 2) are refused,
            // while a non-discount part equal to the amount passes.
            Assert.Equal(amount == "10.00", validity(payData));
        }

        [Fact]
        public void SameCodeWithin15SecondsIsNotChargedAgain()
        {
            string code = wxCode();
            int before = trades();
            // The statics are set as if this code had been charged 5000 ms ago; the timestamp is
            // in milliseconds, as the 5000 and 16000 offsets against the 15-second name show.
            setField(typeof(MainController), "authCode", code);
            setField(typeof(MainController), "lastAuthCodeTime", DateTimeUtil.getTimestamp() - 5000);
            // Run synchronously: a refused repeat is expected to return without opening a dialog
            // or adding a trade.
            client.OnUi(() => MainController.getInstance().checkout(pay("1.00", code)));
            Assert.Equal(before, trades());

            // Sixteen seconds back is past the 15-second window, so the same code is charged this
            // time.
            setField(typeof(MainController), "lastAuthCodeTime", DateTimeUtil.getTimestamp() - 16000);
            post(() => MainController.getInstance().checkout(pay("1.00", code)));
            waitResult("支付成功");
            Assert.Equal(before + 1, trades());
            closeResult();
        }
    }
}
