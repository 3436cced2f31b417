/*
 * Exercises the cashier's settings page and gas checkout end to end through reflection on private
 * fields and handlers, with the client fixture playing the server and fake network printers
 * capturing output. Each test reads the stored setting it touches, changes it through the page or
 * CashierConfig, and restores it in a finally block or a Restore object, because the fixture and
 * CashierPool are shared across tests. UI work runs on the fixture's UI thread through
 * client.OnUi, or through Host.BeginInvoke when a modal dialog would otherwise block the caller.
 * Asynchronous results are awaited with ClientFixture.waitFor polling, usually on CashierPool
 * fields or printer text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.form.setting;
using CommonLib;
using Device.print;
using DeviceLib.hotKey;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The settings page (checkout, printer, templates, kitchen printing, cash desk, hot
    /// keys, invoice) and the gas checkout, against the server stand-in.
    /// </summary>
    [Collection("client")]
    public class SettingsGasTests
    {
        /// <summary>
        /// Lets the reflection helpers reach private and static members as well as public ones.
        /// </summary>
        private const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// Shared by every test in the "client" collection, so the state it holds carries over
        /// between tests unless reset.
        /// </summary>
        private readonly ClientFixture client;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reset fixture,
        /// logged in as admin, with the operator choice and hide-model checkout flags switched off.
        /// </summary>
        public SettingsGasTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
            client.Login("admin");
            CashierPool.checkoutSetting.IsChooseOperator = false;
            CashierPool.checkoutSetting.IsHideModel = false;
        }

        // ---- helpers ----

        private static T get<T>(object inst, string name)
        {
            // Reads a field by name on the runtime type; it throws if the name is absent or the
            // cast fails, which makes a renamed field fail the test at once.
            return (T)inst.GetType().GetField(name, ALL).GetValue(inst);
        }

        private static object call(object inst, string name, params object[] args)
        {
            // Invokes a method by name with the given arguments; GetMethod throws if the name is
            // overloaded, and exceptions from the target arrive wrapped in
            // TargetInvocationException.
            return inst.GetType().GetMethod(name, ALL).Invoke(inst, args);
        }

        /// <summary>Makes p the receipt printer for the duration, with the stored print setting kept.</summary>
        private IDisposable receiptPrinter(TestPrinter p)
        {
            // Read before the change is stored, and written back on dispose.
            SettingPrint saved = CashierConfig.getPrintSetting();
            SettingPrint s = CashierConfig.getPrintSetting();
            s.Printer = new PrinterDevice { Type = PrinterType.NET, Name = p.Name };
            CashierConfig.SaveSetting(CashierConfig.PRINT_SETTING, s);
            // The cashier prints from CashierPool, so the pool copy is reloaded after every save
            // and again on restore.
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            return new Restore(() =>
            {
                CashierConfig.SaveSetting(CashierConfig.PRINT_SETTING, saved);
                CashierPool.printSetting = CashierConfig.getPrintSetting();
            });
        }

        /// <summary>
        /// Runs one action on Dispose, so a cleanup can be placed in a using block and runs even
        /// when an assertion fails.
        /// </summary>
        private class Restore : IDisposable
        {
            private readonly Action a;

            public Restore(Action a)
            {
                this.a = a;
            }

            public void Dispose()
            {
                a();
            }
        }

        /// <summary>Hides one row of a template in its dialog and saves it, as the dialog's 隐藏 and 保存 do.</summary>
        private void hideInTemplate(Func<Form> dialog, string template, string key)
        {
            // The dialog is built, edited, saved and disposed inside a single UI call, so no
            // dialog stays open afterwards.
            client.OnUi(() =>
            {
                Form d = dialog();
                SettingPrint s = get<SettingPrint>(d, "setting");
                // The template is looked up by property name on TemplateSetting and indexed by row
                // key; a wrong name fails here rather than silently doing nothing.
                Dictionary<string, PrintData> t = (Dictionary<string, PrintData>)typeof(TemplateSetting).GetProperty(template).GetValue(s.TemplateSetting);
                t[key].IsPrint = false;
                // The dialog's own save handler stores the change, so the test checks the same
                // path as a click.
                call(d, "btnSave_Click", d, EventArgs.Empty);
                d.Dispose();
            });
        }

        private TradeData pay(Action start)
        {
            // The current trade is remembered by reference so the wait below accepts only a trade
            // created by this payment.
            TradeData before = CashierPool.CUR_TRADE;
            client.OnUi(() =>
            {
                // Result dialogs left over from an earlier payment are closed before the new one
                // starts.
                foreach (PayResultDialog d in Application.OpenForms.OfType<PayResultDialog>().ToList())
                {
                    d.Close();
                }
                start();
            });
            // Waits up to 15 seconds for CashierPool.CUR_TRADE to be replaced by a different
            // object.
            ClientFixture.waitFor(() => CashierPool.CUR_TRADE != null && CashierPool.CUR_TRADE != before, 15000, "no trade after the payment");
            return CashierPool.CUR_TRADE;
        }

        /// <summary>
        /// Seeded from the clock so codes differ between runs, and incremented on every call so
        /// codes differ within a run.
        /// </summary>
        private static long codeSeq = DateTime.Now.Ticks % 10000000;

        private static string wxCode()
        {
            // Builds an 18-character code: "14" plus the counter padded to 16 digits; for example
            // a counter of 1234567 becomes 1234568 and gives 140000000001234568.
            return "14" + (++codeSeq).ToString().PadLeft(16, '0');
        }

        private ChildSetting settingPage(int page)
        {
            // Shows ChildSetting inside FormMain, then asks it to switch to the given page by
            // message before returning the instance MxUiManage holds.
            return client.OnUi(() =>
            {
                MxUiManage.getInstance().showChildForm<FormMain, ChildSetting>(false);
                MxUiManage.getInstance().sendMessage<ChildSetting>(ChildSetting.SELECT_PAGE, page);
                return (ChildSetting)form<ChildSetting>();
            });
        }

        /// <summary>The page as MxUiManage keeps it.</summary>
        private static BaseForm form<T>()
        {
            // formMap is keyed by the form type's full name; a form that was never shown is not in
            // the map and the indexer throws.
            return get<Dictionary<string, BaseForm>>(MxUiManage.getInstance(), "formMap")[typeof(T).FullName];
        }

        private T panel<T>(ChildSetting page) where T : BaseChildPanel
        {
            // Single throws when the page holds no panel of that type or more than one.
            return client.OnUi(() => get<List<BaseChildPanel>>(page, "pages").OfType<T>().Single());
        }

        /// <summary>
        /// Runs a page's save on the UI thread and closes what it opens modally: under the test
        /// host the key registration may fail and report it in a message dialog.
        /// </summary>
        private void saveDismissing(Action a)
        {
            // The save is queued with BeginInvoke rather than run through OnUi, so this thread
            // stays free to close any modal dialog the save opens.
            bool done = false;
            client.Host.BeginInvoke(new Action(() =>
            {
                try
                {
                    a();
                }
                finally
                {
                    // Set in finally so the wait ends even when the save itself throws.
                    done = true;
                }
            }));
            ClientFixture.waitFor(() =>
            {
                // While the save is still running, every visible BaseDialog is closed on the UI
                // thread; a modal dialog's own message loop runs these queued closes, which lets
                // the save return.
                if (!done)
                {
                    client.Host.BeginInvoke(new Action(() =>
                    {
                        foreach (BaseDialog d in Application.OpenForms.OfType<BaseDialog>().Where(f => f.Visible).ToList())
                        {
                            d.Close();
                        }
                    }));
                }
                return done;
            }, 10000, "save did not finish");
        }

        private void back()
        {
            // Returns to the host form so the next test starts without the child page showing.
            client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
        }

        // ---- jobs ----

        [Fact]
        public void CheckoutSettingSavedOnThePageIsFollowedByTheCashier()
        {
            SettingCheckout saved = CashierConfig.getCheckoutSetting();
            try
            {
                // The setting is changed through the page's controls and save handler, then its
                // effect is checked on both the pool and the store.
                ChildSetting page = settingPage(ChildSetting.CHECKOUT);
                CheckoutSettingPanel p = panel<CheckoutSettingPanel>(page);
                client.OnUi(() =>
                {
                    get<CheckBox>(p, "cbSmallWindow").Checked = true;
                    // The combo box index is set from the enum value, so this assumes the list
                    // order matches DecimalRule's numbering.
                    get<ComboBox>(p, "cbMoling").SelectedIndex = (int)DecimalUtil.DecimalRule.RULE_DIME_ROUND;
                });
                // Saving may register hot keys and report a failure in a dialog, so it runs
                // through saveDismissing.
                saveDismissing(() => call(page, "btnSave_Click", page, EventArgs.Empty));
                Assert.True(CashierPool.checkoutSetting.IsSmallWindow);
                Assert.Equal(DecimalUtil.DecimalRule.RULE_DIME_ROUND, CashierConfig.getCheckoutSetting().MolingSettingType);
                // Under RULE_DIME_ROUND the 12.6 amount is expected to come back from
                // checkParamValidity as 13.
                PayData payData = new PayData { Amount = "12.6", PayAmount = "12.6", ProductAmount = "12.6", PayType = "cash" };
                // checkParamValidity applies the stored rounding rule to payData.Amount in place,
                // so the amount is read again after the call.
                Assert.True(client.OnUi(() => (bool)call(MainController.getInstance(), "checkParamValidity", payData)));
                Assert.Equal(13M, DecimalUtil.getDecimal(payData.Amount));
            }
            finally
            {
                // Both the stored setting and the pool copy are restored, since the page's save
                // changed both.
                CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, saved);
                CashierPool.checkoutSetting = CashierConfig.getCheckoutSetting();
                back();
            }
        }

        /// <summary>
        /// Each row gives a rule, an input amount, whether the payment is valid and the charged
        /// amount: 12.65 stays 12.65 with no rule, becomes 12.7 with cents rounding, 12.6 with
        /// cents dropped and 12 with dimes dropped; 0.65 with dimes dropped charges 0 and is
        /// refused.
        /// </summary>
        [Theory]
        [InlineData(DecimalUtil.DecimalRule.RULE_NONE, "12.65", true, "12.65")]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_ROUND, "12.65", true, "12.7")]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_DEL, "12.65", true, "12.6")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_DEL, "12.65", true, "12")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_DEL, "0.65", false, "0")]
        public void StoredRoundingRuleDecidesTheChargedAmount(DecimalUtil.DecimalRule rule, string amount, bool valid, string charged)
        {
            SettingCheckout saved = CashierConfig.getCheckoutSetting();
            try
            {
                SettingCheckout s = CashierConfig.getCheckoutSetting();
                s.MolingSettingType = rule;
                // Only the store is written here; the assertions show that checkParamValidity
                // follows the stored rule.
                CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, s);
                PayData payData = new PayData { Amount = amount, PayAmount = amount, ProductAmount = amount, PayType = "cash" };
                Assert.Equal(valid, client.OnUi(() => (bool)call(MainController.getInstance(), "checkParamValidity", payData)));
                Assert.Equal(DecimalUtil.getDecimal(charged), DecimalUtil.getDecimal(payData.Amount));
            }
            finally
            {
                CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, saved);
            }
        }

        [Fact]
        public void NetworkPrinterChosenOnThePagePrintsATestPageAndIsSaved()
        {
            using (TestPrinter printer = new TestPrinter())
            {
                SettingPrint saved = CashierConfig.getPrintSetting();
                try
                {
                    ChildSetting page = settingPage(ChildSetting.PRINT);
                    PrintSettingPanel p = panel<PrintSettingPanel>(page);
                    client.OnUi(() =>
                    {
                        // The printer type combo box is indexed by the PrinterType value, so NET's
                        // numeric value must match its position in the list.
                        get<ComboBox>(p, "cbType").SelectedIndex = (int)PrinterType.NET;
                        get<ComboBox>(p, "cbName").Text = printer.Name;
                        // The test print goes to the fake printer named in cbName before anything
                        // is saved.
                        call(p, "btnTest_Click", p, EventArgs.Empty);
                    });
                    // waitFor returns the printed text once the marker appears, and the header
                    // line is checked in that same text.
                    Assert.Contains("打印测试", printer.waitFor("测试正常"));
                    client.OnUi(() => call(page, "btnSave_Click", page, EventArgs.Empty));
                    // The page's save is expected to update both the store and the pool copy.
                    Assert.Equal(printer.Name, CashierConfig.getPrintSetting().Printer.Name);
                    Assert.Equal(PrinterType.NET, CashierPool.printSetting.Printer.Type);
                }
                finally
                {
                    CashierConfig.SaveSetting(CashierConfig.PRINT_SETTING, saved);
                    CashierPool.printSetting = CashierConfig.getPrintSetting();
                    back();
                }
            }
        }

        /// <summary>
        /// An empty name and a name that is not an address must both be rejected.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("not-an-ip")]
        public void NetworkPrinterWithoutAValidAddressIsNotSaved(string name)
        {
            // The stored printer may be null, so the name is compared null-safely before and
            // after.
            string before = CashierConfig.getPrintSetting().Printer == null ? null : CashierConfig.getPrintSetting().Printer.Name;
            try
            {
                ChildSetting page = settingPage(ChildSetting.PRINT);
                PrintSettingPanel p = panel<PrintSettingPanel>(page);
                object device = client.OnUi(() =>
                {
                    get<ComboBox>(p, "cbType").SelectedIndex = (int)PrinterType.NET;
                    get<ComboBox>(p, "cbName").Text = name;
                    call(page, "btnSave_Click", page, EventArgs.Empty);
                    // getPrinter returning null is what keeps the save from storing a device.
                    return call(p, "getPrinter");
                });
                Assert.Null(device);
                Assert.Equal(before, CashierConfig.getPrintSetting().Printer == null ? null : CashierConfig.getPrintSetting().Printer.Name);
            }
            finally
            {
                back();
            }
        }

        [Fact]
        public void EditedCheckoutTemplateChangesTheNextReceipt()
        {
            SettingCheckout saved = CashierConfig.getCheckoutSetting();
            // The rounding rule is turned off so the 3.21 payment prints as 3.21, which is the
            // marker the waits look for.
            SettingCheckout plain = CashierConfig.getCheckoutSetting();
            plain.MolingSettingType = DecimalUtil.DecimalRule.RULE_NONE;
            CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, plain);
            // Disposed in reverse order: the print setting is restored first, then the printer is
            // closed, then the checkout setting is put back.
            using (new Restore(() => CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, saved)))
            using (TestPrinter printer = new TestPrinter())
            using (receiptPrinter(printer))
            {
                // The scanned code makes this a code payment; pay waits until the trade appears in
                // CashierPool.
                TradeData trade = pay(() => MainController.getInstance().checkout(new PayData { Amount = "3.21", PayAmount = "3.21", ProductAmount = "3.21", UnDiscountAmount = "", AuthCode = wxCode() }));
                Assert.Contains("门店名称", printer.waitFor("3.21"));
                // The property name CheckoutTempalte is spelled as the TemplateSetting property is
                // spelled.
                hideInTemplate(() => new TemplateCheckoutDialog(false), "CheckoutTempalte", "subbranchName");
                Assert.False(CashierConfig.getPrintSetting().TemplateSetting.CheckoutTempalte["subbranchName"].IsPrint);
                // Everything printed so far is skipped by offset, so only the reprint is checked
                // for the hidden row.
                int first = printer.text().Length;
                // Reprints the same trade with the edited template.
                client.OnUi(() => PrintHelper.getInstance().printPay(trade, true));
                ClientFixture.waitFor(() => printer.text().Length > first && printer.text().Substring(first).Contains("3.21"), 10000, "no second receipt");
                Assert.DoesNotContain("门店名称", printer.text().Substring(first));
            }
        }

        [Fact]
        public void KitchenPrintersSplitAnAcceptedOrderAndTheOrderTemplatesApply()
        {
            PrintCateSetting setting = null;
            // Runs a server call on the UI thread and waits until CashierPool.printCateSetting is
            // replaced by a new object, so each step sees the setting the server sent back.
            Func<Action, PrintCateSetting> reload = a =>
            {
                PrintCateSetting old = CashierPool.printCateSetting;
                client.OnUi(a);
                ClientFixture.waitFor(() => CashierPool.printCateSetting != null && CashierPool.printCateSetting != old, 10000, "kitchen setting not reloaded");
                return CashierPool.printCateSetting;
            };
            setting = reload(() => HttpAction.getCatePrintSetting());
            // A device whose template covers area 1 is borrowed for the test; its tag and the open
            // flag are kept for the restore in finally.
            PrinterCateData hot = setting.DeviceList.First(d => d.TemplateList.Any(t => t.Area.Contains(1)));
            string hotTag = hot.PrinterTag;
            int wasOpen = setting.IsOpen;
            PrinterCateData cold = null;
            using (TestPrinter receipt = new TestPrinter())
            using (TestPrinter hotPrinter = new TestPrinter())
            using (TestPrinter coldPrinter = new TestPrinter())
            using (receiptPrinter(receipt))
            {
                try
                {
                    hot.PrinterTag = hotPrinter.Name;
                    // The borrowed device is pointed at a fake printer by changing its tag, and
                    // sent with 1 in the last argument.
                    reload(() => HttpAction.updateCatePrinter(hot, 1));
                    // add a printer, give it a combined-slip template for area 2, open kitchen printing
                    setting = reload(() => HttpAction.updateCatePrinter(new PrinterCateData { PrinterName = "凉菜打印机", PrinterTag = coldPrinter.Name, Type = (int)PrinterType.NET }, 0));
                    // The new device is found by its tag because its id is assigned by the server.
                    cold = setting.DeviceList.Single(d => d.PrinterTag == coldPrinter.Name);
                    setting = reload(() => HttpAction.updateCateTemplate(new TemplateData { Name = "凉菜总单", DeviceId = cold.Id, Type = 1, PrintCount = 1, Area = new List<long> { 2 } }, 0));
                    Assert.Single(setting.DeviceList.Single(d => d.Id == cold.Id).TemplateList);
                    // Printing is switched on for the logged-in user by passing 1.
                    setting = reload(() => HttpAction.updateCatePrintSetting(CashierPool.loginResult.UserInfo.UserId, 1));
                    Assert.Equal(1, setting.IsOpen);

                    // Checks that the device built from the new entry reaches the fake printer
                    // before any order is sent.
                    client.OnUi(() => PrintHelper.getInstance().printTest(PrintHelper.getPrinterDevice(setting.DeviceList.Single(d => d.Id == cold.Id))));
                    coldPrinter.waitFor("测试正常");

                    // The remark row is hidden in both the single order template and the combined
                    // order template.
                    hideInTemplate(() => new TemplateOrderDialog(), "OrderTemplate", "remark");
                    hideInTemplate(() => new TemplateAllOrderDialog(), "OrderAllTemplate", "remark");

                    // The order carries a remark and two items whose makingId values are 1 and 2.
                    long orderId = (long)client.Admin("addOrder", new
                    {
                        module = "eatIn",
                        remark = "少辣",
                        items = new object[] { new { spuName = "宫保鸡丁", price = "28.00", count = 1, makingId = 1 }, new { spuName = "拍黄瓜", price = "12.00", count = 2, makingId = 2 } }
                    })["data"]["orderId"];
                    // Accepting the order is what sets off the receipt and kitchen printing.
                    client.OnUi(() => HttpAction.getInstance().acceptOrder(orderId, true, false));

                    // Each printer is awaited on its own item; the assertions expect the makingId
                    // 1 item only on the borrowed device, the makingId 2 item only on the new
                    // device, both on the receipt, and the remark on neither the receipt nor the
                    // combined slip.
                    string r = receipt.waitFor("拍黄瓜");
                    string h = hotPrinter.waitFor("宫保鸡丁");
                    string c = coldPrinter.waitFor("拍黄瓜");
                    Assert.Contains("宫保鸡丁", r);
                    Assert.DoesNotContain("少辣", r);
                    Assert.DoesNotContain("拍黄瓜", h);
                    Assert.DoesNotContain("宫保鸡丁", c);
                    Assert.DoesNotContain("少辣", c);
                }
                finally
                {
                    // The borrowed device gets its old tag back, the new device is sent again with
                    // 2, and the open flag is sent back as 1 or 2 from its saved value.
                    hot.PrinterTag = hotTag;
                    reload(() => HttpAction.updateCatePrinter(hot, 1));
                    if (cold != null)
                    {
                        reload(() => HttpAction.updateCatePrinter(cold, 2));
                    }
                    reload(() => HttpAction.updateCatePrintSetting(CashierPool.loginResult.UserInfo.UserId, wasOpen == 1 ? 1 : 2));
                }
            }
        }

        [Fact]
        public void CashDeskIsBoundAndUnboundFromThePage()
        {
            // Binding needs the device code, which is fetched first if it is still empty.
            if (string.IsNullOrEmpty(CashierPool.deviceCode))
            {
                client.OnUi(() => InitController.getInstance().getDeviceCode());
            }
            ChildSetting page = settingPage(ChildSetting.CASH_DESK);
            try
            {
                CashDeskSettingPanel p = panel<CashDeskSettingPanel>(page);
                ComboBox desks = client.OnUi(() => get<ComboBox>(p, "cbDesk"));
                // The desk list loads asynchronously, so the wait holds until the combo box has
                // entries.
                ClientFixture.waitFor(() => client.OnUi(() => desks.Items.Count) > 0, 10000, "no cash desks");
                // Chosen and bound in one call: the page's own reload replaces the listed desks.
                CashDesk desk = client.OnUi(() =>
                {
                    desks.SelectedIndex = desks.Items.Count - 1;
                    call(p, "btnBind_Click", p, EventArgs.Empty);
                    return (CashDesk)desks.SelectedItem;
                });
                Label current = client.OnUi(() => get<Label>(p, "lbCurrent"));
                // The page asks again a second after the click; under load the bind may answer later,
                // so the page's own 刷新 is pressed once the desk is bound.
                ClientFixture.waitFor(() => CashierPool.cashDeskResult?.CurrentCodeInfo?.CodeId == desk.CodeId, 10000, "desk not bound");
                client.OnUi(() => HttpAction.getCashDesk(false));
                ClientFixture.waitFor(() => client.OnUi(() => current.Text) == desk.CodeName, 10000, "page does not show the bound desk");
                Assert.Equal(desk.CodeId, CashierPool.cashDeskResult.CurrentCodeInfo.CodeId);

                client.OnUi(() => call(p, "btnUnbind_Click", p, EventArgs.Empty));
                // Unbound is accepted as either no current code info or a code id of 0.
                ClientFixture.waitFor(() => CashierPool.cashDeskResult?.CurrentCodeInfo == null || CashierPool.cashDeskResult.CurrentCodeInfo.CodeId == 0, 10000, "desk not unbound");
                // The page is refreshed so its label is read from the new server state.
                client.OnUi(() => HttpAction.getCashDesk(false));
                ClientFixture.waitFor(() => client.OnUi(() => current.Text).Contains("未绑定"), 10000, "page does not show the unbound state");
                Assert.True(CashierPool.cashDeskResult.CurrentCodeInfo == null || CashierPool.cashDeskResult.CurrentCodeInfo.CodeId == 0);
            }
            finally
            {
                back();
            }
        }

        [Fact]
        public void HotKeysAreSavedAndAKeyAlreadyTakenIsRefused()
        {
            Dictionary<string, HotkeyData> saved = CashierConfig.getHotkeySetting();
            try
            {
                ChildSetting page = settingPage(ChildSetting.HOT_KEY);
                HotKeySettingPanel p = panel<HotKeySettingPanel>(page);
                // Builds an F8 single-key binding for the given slot index in
                // ApplicationConfig.HOT_KEY.
                Func<int, HotkeyData> f8 = i => new HotkeyData(i) { KeyType = HotkeyType.SINGLE, KeyCode = Keys.F8, KeyText = "F8" };
                int trade = Array.IndexOf(ApplicationConfig.HOT_KEY, "key_trade");
                int recharge = Array.IndexOf(ApplicationConfig.HOT_KEY, "key_recharge");
                // The first use of F8 is accepted; the second, on another action, is refused
                // because the key is already taken.
                Assert.True(client.OnUi(() => (bool)call(p, "setHotkey", "key_trade", f8(trade))));
                Assert.False(client.OnUi(() => (bool)call(p, "setHotkey", "key_recharge", f8(recharge))));
                // Saving registers the keys, which may fail under the test host and open a message
                // dialog, hence saveDismissing.
                saveDismissing(() => call(page, "btnSave_Click", page, EventArgs.Empty));
                Dictionary<string, HotkeyData> now = CashierConfig.getHotkeySetting();
                Assert.Equal(Keys.F8, (Keys)now["key_trade"].KeyCode);
                // Only the accepted binding is expected in the store.
                Assert.NotEqual(Keys.F8, (Keys)now["key_recharge"].KeyCode);
            }
            finally
            {
                CashierConfig.SaveSetting(CashierConfig.HOTKEY_SETTING, saved);
                back();
            }
        }

        [Fact]
        public void InvoiceSettingsAreSavedToTheServer()
        {
            ChildSetting page = settingPage(ChildSetting.INVOICE);
            try
            {
                InvoiceSettingPanel p = panel<InvoiceSettingPanel>(page);
                ComboBox category = client.OnUi(() => get<ComboBox>(p, "cbCategory"));
                // Categories come from the server, so the test waits for them before choosing the
                // last one.
                ClientFixture.waitFor(() => client.OnUi(() => category.Items.Count) > 0, 10000, "no invoice categories");
                // Builds a rate from the clock's second: 25 seconds gives 25 % 9 + 1 = 8 and the
                // rate "0.08", so values vary from 0.01 to 0.09.
                string rate = "0.0" + (DateTime.Now.Second % 9 + 1);
                client.OnUi(() =>
                {
                    get<CheckBox>(p, "cbOpen").Checked = true;
                    category.SelectedIndex = category.Items.Count - 1;
                    get<TextBox>(p, "etTaxRate").Text = rate;
                    call(page, "btnSave_Click", page, EventArgs.Empty);
                });
                // The save goes to the server; the wait holds until the pool copy carries the new
                // rate.
                ClientFixture.waitFor(() => CashierPool.invoiceSettingData != null && CashierPool.invoiceSettingData.TaxRate == rate, 10000, "invoice setting not saved");
                // A checked cbOpen is expected to be stored as Status 1.
                Assert.Equal(1, CashierPool.invoiceSettingData.Status);
                Assert.False(string.IsNullOrEmpty(CashierPool.invoiceSettingData.ProductName));
            }
            finally
            {
                back();
            }
        }

        [Fact]
        public void CtrlTabOnTheLastTabWrapsToTheFirst()
        {
            ChildSetting page = settingPage(ChildSetting.CHECKOUT);
            try
            {
                // Ctrl+Tab is sent on the checkout page, and the assertion expects the gas child
                // form to be current afterwards.
                client.OnUi(() => page.ConbindPressEvent(Keys.Control, Keys.Tab));
                Assert.IsType<ChildGas>(client.OnUi(() => MxUiManage.getInstance().currChildForm));
            }
            finally
            {
                back();
            }
        }

        // ---- gas ----

        private ChildGas gasPage()
        {
            // Cleared first so the wait below sees only data loaded for this showing of the page.
            CashierPool.gasLimitPayTypeMaps.Clear();
            client.OnUi(() => MxUiManage.getInstance().showChildForm<FormMain, ChildGas>(true));
            // The page loads the per-category pay type limits asynchronously, and their arrival
            // marks the page as ready.
            ClientFixture.waitFor(() => CashierPool.gasLimitPayTypeMaps.Count > 0, 10000, "gas data not loaded");
            return (ChildGas)form<ChildGas>();
        }

        private void pickGun(ChildGas gas, long categoryId, long gunId, string amount)
        {
            client.OnUi(() =>
            {
                // Picks the category and gun by id through the page's own handlers, then types the
                // amount; Single throws if either id is missing from the loaded data.
                GasCategoryData category = get<List<GasCategoryData>>(gas, "categoryList").Single(c => c.Id == categoryId);
                call(gas, "selectCategory", category);
                call(gas, "showGun", category.GunList.Single(g => g.GunId == gunId));
                get<TextBox>(gas, "etAmount").Text = amount;
            });
        }

        [Fact]
        public void GasCheckoutWithMemberAndCouponByScannedCodeThenByCash()
        {
            ChildGas gas = gasPage();
            using (TestPrinter printer = new TestPrinter())
            using (receiptPrinter(printer))
            {
                try
                {
                    // The unit price row is hidden and the print count set to 2; the count changes
                    // only the pool copy, which receiptPrinter's restore reloads from the store.
                    hideInTemplate(() => new TemplateGasCheckoutDialog(false), "GasTemplate", "gasPrice");
                    CashierPool.printSetting.GasPrintCount = 2;
                    pickGun(gas, 51, 1, "80");
                    // Searching for the member fills the coupon list; more than one entry is
                    // waited for before a coupon is chosen.
                    client.OnUi(() => HttpAction.getInstance().searchMemberList("13900000001"));
                    ComboBox coupons = client.OnUi(() => get<ComboBox>(gas, "cbCoupon"));
                    ClientFixture.waitFor(() => client.OnUi(() => coupons.Items.Count) > 1, 10000, "member coupons not offered");
                    // The coupon is chosen by the text of its entry, not by position.
                    client.OnUi(() => coupons.SelectedIndex = Enumerable.Range(0, coupons.Items.Count).First(i => coupons.Items[i].ToString().Contains("满50减10")));
                    Label discount = client.OnUi(() => get<Label>(gas, "lbDiscount"));
                    // The discount label is expected to reach 66.00, the same amount asserted as
                    // the trade's income.
                    ClientFixture.waitFor(() => client.OnUi(() => discount.Text).Contains("66.00"), 10000, "discount not calculated: " + client.OnUi(() => discount.Text));

                    // The scanned code is sent as a page message, so the payment follows the same
                    // path as the scanner.
                    TradeData byCode = pay(() => MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.SCAN_CODE, wxCode()));
                    Assert.Equal("gas", byCode.Module);
                    Assert.Equal(5001, byCode.MemberId);
                    Assert.Equal(66M, byCode.IncomeAmount);
                    string text = printer.waitFor("王小明");
                    // Splitting on the member name gives three parts when the name occurs twice,
                    // one occurrence for each of the two copies.
                    ClientFixture.waitFor(() => printer.text().Split(new[] { "王小明" }, StringSplitOptions.None).Length == 3, 10000, "not two copies");
                    Assert.Contains("1号枪", printer.text());
                    // the hidden unit price row is gone; only the discounted unit price row has the word
                    Assert.Equal(printer.text().Split(new[] { "优惠单价：" }, StringSplitOptions.None).Length, printer.text().Split(new[] { "单价：" }, StringSplitOptions.None).Length);

                    // The page is reset between the two payments so the second starts without the
                    // first one's member or coupon.
                    client.OnUi(() => MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.RESET));
                    pickGun(gas, 52, 3, "20");
                    // Passing true with CASH_OR_AUTO_SCAN takes the cash path, as the PayType
                    // assertion shows.
                    TradeData byCash = pay(() => MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.CASH_OR_AUTO_SCAN, true));
                    Assert.Equal("cash", byCash.PayType);
                    Assert.Equal(20M, byCash.IncomeAmount);
                }
                finally
                {
                    client.OnUi(() =>
                    {
                        // Closes any result dialog left open so the next test does not meet it.
                        foreach (PayResultDialog d in Application.OpenForms.OfType<PayResultDialog>().ToList())
                        {
                            d.Close();
                        }
                    });
                    back();
                }
            }
        }

        [Fact]
        public void PayTypeRefusedByTheGunsLimitCreatesNoTrade()
        {
            ChildGas gas = gasPage();
            try
            {
                // The server's trade count is read first so the test can show that the refusal
                // created no trade.
                int before = client.Admin("state")["data"].Value<int>("trades");
                pickGun(gas, 53, 4, "50");
                // Queued with BeginInvoke because the refusal is shown in a modal dialog, which
                // would block an OnUi call.
                client.Host.BeginInvoke(new Action(() => MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.CASH_OR_AUTO_SCAN, true)));
                ClientFixture.waitFor(() => client.OnUi(() => Application.OpenForms.OfType<TipsDialog>().Any(d => d.Visible)), 10000, "no refusal shown");
                string shown = client.OnUi(() =>
                {
                    TipsDialog d = Application.OpenForms.OfType<TipsDialog>().Last(x => x.Visible);
                    // The dialog's text is gathered from all nested controls, since the message
                    // may sit in any child.
                    string all = string.Join("|", allControls(d).Select(c => c.Text));
                    d.Close();
                    return all;
                });
                Assert.Contains("仅支持会员钱包", shown);
                Assert.Equal(before, client.Admin("state")["data"].Value<int>("trades"));
            }
            finally
            {
                back();
            }
        }

        /// <summary>
        /// Yields every control under c depth first, each parent before its children; c itself is
        /// not included.
        /// </summary>
        private static IEnumerable<Control> allControls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in allControls(x))
                {
                    yield return y;
                }
            }
        }

        /// <summary>
        /// Category 53 is given a list holding only member_wallet, so cash and wx_pay are refused
        /// there and member_wallet is not; category 51 has no entry and cash is not refused.
        /// </summary>
        [Theory]
        [InlineData(53, "cash", true)]
        [InlineData(53, "wx_pay", true)]
        [InlineData(53, "member_wallet", false)]
        [InlineData(51, "cash", false)]
        public void GasLimitRefusesOnlyPayTypesOutsideTheCategorysList(long categoryId, string payType, bool refused)
        {
            // The map is replaced directly rather than loaded from the page, so only
            // gasLimitPayType's own check is exercised.
            CashierPool.gasLimitPayTypeMaps.Clear();
            CashierPool.gasLimitPayTypeMaps[53] = new List<GasLimitPayType> { new GasLimitPayType { Key = "member_wallet", PayTypeText = "会员钱包" } };
            string message = MainController.getInstance().gasLimitPayType(categoryId, "0#柴油", payType);
            // A non-empty message means the pay type was refused.
            Assert.Equal(refused, !string.IsNullOrEmpty(message));
        }
    }
}
