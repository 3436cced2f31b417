/*
 * Binds the configured global hotkeys to cashier actions. RegisHotKey reads the hotkey settings,
 * attaches HotKeyEvent to the HotKeys listener, registers each key that has both a modifier and a
 * key code, and reports any failures in one dialog. Each press goes through HotKeyEvent, which
 * rejects a quick repeat of the same key, and then through responseHotKey, which maps the key name
 * to a form switch, a setting toggle or a controller call. The show helpers work as toggles: they
 * hide the target if it is already the visible form, so pressing a hotkey twice opens its screen
 * and then hides it. The two UnregisterHotKey overloads undo registration by the stored Id.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.form;
using CommonLib;
using DeviceLib.hotKey;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CashierNew.application.app.utils
{
    class HotKeysUtil
    {
        /// <summary>
        /// 重复响应
        /// </summary>
        private static long responseTime = 0;

        /// <summary>
        /// Together with responseTime, this records the last accepted press; both fields change
        /// only when a press is accepted.
        /// </summary>
        private static string responseKey = "";

        /// <summary>
        /// 响应全局快捷键
        /// </summary>
        /// <param name="key"></param>
        private static void HotKeyEvent(int id, string key)
        {

            // A press of the same key within 1000 of the last accepted one, in the units
            // DateTimeUtil.getTimestamp returns, is rejected with a toast. Rejected presses do not
            // update responseTime, so the window is measured from the accepted press, and a
            // different key is never blocked. For example, if key_trade is accepted at 5000, a
            // second press at 5600 is rejected, while a press at 6000 runs.
            if (responseKey.Equals(key) && DateTimeUtil.getTimestamp() - responseTime < 1000)
            {
                DialogManage.getInstance().showToast("操作太频繁，请稍后再试", 2);
                return;
            }

            responseTime = DateTimeUtil.getTimestamp();
            responseKey = key;
            responseHotKey(key);
        }
        /// <summary>
        /// 响应快捷键
        /// </summary>
        /// <param name="key"></param>
        private static void responseHotKey(string key)
        {
            // Key names that match no case are ignored.
            switch (key)
            {
                //结账台
                case "key_checkout":
                    // Gas shops get the gas child form, shown with isBig true. Otherwise the
                    // compact checkout form is used when SKU products are on or the small window
                    // is chosen, and the wide child checkout form is used only when both are off.
                    if (CashierPool.loginResult.ShopInfo.GasSwitch == 1)
                    {
                        showChildForm1<FormMain, ChildGas>(true);
                    }
                    else
                    {
                        if (CashierPool.checkoutSetting.IsOpenSkuProduct)  // 缩小
                        {
                            showForm<FormCheckoutMini>();
                        }
                        else
                        {
                            // 缩小
                            if (CashierPool.checkoutSetting.IsSmallWindow)
                            {
                                showForm<FormCheckoutMini>();
                            }
                            else // 宽屏
                            {
                                showChildForm<FormMain, ChildCheckout>("");
                            }
                        }
                    }
                    break;
                //交易记录
                case "key_trade":
                    showChildForm<FormMain, ChildTrade>("pay_record_view");
                    break;
                //会员
                case "key_member":
                    showChildForm<FormMain, ChildMember>("member_view");
                    break;
                //会员充值
                case "key_recharge":
                    showChildForm<FormChild, ChildMemberRecharge>("member_recharge");
                    break;
                //会员核销
                case "key_verify_card":
                    showChildForm<FormChild, ChildVerifyCard>("member_consume");
                    break;
                //会员发卡
                case "key_send_card":
                    showChildForm<FormChild, ChildSendCard>("member_distribute_card");
                    break;
                //赠送会员卡
                case "key_gift_card":
                    showChildForm<FormChild, ChildGiftCard>("member_give_card");
                    break;
                //设置
                case "key_setting":
                    showChildForm<FormMain, ChildSetting>();
                    break;
                //收银Esc 最小化
                case "key_esc":
                    // Only hides the form; pressing Esc again does not bring it back.
                    if (MxUiManage.getInstance().currForm.Visible)
                    {
                        MxUiManage.getInstance().currForm.Hide();
                    }
                    break;
                //整单退货
                case "key_refund":
                    TradeController.getInstance().shortcutRefund();
                    break;
                //下班
                case "key_off_duty":
                    showChildForm<FormChild, ChildSettle>();
                    break;
                //交班
                case "key_hand_over":
                    showChildForm<FormChild, ChildHandOver>("staff_permission");
                    break;
                //注销
                case "key_logout":

                    // When no confirm dialog is showing, a form is made visible first: from the
                    // login form the checkout form is shown, otherwise the current form is shown
                    // again. Program.logout runs afterwards in every case.
                    if (!DialogManage.getInstance().isShowConfirm)
                    {
                        if (MxUiManage.getInstance().currForm is FormLogin)
                        {
                            MxUiManage.getInstance().showCheckoutForm();
                        }
                        else
                        {
                            MxUiManage.getInstance().currForm.Show();
                        }
                    }
                    // logout
                    Program.logout(false, true);
                    break;
                //退出
                case "key_exit":
                    // Same visibility step as key_logout, followed by Program.Exit in every case.
                    if (!DialogManage.getInstance().isShowConfirm)
                    {
                        if (MxUiManage.getInstance().currForm is FormLogin)
                        {
                            MxUiManage.getInstance().showCheckoutForm();
                        }
                        else
                        {
                            MxUiManage.getInstance().currForm.Show();
                        }
                    }
                    // exit
                    Program.Exit(false);
                    break;
                //扫码
                case "key_scan":
                    SettingScan settingScan = CashierPool.scanSetting;
                    // The flipped flag is saved before InitSocket runs, and the toast reports the
                    // new state read back from the same object.
                    settingScan.OpenScanMonitor = !settingScan.OpenScanMonitor;
                    CashierConfig.SaveSetting("scan_setting", settingScan);
                    ScanerController.getInstance().InitSocket();
                    DialogManage.getInstance().showToast(string.Format("已{0}扫码", settingScan.OpenScanMonitor ? "打开" : "关闭"), 2);
                    break;
                //热键
                case "key_hot_key":
                    // Calls MxUiManage directly instead of the local toggle helper, so this key
                    // always opens the settings form rather than hiding it, and then asks
                    // ChildSetting to select a page.
                    MxUiManage.getInstance().showChildForm<FormMain, ChildSetting>(false);
                    MxUiManage.getInstance().sendMessage<ChildSetting>(ChildSetting.SELECT_PAGE, 8, false);
                    break;
                //押金模式切换
                case "key_auto_checkout_model":
                    SettingCheckout checkout = CashierPool.checkoutSetting;
                    //是否打开了预授权，且打开了自动收款
                    if (CashierPool.loginResult.ShopInfo.UsePreAuth == 0 || !checkout.IsAutoCheckout)
                    {
                        return;
                    }
                    // Reached only when pre-authorization is enabled and automatic checkout is on,
                    // the same condition under which RegisHotKey registers this key. The value
                    // flips between 0 and 1, and any value other than 0 becomes 0. The setting is
                    // then saved, shown in a toast, and ChildSetting is told to refresh.
                    checkout.AutoCheckoutModel = checkout.AutoCheckoutModel == 0 ? 1 : 0;
                    CashierConfig.SaveSetting("checkout_setting", checkout);
                    DialogManage.getInstance().showToast(string.Format("当前自动收款模式：{0}", checkout.AutoCheckoutModel == 0 ? "普通模式" : "押金模式"), 2);
                    MxUiManage.getInstance().sendMessage<ChildSetting>(ChildSetting.REFRESH_CHECKOUT);
                    break;
                //会员支付
                case "key_member_pay":
                    showForm<FormMember>();
                    break;
                //满赠小票
                case "key_point_ticket":
                    // Does nothing unless the print setting enables the point ticket.
                    if (!CashierPool.printSetting.IsPointTicket)
                    {
                        return;
                    }
                    MemberController.getInstance().memberPointTicketDialog();
                    break;
                //快速收款
                case "key_quick_checkout":
                    MainController.getInstance().quickCheckout();
                    break;

            }
        }

        /// <summary>
        /// 切换子窗口
        /// </summary>
        /// <typeparam name="Parent"></typeparam>
        /// <typeparam name="Child"></typeparam>
        /// <param name="permission"></param>
        private static void showChildForm<Parent, Child>(string permission = "")
            where Parent : BaseForm
            where Child : BaseForm
        {

            // Toggle: if the current form is already Parent, is visible and hosts Child, it is
            // hidden; in every other case MxUiManage shows Parent with Child and receives the
            // permission string.
            if (MxUiManage.getInstance().currForm is Parent && MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currChildForm is Child)
            {
                MxUiManage.getInstance().currForm.Hide();
            }
            else
            {
                MxUiManage.getInstance().showChildForm<Parent, Child>(permission);
            }
        }

        /// <summary>
        /// 切换子窗口
        /// </summary>
        /// <typeparam name="Parent"></typeparam>
        /// <typeparam name="Child"></typeparam>
        private static void showChildForm1<Parent, Child>(bool isBig = false)
            where Parent : BaseForm
            where Child : BaseForm
        {

            // Same toggle as showChildForm, but it passes isBig to the MxUiManage overload that
            // takes a bool instead of a permission string.
            if (MxUiManage.getInstance().currForm is Parent && MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currChildForm is Child)
            {
                MxUiManage.getInstance().currForm.Hide();
            }
            else
            {

                MxUiManage.getInstance().showChildForm<Parent, Child>(isBig);
            }
        }

        private static void showForm<Parent>()
            where Parent : BaseForm
        {
            // Toggles a top-level form: hides it when it is the visible current form, otherwise
            // asks MxUiManage to show it.
            if (MxUiManage.getInstance().currForm is Parent && MxUiManage.getInstance().currForm.Visible)
            {
                MxUiManage.getInstance().currForm.Hide();
            }
            else
            {
                MxUiManage.getInstance().showForm<Parent>();
            }
        }

        /// <summary>
        /// 取消注册全局快捷键
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Dictionary<string, HotkeyData> UnregisterHotKey(string key)
        {
            // Unregisters only the first entry whose name equals key and that has a modifier type;
            // RegisHotKey never registers COMBINE_NULL entries. The whole settings dictionary is
            // returned, not just the matched entry.
            Dictionary<string, HotkeyData> dic = CashierConfig.getHotkeySetting();
            foreach (KeyValuePair<string, HotkeyData> each in dic)
            {
                if (each.Key.Equals(key) && each.Value.KeyType != HotkeyType.COMBINE_NULL)
                {
                    HotKeys.getInstance().UnRegist(each.Value.Id);
                    break;
                }
            }
            return dic;
        }

        /// <summary>
        /// 取消注册
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, HotkeyData> UnregisterHotKey()
        {
            Dictionary<string, HotkeyData> dic = CashierConfig.getHotkeySetting();
            foreach (HotkeyData each in dic.Values)
            {
                // Skips entries without a modifier, matching what RegisHotKey leaves unregistered.
                // Entries that have a modifier but KeyCode.NULL are still passed to UnRegist.
                if (each.KeyType != HotkeyType.COMBINE_NULL)
                {
                    HotKeys.getInstance().UnRegist(each.Id);
                }
            }
            return dic;
        }

        /// <summary>
        /// 注册全局快捷键
        /// </summary>
        public static void RegisHotKey()
        {
            Dictionary<string, HotkeyData> dic = CashierConfig.getHotkeySetting();
            // Removing the handler before adding it keeps exactly one HotKeyEvent subscription
            // from this class, even when RegisHotKey is called again.
            HotKeys.getInstance().HotkeyListener -= HotKeyEvent;
            HotKeys.getInstance().HotkeyListener += HotKeyEvent;
            //重复注册的编号
            StringBuilder builder = new StringBuilder();
            // An entry is registered only if it has both a modifier type and a key code.
            // key_auto_checkout_model is also skipped unless automatic checkout is on and
            // pre-authorization is enabled, which matches the guard in responseHotKey.
            foreach (KeyValuePair<string, HotkeyData> each in dic)
            {
                //组合键完成的键值
                if (each.Value.KeyType != HotkeyType.COMBINE_NULL && each.Value.KeyCode != KeyCode.NULL)
                {

                    //自动收款模式切换打开了 才注册
                    if (!CashierPool.checkoutSetting.IsAutoCheckout || CashierPool.loginResult.ShopInfo.UsePreAuth == 0)
                    {
                        //是自动收款切换模式的话
                        if (each.Key.Equals("key_auto_checkout_model"))
                        {
                            continue;
                        }
                    }
                    // Maps the modifier to the number passed as the type to HotKeys.Regist: Shift
                    // gives 4, Alt 1 and Control 2; any other KeyType leaves 0.
                    int type = 0;
                    switch (each.Value.KeyType)
                    {
                        case HotkeyType.COMBINE_SHIFT:
                            type = 4;
                            break;
                        case HotkeyType.COMBINE_ALT:
                            type = 1;
                            break;
                        case HotkeyType.COMBINE_CONTROL:
                            type = 2;
                            break;
                    }

                    // A failed registration does not stop the loop; its description is appended so
                    // that all failures appear together in one dialog after the loop.
                    if (!HotKeys.getInstance().Regist(each.Value.Id, type, each.Value.KeyCode, each.Key))
                    {
                        builder.Append(getErrorMsg(each));
                    }

                }
            }

            if (!string.IsNullOrEmpty(builder.ToString()))
            {
                DialogManage.getInstance().showMessageDialog(builder.ToString() + "以上快捷键已被其它程序占用，请前往重新设置");
            }
        }

        private static string getErrorMsg(KeyValuePair<string, HotkeyData> data)
        {
            StringBuilder builder = new StringBuilder();
            // Reads the display label at the index the key name has in ApplicationConfig.HOT_KEY,
            // so the key must appear there and HOT_KEYS_TEXT must line up with it. The result is
            // the label, the modifier prefix and the key text, followed by a newline, for example
            // the label, then "Ctrl+", then KeyText.
            builder.Append(ApplicationConfig.HOT_KEYS_TEXT[ApplicationConfig.HOT_KEY.ToList().IndexOf(data.Key)]);
            switch (data.Value.KeyType)
            {
                case HotkeyType.COMBINE_SHIFT:
                    builder.Append("Shift+");
                    break;
                case HotkeyType.COMBINE_ALT:
                    builder.Append("Alt+");
                    break;
                case HotkeyType.COMBINE_CONTROL:
                    builder.Append("Ctrl+");
                    break;
            }
            builder.Append(data.Value.KeyText + "\n");
            return builder.ToString();
        }
    }
}
