/*
 * Routes cashier input to the right screen and carries each payment from validation through to its
 * result. Scanned codes and customer-display readings enter through the static requestCode and
 * requestDisplayAmount methods, which run on the UI thread. dealCode then sends each code, by
 * MxUiManage message, to the member recharge page, the member form, the gas page or the checkout
 * views. Those views call checkout or recharge, and the payment passes through checkParamValidity,
 * goPay, goCheckout, a permission check and checkoutByPermission before showPayDialog runs the
 * HTTP call. Replies return through refreshPayResult, and the printAndPlayVoice, showTipsSuspend
 * and broadcast handlers print, announce and show notices. Static dialog references, scan and
 * auth-code timestamps and the CashierPool settings are shared across these paths and act as the
 * busy and repeat guards.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.net;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.dialog.Toast;
using CashierNew.application.view.form;
using CashierNew.Properties;
using CommonLib;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CashierNew.application.app.controller
{
    /// <summary>
    /// Static and instance members share the same static dialog references, so a result dialog
    /// opened through an instance method also blocks the static scan path in dealCode.
    /// </summary>
    class MainController : MarshalByRefObject
    {
        /// <summary>
        /// Created once by getInstance as a Policy Injection proxy, and every later call returns
        /// this same object.
        /// </summary>
        private static MainController instance;

        /// <summary>
        /// Replaced by every showPayDialog call. While it is visible, dealCode, checkout and the
        /// result handlers treat a payment as still in progress and refuse or redirect new ones.
        /// </summary>
        private static PayResultDialog payResultDialog;

        /// <summary>
        /// Set by findCardByCheckout. checkout refuses a new payment while it is visible, and
        /// couponStatic and couponStaticFail send their data to it when no form takes the data
        /// first.
        /// </summary>
        private PayCardDialog payCardDialog;
        /// <summary>
        /// Window handle that a background payment is aimed at. dealCode sets it from the
        /// foreground window, from ScanCodeDialog.lastIntPtr for quick checkout, or from
        /// MxUiManage.lastHandle when all-auto checkout applies.
        /// </summary>
        public static IntPtr currHandle = IntPtr.Zero;
        /// <summary>
        /// Recomputed by dealCode for every code that reaches its general branch. It is not reset
        /// between payments, so it always reflects the latest such scan.
        /// </summary>
        public static bool IsBackground = false;
        /// <summary>
        /// Set to true by autoSearchCom. This class never sets it back to false.
        /// </summary>
        public static bool isStartSearchCom = false;
        /// <summary>
        /// Timestamp of the last code accepted by dealCode's general branch. The 2-second repeat
        /// guard compares the current time against it.
        /// </summary>
        private static long lastScanTime = 0;
        // 记录上一次支付时候的授权码
        private static string authCode = "";
        /// <summary>
        /// Pairs with authCode. recharge and checkout both read and write these two fields, so the
        /// 15-second repeat guard spans both kinds of payment.
        /// </summary>
        private static long lastAuthCodeTime = 0;

        // 操作员选择弹窗
        private static OperatorChooseDialog operatorDialog;

        //扫码
        private static ScanCodeDialog scanCodeDialog;

        //自动识别串口弹窗
        private static AutoSearchComDialog autoSearchComDialog;

        // 扫码花呗
        private static ScanCodeHuabeiDialog scanCodeHuabeiDialog;

        // 第一次默认隐藏
        private static bool isFirst = true;

        /// <summary>
        /// Number of advert timer ticks to wait before the adverts may open. showAdvertisement sets
        /// it to a random value, or to 1 when adverts are set to appear quickly.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// Incremented by every ad_tick and compared with count. It is a field, so its value
        /// carries over between ticks.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// Holds the adverts chosen by showAdvertisement, at most one per position when several
        /// arrive. It is cleared at the start of each call and read by ad_tick.
        /// </summary>
        private List<CashierNew.application.model.data.SystemAppAdData> systemAppAdDataShowList = new List<SystemAppAdData>();

        /// <summary>
        /// A WinForms timer, so ad_tick runs on the UI thread. It is created by showAdvertisement
        /// and stopped and disposed by ad_tick once the adverts open.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Lazily creates the single controller proxy, and every caller gets the same object.
        /// </summary>
        public static MainController getInstance()
        {
            if (instance == null)
            {
                // The instance is created through Policy Injection so that handlers such as
                // CheckPermission on the members run. This is why the class derives from
                // MarshalByRefObject.
                instance = PolicyInjection.Create<MainController>();
            }
            return instance;
        }

        /// <summary>
        /// While the COM port search is running, display readings go to the search dialog and are
        /// not used as the payment amount.
        /// </summary>
        public static void requestDisplayAmount(DeviceLib.display.DisplayAmountType type, string amount, string portName)
        {
            if (isStartSearchCom)
            {
                refreshAutoSearchComData(amount, portName);
                return;
            }

            // With no display settings configured, every reading is dropped and the payment amount
            // is left as it was.
            DisplayData displayData = CashierPool.identifySetting.DisplayData;
            if (displayData != null)
            {
                // A reading is used when its type matches the configured type, or the setting is
                // ALL, or the reading is TOTAL.
                if (displayData.AmountType == type || displayData.AmountType == DeviceLib.display.DisplayAmountType.ALL || type == DeviceLib.display.DisplayAmountType.TOTAL_PRICE ||
                    (type == DeviceLib.display.DisplayAmountType.ALL && displayData.AmountType == DeviceLib.display.DisplayAmountType.ALL))
                {
                    // An accepted reading follows the same path as a typed amount, so an empty or
                    // zero reading clears the amount on screen.
                    requestAmount(amount);
                }
            }
        }

        /// <summary>
        ///  设置支付金额
        /// </summary>
        public static void requestAmount(string amount)
        {
            // An empty, zero, or negative amount clears both the shown amount and the recognised
            // result.
            if (string.IsNullOrEmpty(amount) || DecimalUtil.getDecimal(amount).CompareTo(0.0M) < 1)
            {
                clearAmount();
                CashierPool.result = "";
                return;
            }
            // The amount is parsed and formatted again through DecimalUtil. The views and
            // CashierPool.result then hold the same formatted text, not the raw reading.
            amount = DecimalUtil.decimal2String(DecimalUtil.getDecimal(amount));
            // Type 0 updates the amount views only when the value differs from the stored one, as
            // textChange decides.
            textChange(amount, 0);
            // CashierPool.result is the recognised amount that checkoutByPermission later compares
            // with the server's ProductAmount when amount checking is on.
            CashierPool.result = amount;
        }


        /// <summary>
        ///  创建 二维码锁
        /// </summary>
        public static void requestCode(Device.scanner.Code_Type type, string result)
        {
            // The scanned value goes into the log only in RSA-encrypted form, so a pay code is not
            // written to the log as plain text.
            LogHelper.Info(string.Format("Code_Type={0};code={1}", type, RSAHelper.RsaEncrypt(result)));
            // All handling runs through Invoke on the current form's thread, because the code
            // below reads, closes and opens WinForms dialogs.
            MxUiManage.getInstance().currForm.Invoke(new Action(() =>
            {
                // Product barcodes only update the coupon SKU selection and return here whatever
                // findSkuProductData returns, so they never start a payment.
                if (type == Device.scanner.Code_Type.PRODUCT)
                {
                    findSkuProductData(result);
                    return;
                }

                // 是否扫码支付
                bool isScanCodeing = scanCodeDialog != null && scanCodeDialog.Visible;
                bool isPreAuth = false;
                if (scanCodeHuabeiDialog != null && scanCodeHuabeiDialog.Visible)
                {
                    // getPayType classifies the code by pay type. Only the Alipay type is accepted
                    // while the instalment dialog is open.
                    string payType = PayTypeUtil.getPayType(result);
                    if (!payType.Equals("ali_pay"))
                    {
                        DialogManage.getInstance().showToast("请顾客出示支付宝付款码进行花呗分期");
                        return;
                    }
                    isPreAuth = scanCodeHuabeiDialog.IsPreAuth();
                    scanCodeHuabeiDialog.Close();
                    // The dialog's pre-auth choice is read before Close. The handler reads
                    // quick-checkout and the instalment count from the dialog only when FormClosed
                    // fires. Only Alipay codes reach this point, because the check above rejects
                    // every other pay type while the Huabei dialog is open.
                    scanCodeHuabeiDialog.FormClosed += delegate (object sender, FormClosedEventArgs e) { dealCode(result, false, isPreAuth, scanCodeHuabeiDialog.IsQuickCheckout(), true, scanCodeHuabeiDialog.HbFqNum()); };
                    return;
                }
                else if (isScanCodeing)
                {
                    isPreAuth = scanCodeDialog.IsPreAuth();
                    scanCodeDialog.Close();
                    // The pre-auth flag is read before Close, and quick-checkout is read when the
                    // form-closed handler runs. The code goes to dealCode with isScanCodeing true,
                    // so the UI that opened the scan dialog handles the payment.
                    scanCodeDialog.FormClosed += delegate (object sender, FormClosedEventArgs e) { dealCode(result, isScanCodeing, isPreAuth, scanCodeDialog.IsQuickCheckout()); };
                    return;
                }
                else
                {
                    // 是否开启预授权
                    if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1 && CashierPool.checkoutSetting.AutoCheckoutModel == 1)
                    {
                        // A scan without any dialog is pre-authorised only when the shop enables
                        // UsePreAuth and the auto-checkout model is 1. Otherwise isPreAuth stays
                        // false.
                        isPreAuth = true;
                    }
                }
                // This line runs only when neither dialog was visible, so isScanCodeing is false
                // and dealCode uses its defaults: no quick checkout, no Huabei and 0 instalments.
                dealCode(result, isScanCodeing, isPreAuth);
            }));
        }

        /// <summary>
        /// Matches the barcode, upper-cased, against the coupon SKU map. It returns true and
        /// updates the selection on a hit, and returns false with nothing changed otherwise.
        /// </summary>
        public static bool findSkuProductData(string barcode)
        {
            // 查找扫描的商品条码是否是微信卡券商品 
            if (CashierPool.wxCouponSkuMap.ContainsKey(barcode.ToUpper()))
            {
                // The map entry is taken through Clone and given a count of 1, which stands for a
                // first selection of this barcode.
                WxCouponSkuData wxCouponSkuData = (WxCouponSkuData)CashierPool.wxCouponSkuMap[barcode.ToUpper()].Clone();
                wxCouponSkuData.Count = 1;
                // If the barcode is already selected, the existing entry's count rises by one and
                // that entry is sent to the form. For example, a third scan of the same barcode
                // leaves one entry with count 3.
                foreach (WxCouponSkuData selectData in CashierPool.selectWxCouponSkuDatas)
                {
                    if (selectData.Barcode.Equals(wxCouponSkuData.Barcode))
                    {
                        selectData.Count = selectData.Count + 1;
                        wxCouponSkuData = selectData;
                        // IsAdd marks that the entry came from the selection list, so the check
                        // below does not append it a second time.
                        wxCouponSkuData.IsAdd = true;
                        break;
                    }
                }
                // Only a barcode that was not yet selected is appended, so the list never holds
                // two entries for one barcode.
                if (!wxCouponSkuData.IsAdd)
                {
                    CashierPool.selectWxCouponSkuDatas.Add(wxCouponSkuData);
                }
                // 判断当前是否多图页面并展示，若是则刷新数据
                if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormCheckoutMini)
                {
                    // The mini checkout is told only while it is the visible current form. The
                    // selection list above is updated either way.
                    MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.FIND_WX_COUPON_SKU_DATA, wxCouponSkuData);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides what one code means on the current screen. The code is either a real scanned
        /// code or the literal cash_pay marker from goCashPay. The checks run in order: trade
        /// lookup, member recharge page, member form, gas page, and finally the general checkout
        /// path.
        /// </summary>
        private static void dealCode(string result, bool isScanCodeing, bool isPreAuth, bool isQuickCheckout = false, bool isScanCodeHuabei = false, int hbFqNum = 0)
        {
            // A trade lookup code is "00" followed by 18 or 19 digits. Substring(2) removes the
            // prefix, so "00" plus 18 digits is parsed as an 18-digit trade id. Such codes never
            // start a payment.
            if (CashierPool.scanSetting.OpenScanTrade && RegularUtil.IsMatchRegular(result, "^(00)\\d{18,19}$"))
            {
                // 扫描二维码进行流水查询
                HttpAction.queryTradeDetail(long.Parse(result.Substring(2)), "查看流水详情中", 2);
                return;
            }
            // The recharge page handles a code only when the code came through the scan dialog,
            // the recharge child form is current, and the current form is neither the mini
            // checkout nor the member form.
            if (isScanCodeing && MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currChildForm is ChildMemberRecharge && !(MxUiManage.getInstance().currForm is FormCheckoutMini) && !(MxUiManage.getInstance().currForm is FormMember))
            {
                // 当前在充值界面扫码,判断是顾客充值
                if (payResultDialog != null && payResultDialog.Visible)
                {
                    // While a result dialog is visible, the new code is refused and focus returns
                    // to that dialog, so the open payment has to finish first. The same guard
                    // repeats in each branch below.
                    payResultDialog.Focus();
                    DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
                    return;
                }
                MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.SCAN_CODE, result);
            }
            else if ((isScanCodeing || isScanCodeHuabei) && MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMember)
            {
                // 当前打开的是会员收单界面
                if (payResultDialog != null && payResultDialog.Visible)
                {
                    payResultDialog.Focus();
                    DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
                    return;
                }
                if (isScanCodeHuabei && !PayTypeUtil.getPayType(result).Equals("ali_pay"))
                {
                    DialogManage.getInstance().showToast("请顾客出示支付宝付款码进行花呗分期");
                    return;
                }
                // 会员收款  -->   切到支付界面再处理
                PayParamData data = new PayParamData();
                // HbFqNum is the instalment count. It is 0 unless the code came through the Huabei
                // dialog.
                data.HbFqNum = hbFqNum;
                data.Code = result;
                MxUiManage.getInstance().sendMessage<FormMember>(FormMember.SCAN_CODE, data);
            }
            else if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMain && MxUiManage.getInstance().currChildForm is ChildGas)
            {
                if (payResultDialog != null && payResultDialog.Visible)
                {
                    payResultDialog.Focus();
                    DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
                    return;
                }
                // cash_pay is not a real code. On the gas page it switches the page to cash
                // handling and never reaches the SCAN_CODE message.
                if (result.Equals("cash_pay"))
                {
                    MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.CASH_OR_AUTO_SCAN, true);
                    return;
                }
                //扫码支付由交易页面处理
                MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.SCAN_CODE, result);
                if (isScanCodeing || CashierPool.checkoutSetting.IsAutoCheckout)
                {
                    // 关闭自动扫码支付
                    MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.CASH_OR_AUTO_SCAN, false);
                }
            }
            else
            {
                //判断是否短时间内连续扫码
                long currTime = DateTimeUtil.getTimestamp();
                // A scan is rejected only when it arrives between 1 and 1999 ms after the previous
                // one. For example, last 10000 and now 11500 is rejected. A difference of zero or
                // less, such as after a clock step backwards, lets the scan through. The timestamp
                // is refreshed only for scans that pass this check.
                if (currTime - lastScanTime < 2000 && currTime - lastScanTime > 0)
                {
                    DialogManage.getInstance().showToast("请不要频繁识别收款码2秒内只支持识别一次");
                    return;
                }
                lastScanTime = DateTimeUtil.getTimestamp();
                // GetForegroundWindow records the window that was in front when the code arrived.
                // It becomes the target window if this scan turns out to be a background payment.
                currHandle = DllUtil.GetForegroundWindow();
                if (isScanCodeing && isQuickCheckout)
                {
                    // For quick checkout, ScanCodeDialog.lastIntPtr is used instead of the current
                    // foreground window, which at this point may be the dialog side of the flow.
                    currHandle = ScanCodeDialog.lastIntPtr;
                }
                // The payment counts as background when no scan or Huabei dialog was open over a
                // visible form, and the foreground window is not the active cashier form. In that
                // case the result is later routed to currHandle rather than to this window.
                IsBackground = (!isScanCodeing || !MxUiManage.getInstance().currForm.Visible) && (!isScanCodeHuabei || !MxUiManage.getInstance().currForm.Visible) && (currHandle != MxUiManage.getInstance().currForm.Handle || !MxUiManage.getInstance().currForm.IsActivated);
                // With all-auto checkout enabled, even a foreground scan is treated as background.
                // The payment then targets the last front-end window recorded by MxUiManage.
                if (!IsBackground && CashierPool.autoCheckoutSetting.AllCheckout && CashierPool.autoCheckoutSetting.AutoCheckout)
                {
                    // 全部自动收银，并自动收银时，是在PM中操作，所以，操作还是在选择的前台操作
                    currHandle = MxUiManage.getInstance().lastHandle;
                    IsBackground = true;
                }
                // The hotkey is sent before the checkout form is shown, because
                // beforScanSendHotkey acts only while the current form is hidden. Showing the form
                // first would suppress it.
                beforScanSendHotkey(isScanCodeing);
                if (!CashierPool.checkoutSetting.IsHideModel)
                {
                    // 非隐藏界面可提前展示
                    MxUiManage.getInstance().showCheckoutForm();
                }
                // 第一次判断模式是否为隐藏模式，如果是，则点击收银界面并隐藏，方便后续加选，如果不是此逻辑，第一次识别为第二笔交易，则会重叠加选
                if (isFirst && CashierPool.checkoutSetting.IsHideModel)
                {
                    MxUiManage.getInstance().showCheckoutForm();
                    MxUiManage.getInstance().currForm.Hide();
                    isFirst = false;
                }
                if (payResultDialog != null && payResultDialog.Visible)
                {
                    payResultDialog.Focus();
                    DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
                }
                else
                {
                    // 非现金支付进行录入界面
                    if (!result.Equals("cash_pay"))
                    {
                        // A real code goes to both checkout views as type 1. The cash marker is
                        // not shown as a code.
                        textChange(result, 1);
                    }
                    // When no scan dialog, Huabei dialog or auto checkout is involved, the code is
                    // only placed in the views and no GO_CHECKOUT message is sent.
                    if (isScanCodeing || isScanCodeHuabei || CashierPool.checkoutSetting.IsAutoCheckout)
                    {
                        // This payload carries the pre-auth flag, the instalment count and whether
                        // the payment is cash to whichever view receives GO_CHECKOUT.
                        PayParamData payData = new PayParamData();
                        payData.IsPreAuth = isPreAuth;
                        payData.HbFqNum = hbFqNum;
                        payData.IsCashPay = result.Equals("cash_pay");
                        // The target view is picked in this order: SKU product mode goes to
                        // FormCheckoutMini, a gas shop goes to ChildCheckout, the small window
                        // goes to FormCheckoutMini, and anything else goes to ChildCheckout.
                        if (CashierPool.checkoutSetting.IsOpenSkuProduct)
                        { 
                            MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.GO_CHECKOUT, payData);
                        }
                        else if (CashierPool.loginResult.ShopInfo.GasSwitch == 1)
                        {
                            MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.GO_CHECKOUT, payData);
                        }
                        else if (CashierPool.checkoutSetting.IsSmallWindow)
                        {
                            //扫码支付由交易页面处理
                            MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.GO_CHECKOUT, payData);
                        }
                        else
                        {
                            //扫码支付由交易页面处理
                            MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.GO_CHECKOUT, payData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新收款界面金额
        /// </summary>
        public static void textChange(string result,int type = 0)
        {
            // Type 0 carries an amount and type 1 carries a code. Any other type does nothing.
            switch (type)
            {
                case 0:
                    // The previous amount is kept so that a repeated identical reading does not
                    // send the same amount to the views again.
                    string last = CashierPool.amount;
                    CashierPool.amount = result;
                    decimal mone = DecimalUtil.getDecimal(result);
                    // 防止二维码跳出金额
                    if (mone.CompareTo(DecimalUtil.getDecimal(last)) != 0 && mone.CompareTo(DecimalUtil.getDecimal("1000000")) <= 0)
                    {
                        // Example: with a stored amount of 12.50, a new reading of 12.50 sends
                        // nothing. A reading of 2000000 is stored in CashierPool.amount but not
                        // shown, because it is above 1000000.
                        MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.REQUEST_AMOUNT, result);
                        MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.REQUEST_AMOUNT, result);
                        DialogManage.getInstance().setWindowAmount(result);
                    }
                    break;
                case 1:
                    MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.REQUEST_CODE, result);
                    MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.REQUEST_CODE, result);
                    break;
            }
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="payData"></param>
        public void recharge(PayData payData)
        {
            // When validation fails, checkParamValidity has already shown a toast or opened the
            // scan dialog, so the recharge ends here without touching the auth-code guard.
            if (!checkParamValidity(payData))
            {
                return;
            }
            if (payData.AuthCode != null)
            {
                long currTime = DateTimeUtil.getTimestamp();
                // The same auth code within 15 seconds is refused, because a pay code must not be
                // charged twice. The code is recorded only when it is non-null, so a recharge
                // without a code leaves the previous guard in place.
                if (payData.AuthCode.Equals(authCode) && currTime - lastAuthCodeTime < 15 * 1000 && currTime - lastAuthCodeTime > 0)
                {
                    DialogManage.getInstance().showToast("请刷新付款码重试");
                    return;
                }
                lastAuthCodeTime = DateTimeUtil.getTimestamp();
                authCode = payData.AuthCode;
            }
            // Unlike checkout, recharge does not look for an open result or card dialog. It goes
            // straight to showPayDialog with HttpAction.recharge as the action.
            showPayDialog(() => HttpAction.recharge(payData));
        }

        /// <summary>
        /// 收费
        /// </summary>
        /// <param name="payData"></param>
        public void checkout(PayData payData)
        {
            if (!checkParamValidity(payData))
            {
                return;
            }
            // A visible result dialog or card dialog means a payment is still running. The call is
            // refused, and the guard fields are left as they were.
            if (payResultDialog != null && payResultDialog.Visible)
            {
                DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
            }
            else if (payCardDialog != null && payCardDialog.Visible)
            {
                DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
            }
            else
            {
                long currTime = DateTimeUtil.getTimestamp();
                // Unlike recharge, the timestamp and code below are stored even when AuthCode is
                // empty. A checkout with no code therefore clears the remembered code, and the
                // next checkout with that code can go through.
                if (!string.IsNullOrEmpty(payData.AuthCode) && payData.AuthCode.Equals(authCode) && currTime - lastAuthCodeTime < 15 * 1000 && currTime - lastAuthCodeTime > 0)
                {
                    // 判断是否为短时间内重复支付一个付款码
                    DialogManage.getInstance().showToast("请刷新付款码重试");
                    return;
                }
                lastAuthCodeTime = DateTimeUtil.getTimestamp();
                authCode = payData.AuthCode;
                // goPay continues with the gas pay-type limit and the operator choice before any
                // permission check runs.
                goPay(payData);
            }
        }

        /// <summary>
        /// 校验参数是否合法
        /// </summary>
        /// <param name="payData"></param>
        /// <returns></returns>
        private bool checkParamValidity(PayData payData)
        {
            // This local authCode hides the static field of the same name, so this method reads
            // only the code carried by the payment.
            string authCode = payData.AuthCode;
            string amount = payData.Amount;
            try
            {
                // For gas, the income amount is validated in place of Amount when one is given.
                // Recharge skips the zero check entirely. Any parse failure in these checks falls
                // into the catch and is reported as an invalid amount.
                if (payData.Module.Equals("gas") && !string.IsNullOrEmpty(payData.IncomeAmount))
                {
                    amount = payData.IncomeAmount;
                }
                else if (!payData.Module.Equals("recharge") && (string.IsNullOrEmpty(amount) || DecimalUtil.getDecimal(amount).CompareTo(0.0M) == 0))
                {
                    DialogManage.getInstance().showToast("请输入支付金额");
                    return false;
                }
            }
            catch
            {
                DialogManage.getInstance().showToast("请输入正确的支付金额");
                return false;
            }
            // 抹零不支持会员支付和挂账支付
            if (payData.PayFor == 1 && CashierConfig.getCheckoutSetting().MolingSettingType != DecimalUtil.DecimalRule.RULE_NONE)
            {
                // Amount and PayAmount are both overwritten with the value rounded by the
                // configured rule, so every later step sees only the rounded figure.
                payData.Amount = DecimalUtil.decimal2StrByRule(DecimalUtil.getDecimal(amount),
                    CashierConfig.getCheckoutSetting().MolingSettingType);
                payData.PayAmount = payData.Amount;
                amount = payData.Amount;
                // The zero check runs again after rounding, because rounding can reduce a non-zero
                // amount to zero.
                if (string.IsNullOrEmpty(amount) || DecimalUtil.getDecimal(amount).CompareTo(0.0M) == 0)
                {
                    DialogManage.getInstance().showToast("存在抹零设置导致金额为0，请确保收款金额不为0",5);
                    return false;
                }
            }
            // 不打折金额判断
            decimal dePayAmount = DecimalUtil.getDecimal(payData.Amount);
            decimal unDiscountAmount = DecimalUtil.getDecimal(payData.UnDiscountAmount);
            // The non-discountable part may not exceed the amount. Equal values pass, for example
            // 10.00 against 10.00.
            if (dePayAmount.CompareTo(unDiscountAmount) < 0)
            {
                DialogManage.getInstance().showToast("不打折金额不能大于收款金额");
                return false;
            }

            // A non-cash payment without an auth code opens the scan dialog and returns false. The
            // payment continues later from the dialog callback, or through a new scan that carries
            // a code.
            if (String.IsNullOrEmpty(payData.PayType) || !payData.PayType.Equals("cash"))
            {
                if (String.IsNullOrEmpty(authCode))
                {
                    if (scanCodeDialog == null || !scanCodeDialog.Visible)
                    {
                        // A visible scan dialog is kept and the check below returns false, so a
                        // second dialog never opens over it.
                        scanCodeDialog = new ScanCodeDialog();
                    }
                    // 防止重复弹出
                    if (scanCodeDialog.Visible)
                    {
                        return false;
                    }
                    // Coupons are offered in the dialog only when the payment does not require
                    // cash.
                    bool isUseCoupon = !payData.IsNeedCash;
                    // Callback type 1 means cash, and type 2 means Huabei. Any other type pays
                    // from the member wallet, and only when a member was chosen. That path calls
                    // goPay directly and bypasses this validation.
                    scanCodeDialog.showAmount(amount, payData.IsAuthorization, isUseCoupon, false, delegate (int type, MemberData memberData)
                    {
                        if (type == 1)
                        {
                            goCashPay(payData.IsAuthorization);
                            return;
                        }
                        if (type == 2)
                        {
                            showHuabeiPay(amount, payData.IsAuthorization);
                            return;
                        }
                        // 现金则直接支付，会员、优惠券进行前置支付
                        if (memberData != null)
                        {
                            // The member choice sets the wallet pay type and calls goPay with
                            // isUseCoupon true, so checkoutByPermission later sends CheckMember 0
                            // and skips the remark and code id.
                            payData.MemberId = memberData.MemberId;
                            payData.PayType = "member_wallet";
                            if (CashierPool.loginResult.ShopInfo.WalletUsePwd == 1)
                            {
                                // 此逻辑是为了加强会员支付的安全性，开启此设置后，在收款界面点击前端，需要先判断会员是否设置支付密码，设置则提示输入密码
                                new MemberPswDialog(memberData.MemberId, delegate ()
                                {
                                    goPay(payData, true);
                                }).Show();
                            }
                            else
                            {
                                goPay(payData, true);
                            }
                        }
                    }, payData.Module.Equals("gas"));
                    return false;
                }
                //判断授权码是否合法
                if (!PayTypeUtil.IsPayCode(authCode))
                {
                    DialogManage.getInstance().showToast("请扫正确的付款码");
                    return false;
                }
                // In the non-cash path, the pay type is always taken from the code itself and
                // replaces any PayType the caller set.
                payData.PayType = PayTypeUtil.getPayType(authCode);
                // PayFor 2 is recharge. A member-wallet code cannot top up the wallet itself.
                if (payData.PayFor == 2 && payData.PayType.Equals("member_wallet"))
                {
                    DialogManage.getInstance().showToast("会员充值不可用会员支付");
                    return false;
                }
            }
            // A cash payment skips every code check and passes once the amount, rounding and
            // discount checks succeed.
            return true;
        }

        /// <summary>
        /// Applies the gas pay-type limit and the operator choice, then calls goCheckout.
        /// Member-wallet payments from the scan dialog and quickCheckout arrive here directly with
        /// isUseCoupon true.
        /// </summary>
        public void goPay(PayData payData, bool isUseCoupon = false)
        {
            if (payData.Module.Equals("gas"))
            {
                // Any non-empty message blocks the payment. Because the pay type is normally known
                // by now, the message appears only when that type is not on the gun category's
                // allowed list.
                string message = gasLimitPayType(payData.GunCategoryId, payData.ProductName, payData.PayType);
                if (!String.IsNullOrEmpty(message))
                {
                    new TipsDialog().show(message, "我知道了(Esc)");
                    return;
                }
            }
            // 开启了收银员选择
            if (CashierPool.checkoutSetting.IsChooseOperator && payData.OperateUserId == 0)
            {
                if (operatorDialog != null && operatorDialog.Visible)
                {
                    DialogManage.getInstance().showToast("当前正在支付中，请完成当前支付后再进行支付....");
                    return;
                }
                // The payment continues only from the dialog callback, with the chosen user's id,
                // and goCheckout is not called directly in this case.
                operatorDialog = new OperatorChooseDialog();
                operatorDialog.Show(delegate (UserInfo user)
                {
                    payData.OperateUserId = user.UserId;
                    goCheckout(payData, isUseCoupon);
                });
                return;
            }
            goCheckout(payData, isUseCoupon);
        }

        public void goCheckout(PayData payData, bool isUseCoupon = false)
        {
            // 开启了花呗支付
            if (payData.PayType.Equals("hb_pay") && CashierPool.hasHbpay && CashierPool.isOpenHbPayMobileCheck == 1)
            {
                // For Huabei with the mobile check on, the customer's phone number is collected
                // first and stored as PayAccount. The permission check then follows, as in the
                // normal path.
                InputTelephoneDialog inputTelephoneDialog = new InputTelephoneDialog();
                inputTelephoneDialog.show(delegate (String payAccount)
                {
                    payData.PayAccount = payAccount;

                    // Gas payments use the gas permission check and all other payments use the
                    // cashier check. Both callbacks lead to checkoutByPermission.
                    if (payData.Module.Equals("gas"))
                    {
                        //进行收款权限验证
                        PayPermissionController.getInstance().checkoutByGas(delegate ()
                        {
                            checkoutByPermission(payData, isUseCoupon);
                        });
                        return;
                    }

                    //进行收款权限验证
                    PayPermissionController.getInstance().checkoutByCashier(delegate ()
                    {
                        checkoutByPermission(payData, isUseCoupon);
                    });

                });
                return;
            }
            if (payData.Module.Equals("gas"))
            {
                //进行收款权限验证
                PayPermissionController.getInstance().checkoutByGas(delegate ()
                {
                    //进行收款权限验证
                    checkoutByPermission(payData, isUseCoupon);
                });
            }
            else
            {
                //进行收款权限验证
                PayPermissionController.getInstance().checkoutByCashier(delegate ()
                {
                    checkoutByPermission(payData, isUseCoupon);
                });
            }
        }

        /// <summary>
        /// 进行收款权限验证
        /// </summary>
        private void checkoutByPermission(PayData payData, bool isUseCoupon = false, bool isCheckAmount = false)
        {
            // The coupon or member path (isUseCoupon) skips the remark, source, and code id, and
            // sends CheckMember 0. The normal path sends 1 or 2 based on the coupon-card setting,
            // and clears the pending remark so it is not attached to a later trade.
            if (!isUseCoupon)
            {
                // 授权支付，则为pos扫码
                if (payData.IsAuthorization)
                {
                    // PosType 2 marks authorised payments. Other payments keep whatever PosType
                    // they already had.
                    payData.PosType = 2;
                }
                payData.Remark = CashierPool.remark;
                payData.FromType = Properties.MxConfig.Default.APP_TYPE;
                payData.CheckMember = CashierPool.checkoutSetting.IsUseCouponCard ? 1 : 2;
                // CodeId is 0 when no current cash desk code is loaded (see getCashDeskCodeId).
                payData.CodeId = getCashDeskCodeId();
                CashierPool.remark = "";
            }
            else
            {
                payData.CheckMember = 0;
            }
            // 判断是否是收钱码则识别金额和收款金额是否相等
            if (payData.PayFor != 2 && !payData.Module.Equals("gas") && CashierPool.identifySetting.IsOpenMonitor &&
                CashierPool.identifySetting.IsCheckAmount && payData.CheckMember != 0 &&
                !string.IsNullOrEmpty(payData.ProductAmount) && !(MxUiManage.getInstance().currForm is FormMember))
            {
                // The amount check runs only for a payment that is not a recharge and not gas,
                // with monitoring and amount checking on, CheckMember not 0, a ProductAmount
                // given, and the member form not current.
                decimal serverMoney = DecimalUtil.getDecimal(payData.ProductAmount);
                // An empty recognised result counts as 0.00. For example, with ProductAmount 25.00
                // and nothing recognised from the display, the mismatch dialog opens.
                if (serverMoney.CompareTo(DecimalUtil.getDecimal(string.IsNullOrEmpty(CashierPool.result) ? "0.00" : CashierPool.result)) != 0)
                {
                    // The payment goes ahead only if the mismatch dialog calls its callback. The
                    // callback then opens the result dialog and sends microPay with IsChangeAmount
                    // set.
                    PayAmountErrorDialog payAmountErrorDialog = new PayAmountErrorDialog(payData, delegate ()
                    {
                        showPayDialog(delegate ()
                        {
                            // 扫码半自助修改金额标记--后台处理匹配金额问题
                            payData.IsChangeAmount = true;
                            HttpAction.microPay(payData);
                        });
                    });
                    payAmountErrorDialog.Show();
                    return;
                }
                else
                {
                    // When the amounts match, IsChangeAmount is still sent as true. Both monitored
                    // branches set it.
                    showPayDialog(delegate () { payData.IsChangeAmount = true; HttpAction.microPay(payData); });
                    return;
                }
            }

            // Payments outside the amount check are sent without setting IsChangeAmount.
            showPayDialog(delegate () { HttpAction.microPay(payData); });
        }

        /// <summary>
        /// Handles one micro-pay reply. Success starts a trade detail query, NOTPAY and USERPAYING
        /// hand polling to the result dialog, and any other status is shown as the final result.
        /// </summary>
        public void refreshPayResult(PayData payData, PayResult payResult, string payStatus)
        {
            // A face-pay payment is told its status only when the status is final, that is,
            // neither NOTPAY nor USERPAYING.
            if (payData.IsFromFacePay == 1 && !payStatus.Equals(PayStatusCode.USERPAYING) && !payStatus.Equals(PayStatusCode.NOTPAY)) FaceController.getInstance().sendData(FunctionId.PAY_RESULT, payStatus);
            switch (payStatus)
            {
                case PayStatusCode.SUCCESS:
                    // 微信卡券商品支付成功清除所有使用过的卡券商品，微信卡券商品存在时无法修改金额，无须判断
                    CashierPool.remark = "";
                    // The remark is cleared and the trade detail query runs for every successful
                    // reply, including one whose uuid is no longer the latest payment.
                    HttpAction.queryTradeDetail(payResult.TradeId, "", 1);
                    // Results for a uuid other than CashierPool.lastUuid are ignored for the
                    // dialog. This keeps a late reply from an earlier payment from overwriting the
                    // current one.
                    if (payData.PayFor == 2)
                    {
                        if (payData.Uuid.Equals(CashierPool.lastUuid))
                        {
                            payResultDialog.refreshPayResult(payData, payResult, payStatus);
                            MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.RECHARGE_SUCCESS, payResult);
                        }
                    }
                    else
                    {
                        if (payData.Uuid.Equals(CashierPool.lastUuid))
                        {
                            payResultDialog.refreshPayResult(payData, payResult, payStatus);
                            MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_EDITEXT);
                            MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.CLEAR_EDITEXT, true);
                            payResultDialog.Focus();
                        }
                    }
                    break;
                case PayStatusCode.NOTPAY:
                case PayStatusCode.USERPAYING:
                    // Polling is possible only when the server returned a trade id greater than 0.
                    // Without one, the status is shown as final.
                    if (payResult.TradeId > 0)
                    {
                        if (payStatus.Equals(PayStatusCode.USERPAYING))
                        {
                            // 请顾客输入密码
                            SoundUtil.playSoundSingle("请顾客输入密码");
                        }
                        // Msg is set even for an older uuid. Only the polling and the clearing of
                        // the input fields are limited to the latest payment.
                        payResultDialog.Msg = "支付状态：查询支付结果中...";
                        if (payData.Uuid.Equals(CashierPool.lastUuid))
                        {
                            payResultDialog.checkPayStatus(payData, payResult);
                            // Recharges keep their input. For other payments the fields are
                            // cleared, and FormCheckoutMini receives false here instead of the
                            // true sent on success.
                            if (payData.PayFor != 2)
                            {
                                MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_EDITEXT);
                                MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.CLEAR_EDITEXT, false);
                            }
                        }
                    }
                    else
                    {
                        // With no trade id, the reply is shown as final whatever its uuid is.
                        payResultDialog.refreshPayResult(payData, payResult, payStatus);
                    }
                    break;
                default:
                    // 刷新支付面板提示用户扫描已有金额
                    if (payData.Uuid.Equals(CashierPool.lastUuid))
                    {
                        payResultDialog.refreshPayResult(payData, payResult, payStatus);
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取权益支付状态
        /// </summary>
        public void refreshPayResult(TradeData data, bool isPolling = false, string uuid = "")
        {
            // If the result dialog is gone, a successful poll still stops and removes its timer
            // and fetches the trade details, so the receipt is still produced.
            if (payResultDialog == null || payResultDialog.IsDisposed || !payResultDialog.Visible)
            {
                if (isPolling && ("SUCCESS".Equals(data.PayStatus) || "OPERATE_SUCCESS".Equals(data.PayStatus)) && !string.IsNullOrEmpty(uuid) && CashierPool.timers.ContainsKey(uuid))
                {
                    CashierPool.timers[uuid].Stop();
                    CashierPool.timers.Remove(uuid);
                    HttpAction.queryTradeDetail(data.TradeId, "", 1);
                }
                return;
            }

            // An empty uuid is always shown. Otherwise only the latest payment's uuid updates the
            // dialog.
            if (string.IsNullOrEmpty(uuid) || uuid.Equals(CashierPool.lastUuid))
            {
                payResultDialog.refreshPayResult(data, isPolling, uuid);
            }
        }

        public void refreshNetwork(Boolean b)
        {
            // Both the main form and the mini checkout receive the same network flag.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_NETWORK, b);
            MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.REFRESH_NETWORK, b);
        }
        /// <summary>
        /// Prints, announces and shows the floating notice for one cashier trade. A reprint skips
        /// the notice, and null data is refused with a toast.
        /// </summary>
        public void printAndPlayVoice(TradeData data, bool isPrint, bool isPlayVoice, bool isRePrint = false)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，不可打印");
                return;
            }
            //打印前订单状态判断
            String payStatus = data.PayStatus;
            // Only success, revoked, and refund statuses may be printed or announced. Any other
            // status shows the warning and logs the trade encrypted.
            if (!PayStatusCode.OPERATE_SUCCESS.Equals(payStatus) && !PayStatusCode.SUCCESS.Equals(payStatus) && !PayStatusCode.REVOKED_SUCCESS.Equals(payStatus) && !PayStatusCode.REFUND_SUCCESS.Equals(payStatus) && !PayStatusCode.REFUND.Equals(payStatus) && !PayStatusCode.REVOKED.Equals(payStatus))
            {
                DialogManage.getInstance().showToast("订单支付状态异常，无法打印，请确认客户支付凭证，和到流水页面刷新查询是否支付成功。", 15);
                DialogManage.getInstance().showTips("异常提醒", "订单支付状态异常，无法打印，请确认客户支付凭证，和到流水页面刷新查询是否支付成功。", 30);
                LogHelper.Warn("（订单支付状态异常）printAndPlayVoice：" + RSAHelper.RsaEncrypt(Json.toJsonString(data, false)));
                return;
            }
            // A status that is accepted but whose text lacks the word for success is logged, and
            // processing still continues.
            if (!data.PayStatusText.Contains("成功"))
            {
                LogHelper.Warn("（订单支付状态异常）printAndPlayVoice：" + RSAHelper.RsaEncrypt(Json.toJsonString(data, false)));
            }
            if (isPrint)
            {
                // 收款、充值打印由此入口打印
                PrintHelper.getInstance().printPay(data, isRePrint, delegate (Boolean b)
                {
                    if (b)
                    {
                        // The print count is increased locally and reported to the server only
                        // when the print callback reports true.
                        data.plusPrintCount();
                        HttpAction.updateTradePrintCount(data.TradeId, data.PrintCount);
                    }
                });
            }
            if (isPlayVoice)
            {
                // What is spoken follows the VoiceCheckout setting. An unknown setting makes
                // getTradeVoiceString return null.
                SoundUtil.playSound(getTradeVoiceString(data, CashierPool.checkoutSetting.VoiceCheckout, true));
            }
            if (!isRePrint)
            {
                showTipsSuspend(data, true);
            }
        }

        /// <summary>
        /// 收到自助消费广播，根据设置进行打印、语音、提示窗口
        /// </summary>
        /// <param name="broadcastListResult"></param>
        public void receivePayBroadcast(BroadcastListResult broadcastListResult)
        {
            // 若历史ID未创建则初始化
            if (CashierPool.broadcastHistoryID == null)
            {
                // The history map lives in CashierPool, so trade ids already handled stay known
                // across calls until something else replaces the map.
                CashierPool.broadcastHistoryID = new Dictionary<long, long>();
            }
            // 赋值历史ID
            Dictionary<long, long> broadcastHistoryID = CashierPool.broadcastHistoryID;
            // 逻辑是否需要刷新
            bool isRefresh = false;
            // 处理广播
            if (broadcastListResult != null && broadcastListResult.BroadcastList != null)
            {
                // 遍历
                foreach (BroadcastInfo broadcastInfo in broadcastListResult.BroadcastList)
                {
                    // 判断未处理过则进行处理
                    if (!broadcastHistoryID.ContainsKey(broadcastInfo.TradeInfoId))
                    {
                        // The id is recorded before the trade is processed. A repeat of the same
                        // id, in this batch or a later one, is then skipped, whatever status it
                        // had.
                        isRefresh = true;
                        // 加入历史ID
                        broadcastHistoryID.Add(broadcastInfo.TradeInfoId, DateTimeUtil.getTimestamp());
                        // 获取流水数据
                        TradeData tradeData = broadcastInfo.Data;
                        // 打印条件
                        bool isPrint = false;
                        // 语音条件
                        bool isVoice = false;
                        // 当前登录用户是操作员或收银员则都满足
                        if (tradeData.MerchantUserId == CashierPool.loginResult.UserInfo.UserId)
                        {
                            // When the logged-in user is the trade's merchant user, both print and
                            // voice apply. Other users follow their BroacastModel and PrintModel
                            // settings.
                            isPrint = true;
                            isVoice = true;
                        }
                        else
                        {
                            if (CashierPool.loginResult.UserInfo.BroacastModel == 1)
                            {
                                isVoice = true;
                            }
                            if (CashierPool.loginResult.UserInfo.PrintModel == 1)
                            {
                                isPrint = true;
                            }
                        }
                        // 拼接语音字符串
                        List<string> data = getTradeVoiceString(tradeData, CashierPool.checkoutSetting.VoiceCheckout, false);
                        // Only SUCCESS and OPERATE_SUCCESS are printed and announced here, a
                        // narrower set than printAndPlayVoice accepts. Every other status raises
                        // the warning tip.
                        string payStatus = tradeData.PayStatus;
                        // 收款成功才需打印和语音
                        if (PayStatusCode.OPERATE_SUCCESS.Equals(payStatus) || PayStatusCode.SUCCESS.Equals(payStatus))
                        {
                            // 语音播放校验
                            if (isVoice)
                            {
                                SoundUtil.playSound(data);
                            }
                            // isCheckout is false, so the notice uses the self-service window time
                            // and shows the merchant user name.
                            showTipsSuspend(tradeData, false);
                            // 打印
                            if (isPrint)
                            {
                                PrintHelper.getInstance().printPay(tradeData, false, delegate (Boolean b)
                                {
                                    if (b)
                                    {
                                        tradeData.plusPrintCount();
                                        HttpAction.updateTradePrintCount(tradeData.TradeId, tradeData.PrintCount);
                                    }
                                });
                                // 是否开启打印店铺和平台优惠券流水核销按照，并且存在优惠券想消数据
                                if (CashierPool.checkoutSetting.IsPrintTradeCoupon && tradeData.ConsumeCouponList != null && tradeData.ConsumeCouponList.Count > 0)
                                {
                                    foreach (MemberCouponsData item in tradeData.ConsumeCouponList)
                                    {
                                        // Each extra coupon slip waits 1 second before printing
                                        // and blocks the calling thread. Three coupons add about 3
                                        // seconds.
                                        try
                                        {
                                            Thread.Sleep(1000);
                                        }
                                        catch
                                        {
                                        }
                                        // Each coupon slip is stamped with the logged-in user's
                                        // real name and the trade's member before it is printed.
                                        item.UserRealname = CashierPool.loginResult.UserInfo.Realname;
                                        item.MemberInfo = tradeData.MemberInfo;
                                        PrintHelper.getInstance().verifyCard(item, 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The failing broadcast is logged RSA-encrypted, as printAndPlayVoice
                            // does for its trades.
                            DialogManage.getInstance().showTips("异常提醒", "自助消费订单支付状态异常，无法打印，请到流水页面刷新查询是否支付成功。", 30);
                            LogHelper.Warn("（自助消费广播支付状态异常）receivePayBroadcast：" + RSAHelper.RsaEncrypt(Json.toJsonString(broadcastInfo, false)));
                        }
                    }
                }
            }
            // The trade list is asked to refresh at most once per call, and only when at least one
            // new trade id was handled.
            if (isRefresh)
            {
                // 自助消费流水页面刷新最新自已收款流水
                MxUiManage.getInstance().sendMessage<ChildTrade>(1003);
            }
        }

        /// <summary>
        /// 提示框提示收款结果，告知播报类型，加强播报语音信息（防止播报驳回）
        /// 
        /// </summary>
        /// <param name="tradeData">收款数据</param>
        /// <param name="isCheckout">是否收银员收款，否则自助消费提示</param>
        /// <param name="isGas">加油站收款，否则商户收款</param>
        public void showTipsSuspend(TradeData tradeData, Boolean isCheckout, Boolean isGas = false)
        {
            // A window time of 0 or less turns the floating notice off completely.
            int windowTime = 0;
            // Checkout trades use CheckoutSuspendTime and self-service trades use
            // SelfConsumWindowTime. The chosen value is also passed on as the display time.
            if (isCheckout)
            {
                windowTime = CashierPool.checkoutSetting.CheckoutSuspendTime;
            }
            else
            {
                windowTime = CashierPool.checkoutSetting.SelfConsumWindowTime;
            }
            if (windowTime <= 0)
            {
                return;
            }
            String checkout = "";
            switch (tradeData.Module)
            {
                case "pay":
                    // For "pay" trades, the discount is CouponAmount. For "gas" trades, it is the
                    // original amount minus income, for example 200.00 - 190.00 = 10.00. It is
                    // shown only when greater than 0.
                    if (tradeData.CouponAmount.CompareTo(new Decimal(0)) == 1)
                    {
                        checkout = String.Format("已优惠{0}", DecimalUtil.decimal2String(tradeData.CouponAmount));
                    }
                    break;
                case "recharge":
                    checkout = "会员充值收款";
                    break;
                case "gas":
                    decimal discountAmount =tradeData.OriginProductAmount - tradeData.IncomeAmount;
                    if (discountAmount.CompareTo(new Decimal(0)) == 1)
                    {
                        checkout = String.Format("已优惠{0}", DecimalUtil.decimal2String(discountAmount));
                    }
                    break;
                default:
                    break;
            }
            // Trailing zeros are dropped, then a bare decimal point. For example, 12.50 becomes
            // 12.5 and 30.00 becomes 30.
            String amount = tradeData.IncomeAmount.ToString();
            amount = System.Text.RegularExpressions.Regex.Replace(amount, @"0+?$", "");//去掉后面无用的零
            amount = System.Text.RegularExpressions.Regex.Replace(amount, @"[.]$", "");//如小数点后面全是零则去掉小数点
            String date = tradeData.CreateTime;
            try
            {
                // Characters 5 to 18 are kept, so "2000-01-02 03:04:05" becomes "01-02 03:04:05".
                // A shorter string throws, and the full CreateTime is kept.
                date = tradeData.CreateTime.Substring(5, 14);
            }
            catch { }
            // Checkout and gas notices name the trade's Realname. Self-service notices name
            // MerchantUserName instead.
            String content = String.Format("{0}\n{1}", date, (isCheckout || isGas) ? tradeData.Realname : tradeData.MerchantUserName);
            // The gun label is built from GunName for every module, not only for gas trades.
            DialogManage.getInstance().showTipsSuspend(amount, checkout, tradeData.GunName + "号枪", content, tradeData.PayType, false, windowTime, isGas, isCheckout);
        }

        /// <summary>
        /// 接收订单广播
        /// </summary>
        /// <param name="result"></param>
        public void receiveOrderBroadcast(NewOrderResult result)
        {
            // Order broadcasts are deduplicated by OrderId. The first sighting is stored with a
            // timestamp, and later copies are dropped.
            if (CashierPool.orderHistoryID.ContainsKey(result.OrderId))
            {
                //重复广播  不处理
                return;
            }
            // The id is stored before any handling, so a later copy of the broadcast is dropped
            // even if this one ends early.
            CashierPool.orderHistoryID.Add(result.OrderId, DateTimeUtil.getTimestamp());
            //   订单类型  eatIn"", // 堂食(订单里没有桌号或人数为堂食,购物车点餐堂食)'
            //             takeOut"", // 外卖
            //             selfTake", // 堂食无桌号,自取订单
            //             reserve", // 预约订单
            //             gas", // 油站订单
            //             payment_card 预付卡订单

            // 自动接单
            bool isAccept = false;
            string voiceText = string.Empty;
            // After-sale orders are never auto-accepted, whatever their module.
            if (result.AfterSale == 1)
            {
                // An after-sale order keeps isAccept false and goes straight on to the voice and
                // notice with its own lead text.
                voiceText = @"您有新的售后订单，";
            }
            else
            {
                switch (result.Module)
                {
                    case "eatIn":
                        isAccept = CashierPool.orderSetting.EatInAutoAccept;
                        voiceText = "您有新的店内订单！";
                        break;
                    case "takeOut":
                        isAccept = CashierPool.orderSetting.TakeoutAutoAccept;
                        voiceText = "您有新的外送订单！";
                        break;
                    case "selfTake":
                        isAccept = CashierPool.orderSetting.SelftAutoAccept;
                        voiceText = "您有新的自取订单！";
                        break;
                    case "reserve":
                        isAccept = CashierPool.orderSetting.ReserverAutoAccept;
                        voiceText = "您有新的预约订单！";
                        break;
                    // Gas and prepaid-card orders only fetch the trade and refresh the list. They
                    // return before the new-order voice and notice.
                    case "gas":
                        HttpAction.queryTradeDetail(result.TradeId, "", 6);
                        MxUiManage.getInstance().sendMessage<ChildTrade>(1003);
                        return;
                    case "payment_card":
                        HttpAction.queryTradeDetail(result.TradeId, "", 7);
                        MxUiManage.getInstance().sendMessage<ChildTrade>(1003);
                        return;
                    // An unknown module is not accepted. The voice and notice still run, with an
                    // empty lead text.
                    default:
                        break;
                }
            }

            if (isAccept)
            {
                //预约订单特殊处理
                if (result.Module == "reserve")
                {
                    // Reserve orders have their own accept call. Every other auto-accepted module
                    // uses acceptOrder.
                    HttpAction.getInstance().reserveOrderAccept(result.OrderId, true, false);
                }
                else
                {
                    HttpAction.getInstance().acceptOrder(result.OrderId, true, false);
                }
            }

            // The voice and the floating notice are given for every order that reaches this point,
            // whether or not it was auto-accepted.
            SoundUtil.playSoundSingle(voiceText + "请及时处理。", CashierPool.orderSetting.PlayCount);
            DialogManage.getInstance().showTipsSuspend(voiceText, "请及时处理。", "", "", "", true, CashierPool.orderSetting.WindowTime);

            // 新订单，刷新列表
            if (MxUiManage.getInstance().currChildForm != null && MxUiManage.getInstance().currChildForm.Visible && MxUiManage.getInstance().currChildForm is ChildOrder)
            {
                // The order list is refreshed only when it is the visible current child form.
                MxUiManage.getInstance().sendMessage<ChildOrder>(2);
            }
        }

        /// <summary>
        /// Builds the gas announcement from the staff number, the gun or oil type, the pay type,
        /// the amount and an optional discount. It then shows the notice and prints, according to
        /// the flags.
        /// </summary>
        public void printAndPlayVoiceGasOrder(TradeData tradeData, bool isPlayVoice = false, bool isCheckout = false, bool isRePrint = false, bool isCanPrint = true)
        {
            if (isPlayVoice)
            {
                //语音播报
                List<string> voice = new List<String>();
                //收银员播报员工编号
                if (CashierPool.checkoutSetting.IsBroadcatsStaffNumber && tradeData.StaffNumber != null && tradeData.StaffNumber.Length > 0)
                {
                    voice.Add(tradeData.StaffNumber);
                    voice.Add("号员工");
                }
                if (CashierPool.checkoutSetting.GasVoice != SettingCheckout.GasVoiceType.NONE)
                {
                    // The two GUN_PAY_TYPE settings always name the pay type. In the other
                    // settings, the gun path leaves the pay type out while the oil path still
                    // speaks it.
                    if (CashierPool.checkoutSetting.GasVoice == SettingCheckout.GasVoiceType.GUN_PAY_TYPE || CashierPool.checkoutSetting.GasVoice == SettingCheckout.GasVoiceType.GUN_PAY_TYPE_COUPON)
                    {
                        // 判断是否选的枪号支付
                        if (CashierPool.loginResult.ShopInfo.SelectPayType == 1)
                        {
                            // SelectPayType 1 announces the gun name. Otherwise the oil type text
                            // is split at its first 号.
                            voice.Add(tradeData.GunName);
                            voice.Add("号枪");
                            // A mixed payment, IsMixed 1, is spoken as a combined payment instead
                            // of its pay type text.
                            if (tradeData.IsMixed == 1)
                            {
                                voice.Add("组合");
                            }
                            else
                            {
                                voice.Add(tradeData.PayTypeText);
                            }
                            voice.Add("支付");
                        }
                        else
                        {
                            // 选的油号播报
                            if (tradeData.GasOilTypeText.Contains("号"))
                            {
                                // Example: for "92号X" the parts spoken are "92", "号", "X". For
                                // "-10号X" they are "-", "10", "号", "X".
                                int i = tradeData.GasOilTypeText.IndexOf("号");
                                string subNumber = tradeData.GasOilTypeText.Substring(0, i);
                                // 负数播报“负”
                                if (subNumber.Contains("-"))
                                {
                                    voice.Add("-");
                                    voice.Add(subNumber.Substring(1));
                                }
                                else
                                {
                                    voice.Add(subNumber);
                                }
                                voice.Add("号");
                                voice.Add(tradeData.GasOilTypeText.Substring(i + 1));
                            }
                            else
                            {
                                // Oil text without 号 is not spoken itself. A fixed word replaces
                                // it.
                                voice.Add("天然气");
                            }
                            if (tradeData.IsMixed == 1)
                            {
                                voice.Add("组合");
                            }
                            else
                            {
                                voice.Add(tradeData.PayTypeText);
                            }
                            voice.Add("支付");
                        }
                    }
                    else
                    {
                        // 判断是否选的枪号支付
                        if (CashierPool.loginResult.ShopInfo.SelectPayType == 1)
                        {
                            voice.Add(tradeData.GunName);
                            voice.Add("号枪支付");
                        }
                        else
                        {
                            // 选的油号播报
                            if (tradeData.GasOilTypeText.Contains("号"))
                            {
                                int i = tradeData.GasOilTypeText.IndexOf("号");
                                string subNumber = tradeData.GasOilTypeText.Substring(0, i);
                                // 负数播报“负”
                                if (subNumber.Contains("-"))
                                {
                                    voice.Add("-");
                                    voice.Add(subNumber.Substring(1));
                                }
                                else
                                {
                                    voice.Add(subNumber);
                                }
                                voice.Add("号");
                                voice.Add(tradeData.GasOilTypeText.Substring(i + 1));
                            }
                            else
                            {
                                voice.Add("天然气");
                            }
                            if (tradeData.IsMixed == 1)
                            {
                                voice.Add("组合");
                            }
                            else
                            {
                                voice.Add(tradeData.PayTypeText);
                            }
                            voice.Add("支付");
                        }
                    }
                    // The spoken amount comes from getGasOrderAmount and has trailing zeros
                    // trimmed as in showTipsSuspend, so 200.00 is spoken as 200.
                    String orderNum = tradeData.getGasOrderAmount().ToString();
                    orderNum = System.Text.RegularExpressions.Regex.Replace(orderNum, @"0+?$", "");//去掉后面无用的零
                    orderNum = System.Text.RegularExpressions.Regex.Replace(orderNum, @"[.]$", "");//如小数点后面全是零则去掉小数点
                    voice.Add(orderNum);
                    voice.Add("元");
                    // Both COUPON settings speak CouponAmount plus ProductCoupon. For example,
                    // 5.00 + 3.00 is spoken as 8, and a total of 0 is not spoken.
                    if (CashierPool.checkoutSetting.GasVoice == SettingCheckout.GasVoiceType.ACCOUNT_AMOUNT_COUPON || CashierPool.checkoutSetting.GasVoice == SettingCheckout.GasVoiceType.GUN_PAY_TYPE_COUPON)
                    {
                        decimal couponAmount = tradeData.CouponAmount;
                        couponAmount = decimal.Add(couponAmount, tradeData.ProductCoupon);
                        if (couponAmount.CompareTo(0.0M) == 1)
                        {
                            voice.Add("优惠");
                            String couponAmountStr = couponAmount.ToString();
                            couponAmountStr = System.Text.RegularExpressions.Regex.Replace(couponAmountStr, @"0+?$", "");//去掉后面无用的零
                            couponAmountStr = System.Text.RegularExpressions.Regex.Replace(couponAmountStr, @"[.]$", "");//如小数点后面全是零则去掉小数点
                            voice.Add(couponAmountStr);
                            voice.Add("元");
                        }
                    }
                    SoundUtil.playSound(voice);
                }
                // The notice appears only when voice is requested. Printing below depends on
                // isCanPrint alone.
                showTipsSuspend(tradeData, isCheckout, true);
            }
            if (isCanPrint)
            {
                // 加油站打印由此入口打印
                PrintHelper.getInstance().printGasCheckout(tradeData, isRePrint, delegate (Boolean b)
                {
                    if (b)
                    {
                        tradeData.plusPrintCount();
                        HttpAction.updateTradePrintCount(tradeData.TradeId, tradeData.PrintCount);
                    }
                });
            }
        }

        /// <summary>
        /// 根据设置进行合成语音
        /// </summary>
        /// <param name="tradeData"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<string> getTradeVoiceString(TradeData tradeData, SettingCheckout.VoidType type, bool isCheckout)
        {
            //语音播报
            List<string> voice = new List<string>();
            //收银员播报员工编号
            if (CashierPool.checkoutSetting.IsPayBroadcatsStaffNumber && tradeData.StaffNumber != null && tradeData.StaffNumber.Length > 0)
            {
                voice.Add(tradeData.StaffNumber);
                voice.Add("号员工");
            }
            // The pay type text is always spoken after the optional staff number. Only the pay and
            // recharge modules add a verb after it.
            voice.Add(tradeData.PayTypeText);
            switch (tradeData.Module)
            {
                case "pay":
                    voice.Add("收款");
                    break;
                case "recharge":
                    voice.Add("充值");
                    break;
            }
            switch (type)
            {
                // TIPS_AMOUNT and ACCOUNT_AMOUNT both speak IncomeAmount, while the COUPON and
                // ORDER settings speak OrderAmount instead.
                case SettingCheckout.VoidType.TIPS_AMOUNT:
                case SettingCheckout.VoidType.ACCOUNT_AMOUNT:
                    String orderNum = tradeData.IncomeAmount.ToString();
                    orderNum = System.Text.RegularExpressions.Regex.Replace(orderNum, @"0+?$", "");//去掉后面无用的零
                    orderNum = System.Text.RegularExpressions.Regex.Replace(orderNum, @"[.]$", "");//如小数点后面全是零则去掉小数点
                    voice.Add(orderNum);
                    voice.Add("元");
                    break;

                case SettingCheckout.VoidType.TIPS:
                    voice.Add("成功");
                    break;

                case SettingCheckout.VoidType.ACCOUNT_AMOUNT_COUPON:
                    //订单金额
                    String orderMoney = tradeData.OrderAmount.ToString();
                    orderMoney = System.Text.RegularExpressions.Regex.Replace(orderMoney, @"0+?$", "");//去掉后面无用的零
                    orderMoney = System.Text.RegularExpressions.Regex.Replace(orderMoney, @"[.]$", "");//如小数点后面全是零则去掉小数点
                    voice.Add(orderMoney);
                    voice.Add("元");
                    //优惠金额
                    decimal couponAmount = tradeData.CouponAmount;
                    // A zero discount is left out. For example, order 50.00 with coupon 0 is
                    // spoken only as 50 and the currency word.
                    if (couponAmount.CompareTo(0.0M) == 1)
                    {
                        voice.Add("优惠");
                        String couponAmountStr = couponAmount.ToString();
                        couponAmountStr = System.Text.RegularExpressions.Regex.Replace(couponAmountStr, @"0+?$", "");//去掉后面无用的零
                        couponAmountStr = System.Text.RegularExpressions.Regex.Replace(couponAmountStr, @"[.]$", "");//如小数点后面全是零则去掉小数点
                        voice.Add(couponAmountStr);
                        voice.Add("元");
                    }
                    break;
                case SettingCheckout.VoidType.ORDER_AMOUNT:
                    //订单金额
                    String orderMoney1 = tradeData.OrderAmount.ToString();
                    orderMoney1 = System.Text.RegularExpressions.Regex.Replace(orderMoney1, @"0+?$", "");//去掉后面无用的零
                    orderMoney1 = System.Text.RegularExpressions.Regex.Replace(orderMoney1, @"[.]$", "");//如小数点后面全是零则去掉小数点
                    voice.Add(orderMoney1);
                    voice.Add("元");
                    break;
                default:
                    // An unknown voice type returns null rather than an empty list, so nothing is
                    // built for it.
                    return null;
            }
            return voice;
        }

        public void showPayDialog(Action action)
        {
            // A new result dialog replaces the old reference on every call. In hidden mode it is
            // never shown, and the action runs right away on the calling thread.
            payResultDialog = new PayResultDialog();

            // 判断是否隐藏模式
            if (CashierPool.checkoutSetting.IsHideModel)
            {
                action();
                return;
            }

            payResultDialog.Show(action);
        }

        public void closePayDialog(Action closeAction = null)
        {
            if (payResultDialog == null)
            {
                return;
            }
            // The close callback is attached before Close so that it runs when the form has
            // closed.
            payResultDialog.FormClosed += delegate (object sender, FormClosedEventArgs e)
            {
                if (closeAction != null)
                {
                    closeAction();
                }
            };
            // The reference is kept after Close, so later checks on payResultDialog see a closed
            // dialog rather than null.
            payResultDialog.Close();
        }

        public void printRefund(RefundData refundData, TradeData tradeData, MemberData memberData, bool isReprint)
        {
            // A reprint prints one copy and does not report a print count. A first print uses the
            // configured refund copy count.
            PrintHelper.getInstance().printRefund(refundData, tradeData, memberData, isReprint ? null : delegate (Boolean b)
            {
                if (b)
                {
                    refundData.plusPrintCount();
                    HttpAction.updateRefundPrintCount(refundData.RefundId, refundData.PrintCount);
                }
            }, isReprint ? 1 : CashierPool.printSetting.RefundPrintCount);
        }


        public void findCardByCheckout(PayCardResult payCardResult, PayData payData)
        {
            // In hidden mode, no result dialog is on screen, so the card dialog opens at once.
            // Otherwise it opens after the result dialog's FormClosed.
            if (CashierPool.checkoutSetting.IsHideModel)
            {
                // The card dialog reference is replaced each time, so checkout and couponStatic
                // always refer to the latest one.
                payCardDialog = new PayCardDialog();
                payCardDialog.show(payCardResult, payData);
            }
            else if (payResultDialog != null)
            {
                payResultDialog.FormClosed += delegate (object sender, FormClosedEventArgs e)
                {
                    payCardDialog = new PayCardDialog();
                    payCardDialog.show(payCardResult, payData);
                };
            }
            // closePayDialog runs after the handler is attached, so the card dialog opens once the
            // result dialog has actually closed.
            closePayDialog();
        }

        public void couponStatic(PayCardResult payCardResult)
        {
            // 当前微信卡券商品查询成功后在对应页面刷新微信卡券商品（会员）
            if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMember)
            {
                // The member form and the gas page handle coupon data themselves only while no
                // card dialog is visible. Otherwise the open card dialog receives the data.
                if (payCardDialog == null || !payCardDialog.Visible)
                {
                    MxUiManage.getInstance().sendMessage<FormMember>(FormMember.COUPON_STATIC, payCardResult);
                    return;
                }
            }
            else if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMain && MxUiManage.getInstance().currChildForm is ChildGas)
            {
                if (payCardDialog == null || !payCardDialog.Visible)
                {
                    MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.COUPON_STATIC, payCardResult);
                    return;
                }
            }
            // When no card dialog exists, the result is dropped. A null result is also ignored, so
            // refreshData never gets null.
            if (payCardDialog == null)
            {
                return;
            }
            if (payCardResult == null)
            {
                return;
            }
            payCardDialog.refreshData(payCardResult, true);
        }

        public void couponStaticFail()
        {
            // 当前微信卡券商品查询失败后在对应页面刷新（会员）
            if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMember)
            {
                if (payCardDialog == null || !payCardDialog.Visible)
                {
                    MxUiManage.getInstance().sendMessage<FormMember>(FormMember.COUPON_STATIC_FAIL);
                    return;
                }
            }
            else if (MxUiManage.getInstance().currForm.Visible && MxUiManage.getInstance().currForm is FormMain && MxUiManage.getInstance().currChildForm is ChildGas)
            {
                if (payCardDialog == null || !payCardDialog.Visible)
                {
                    MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.COUPON_STATIC_FAIL);
                    return;
                }
            }
            if (payCardDialog == null)
            {
                return;
            }
            // The failure goes to the card dialog even when it is not visible, as long as one was
            // created.
            payCardDialog.couponStaticFail();
        }

        /// <summary>
        /// The CheckPermission attribute takes effect through the Policy Injection proxy that
        /// getInstance creates.
        /// </summary>
        [CheckPermission(permission = "report_view")]
        public void BusinessReport()
        {
            // 处理跳转
            string accessToken = Convert.ToBase64String(Encoding.Default.GetBytes(CashierPool.loginResult.AccessToken));
            // The sign is the MD5 of the MD5 of the query text, followed by the URL key. The
            // access token is Base64-encoded, using the system default encoding, before it is
            // signed and sent.
            string fileMd5 = MD5Util.getMD5Code(MD5Util.getMD5Code("accessToken=" + accessToken +
                    "&appType=" + MxConfig.Default.APP_TYPE + "&key=" + MxConfig.Default.URL_KEY));

            // The report path and query are appended to the OEM domain from the login result, with
            // the same Base64 token that was signed.
            string url = string.Format(CashierPool.loginResult.OemInfo.Domain + "/Report/Report/businessReport" + "?accessToken={0}&appType={1}&sign={2}", accessToken, MxConfig.Default.APP_TYPE, fileMd5);
            StartUrl(url);
        }

        /// <summary>
        /// Opens the configured management URL through StartUrl, so failures are handled in the
        /// same way.
        /// </summary>
        public void ManageBackgroud()
        {
            StartUrl(MxConfig.Default.URL_HTTP);
        }

        public void StartUrl(String url)
        {
            try
            {
                // Process.Start with a URL hands it to the shell's default handler. Any failure is
                // logged and shown as a toast, not thrown to the caller.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception e)
            {
                Program.WriteLog(e);
                DialogManage.getInstance().showToast(e.Message);
                return;
            }
        }

        /// <summary>
        /// Returns 0 when no cash desk result or current code info is loaded.
        /// </summary>
        public long getCashDeskCodeId()
        {
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            return codeId;
        }

        /// <summary>
        /// Clears the stored amount, both checkout views and the window amount. CashierPool.result
        /// is left for the caller to clear, as requestAmount does.
        /// </summary>
        public static void clearAmount()
        {
            // 清除采购金额
            CashierPool.amount = "";
            // 清除采购列表
            MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_AMOUNT);
            MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.CLEAR_AMOUNT);
            DialogManage.getInstance().setWindowAmount("");
        }

        /// <summary>
        /// 金额支付--扫码和现金相应固定金额的收款
        /// </summary>
        /// <param name="amount">支付金额</param>
        /// <param name="isRecharge">是否充值</param>
        public void payScanCode(string amount, bool isRecharge = false, string payType = "")
        {

            // A new scan dialog is created only when none is visible. The next check then returns,
            // so that a second dialog never opens over the first.
            if (scanCodeDialog == null || !scanCodeDialog.Visible)
            {
                scanCodeDialog = new ScanCodeDialog();
            }
            // 防止重复弹出
            if (scanCodeDialog.Visible)
            {
                return;
            }
            // Only the Huabei choice is acted on here, and only when not recharging. Cash and
            // member choices from the dialog do nothing in this flow.
            scanCodeDialog.showAmount(amount, false, isRecharge, false, delegate (int type, MemberData member)
            {
                if (!isRecharge && type == 2)
                {
                    // 开启了花呗支付
                    showHuabeiPay(amount);
                }
            }, !payType.Equals("ali_pay"));
        }

        public void pushCancelPay(CancelPayResult cancelPayResult)
        {
            // A null result or empty text does nothing. Otherwise the text is shown as a toast and
            // a cancellation prompt is played.
            if (cancelPayResult != null)
            {
                if (!string.IsNullOrEmpty(cancelPayResult.Text))
                {
                    DialogManage.getInstance().showToast(cancelPayResult.Text);
                    SoundUtil.playSoundSingle("用户取消订单");
                }
            }
        }

        /// <summary>
        /// Acts as a toggle. With a positive stored amount, one call opens the scan dialog in
        /// quick-checkout mode and a second call closes it.
        /// </summary>
        public void quickCheckout()
        {
            // 判断金额大于0，弹出扫描且直接选中现金，否则切换
            if (DecimalUtil.getDecimal(CashierPool.amount).CompareTo(0.0M) > 0)
            {
                if (scanCodeDialog != null && scanCodeDialog.Visible)
                {
                    scanCodeDialog.Close();
                    return;
                }
                scanCodeDialog = new ScanCodeDialog();
                scanCodeDialog.showAmount(CashierPool.amount, false, false, true, delegate (int type, MemberData memberData)
                {
                    if (type == 1)
                    {
                        goCashPay(false);
                        return;
                    }
                    if (type == 2)
                    {
                        // 开启了花呗支付
                        showHuabeiPay(CashierPool.amount);
                        return;
                    }
                    // 现金则直接支付，会员、优惠券进行前置支付
                    if (memberData != null)
                    {
                        // This PayData holds only the amount, the member and the wallet pay type.
                        // It goes straight to goPay and skips checkParamValidity.
                        PayData payData = new PayData();
                        payData.Amount = CashierPool.amount;
                        payData.PayAmount = CashierPool.amount;
                        payData.MemberId = memberData.MemberId;
                        payData.PayType = "member_wallet";
                        if (CashierPool.loginResult.ShopInfo.WalletUsePwd == 1)
                        {
                            // 此逻辑是为了加强会员支付的安全性，开启此设置后，在收款界面点击前端，需要先判断会员是否设置支付密码，设置则提示输入密码
                            new MemberPswDialog(memberData.MemberId, delegate ()
                            {
                                goPay(payData, true);
                            }).Show();
                        }
                        else
                        {
                            goPay(payData, true);
                        }
                    }
                }, false);
                return;
            }
            // With no positive stored amount, the checkout form is shown instead of a dialog.
            MxUiManage.getInstance().showCheckoutForm();
        }

        /// <summary>
        /// 扫码前发送热键前完成
        /// type 1：主屏 2：副屏 3：顾客
        /// keyType ：1 单键  2：组合键
        /// </summary>
        private static void beforScanSendHotkey(bool isScaning)
        {
            // The scan hotkey is sent only for a scan that arrives without a scan dialog while the
            // cashier form is hidden. Only single-key hotkeys with a non-zero key code are
            // pressed.
            if (!isScaning && !MxUiManage.getInstance().currForm.Visible && CashierPool.scanSetting.OpenSendHotkey)
            {
                //触发扫码热键
                HotkeyData model = CashierPool.scanSetting.HotkeyData;
                // A missing hotkey configuration ends the call quietly.
                if (model == null)
                {
                    return;
                }
                // Combination hotkeys are not pressed here, and neither is a key code of 0.
                if (model.KeyType == HotkeyType.SINGLE && model.KeyCode != 0)
                {
                    KeyBoardUtil.PressKey(model.KeyCode);
                }
            }
        }
        /// <summary>
        /// Sends the cash marker through dealCode as a dialog scan. Quick checkout is read from
        /// scanCodeDialog, so that dialog must already exist.
        /// </summary>
        private void goCashPay(bool isPreAuth)
        {
            //现金支付
            dealCode("cash_pay", true, isPreAuth, scanCodeDialog.IsQuickCheckout());
        }

        public void autoSearchCom(Action action)
        {
            // While isStartSearchCom is set, display amounts go to this dialog instead of the
            // checkout (see requestDisplayAmount).
            if (IdentifyUtil.startSearchCom())
            {
                // The cashier form is hidden while the search dialog is open. The action is passed
                // to the dialog.
                MxUiManage.getInstance().currForm.Hide();
                isStartSearchCom = true;
                autoSearchComDialog = new AutoSearchComDialog(action);
                autoSearchComDialog.Show();
                return;
            }
            DialogManage.getInstance().showToast("自动选择串口客显读取金额失败，请重试或选择其它识别方式。");
        }

        private static void refreshAutoSearchComData(string amount, string portName)
        {
            if (autoSearchComDialog != null)
            {
                autoSearchComDialog.refreshAutoSearchComData(amount, portName);
            }
        }

        public static void refreshAutoSearchTips(string data)
        {
            // Tips are passed on only while a search is running and a search dialog exists.
            if (isStartSearchCom)
            {
                if (autoSearchComDialog != null)
                {
                    autoSearchComDialog.refreshAutoSearchTips(data);
                }
            }
        }

        /// <summary>
        /// 加油限制枪油支付判断
        /// </summary>
        public string gasLimitPayType(long gunCategoryId, string productName, string payType = "")
        {
            // A gun category with no list means no restriction, and an empty string is returned.
            // When the payment type is not yet known, a message listing the allowed types is
            // always returned.
            if (CashierPool.gasLimitPayTypeMaps == null || CashierPool.gasLimitPayTypeMaps?.Count == 0 || !CashierPool.gasLimitPayTypeMaps.ContainsKey(gunCategoryId) || CashierPool.gasLimitPayTypeMaps[gunCategoryId] == null)
            {
                return "";
            }
            // Example: with allowed types A and B, a payType matching A's key returns empty, and
            // an unlisted payType returns the refusal that lists "A、B".
            bool haveCurrentPayType = true;
            StringBuilder stringBuilder = new StringBuilder("");
            foreach (GasLimitPayType gasLimitPayType in CashierPool.gasLimitPayTypeMaps[gunCategoryId])
            {
                stringBuilder.Append("、").Append(gasLimitPayType.PayTypeText);
                if (gasLimitPayType.Key.Equals(payType))
                {
                    haveCurrentPayType = false;
                }
            }
            if (stringBuilder.Length > 0)
            {
                // Removes the leading separator, so "、A、B" becomes "A、B".
                stringBuilder.Remove(0, 1);
            }
            // 当前交易不用限制返回“”，否则返回相关提示
            if (string.IsNullOrEmpty(payType))
            {
                return string.Format("{0}仅支持{1}购买。", productName, stringBuilder.ToString());
            }
            else
            {
                // haveCurrentPayType is true when payType was not found among the allowed keys.
                // Only then is the payment refused.
                if (haveCurrentPayType)
                {
                    // The refused type is named through ApplicationConfig.get, with an empty
                    // default when no text is configured.
                    return string.Format("当前【{0}】油品不支持{1}购买，仅支持{2}购买。", productName, ApplicationConfig.get(payType, ""), stringBuilder.ToString());
                }
                return "";
            }
        }
        /// <summary>
        /// Closes any visible scan dialog, asks for an instalment plan, then opens the Huabei scan
        /// dialog with the chosen periods. A null plan ends the flow.
        /// </summary>
        private void showHuabeiPay(string amount, bool isPreAuth = false, bool quickCheckout = false)
        {
            if (scanCodeDialog != null && scanCodeDialog.Visible)
            {
                scanCodeDialog.Close();
            }
            AlipayDialog alipayDialog = new AlipayDialog();
            alipayDialog.show(amount, delegate (HuabeiPeriodsData huabeiPeriodsData)
            {
                if (huabeiPeriodsData != null)
                {
                    // 防止重复弹出
                    if (scanCodeHuabeiDialog == null || !scanCodeHuabeiDialog.Visible)
                    {
                        scanCodeHuabeiDialog = new ScanCodeHuabeiDialog();
                    }
                    // 防止重复弹出
                    if (scanCodeHuabeiDialog.Visible)
                    {
                        return;
                    }
                    // The customer's code then arrives through requestCode, which reads pre-auth,
                    // quick checkout and the periods back from this dialog.
                    scanCodeHuabeiDialog.showAmount(amount, isPreAuth, quickCheckout, huabeiPeriodsData.Periods);
                }
            });
        }

        /// <summary>
        /// 根据广告返回数据 广告弹窗 根据时间 和 设置，不重复展示
        /// </summary>
        /// <param name="systemAppAdDataList"></param>
        /// <param name="today"></param>
        public void showAdvertisement(List<SystemAppAdData> systemAppAdDataList, string today)
        {
            // The list is cleared first, so a null or empty input leaves nothing for a running
            // tick to show.
            systemAppAdDataShowList.Clear();
            if (systemAppAdDataList == null || systemAppAdDataList.Count == 0)
            {
                return;
            }
            // With exactly one advert, it is shown even if closed or without images. With several,
            // one open advert with images is picked at random per position: 1 is top, 2 is middle.
            Random random = new Random();
            //只有一条广告 则直接展示
            if (systemAppAdDataList.Count == 1)
            {
                // A single advert is shown as it is, without the open-state and image filtering
                // applied to several adverts.
                systemAppAdDataShowList.Add(systemAppAdDataList[0]);
            }
            else
            {
                List<SystemAppAdData> topAds = new List<SystemAppAdData>();
                List<SystemAppAdData> middleAds = new List<SystemAppAdData>();
                foreach (var item in systemAppAdDataList)
                {
                    if (item == null || item.IsOpen == 0 || item.ImageList == null || item.ImageList.Count == 0)
                    {
                        continue;
                    }
                    switch (item.PositionType)
                    {
                        case 1:
                            topAds.Add(item);
                            break;
                        case 2:
                            middleAds.Add(item);
                            break;
                    }
                }
                int index = 0;
                if (topAds.Count > 0)
                {
                    // Next(0, n) returns 0 to n-1. For example, three open top adverts give an
                    // index from 0 to 2.
                    index = random.Next(0, topAds.Count);
                    index = index > topAds.Count - 1 ? 0 : index;
                    systemAppAdDataShowList.Add(topAds[index]);
                }

                if (middleAds.Count > 0)
                {
                    index = random.Next(0, middleAds.Count);
                    index = index > middleAds.Count - 1 ? 0 : index;
                    systemAppAdDataShowList.Add(middleAds[index]);
                }
            }

            if (systemAppAdDataShowList.Count == 0)
            {
                return;
            }
            foreach (var item in systemAppAdDataShowList)
            {
                // Each chosen advert uses its first image. An advert with an empty image list
                // fails at this line.
                string imageLink = item.ImageList[0];
                // The size is read by downloading the first image, but only when both width and
                // length are 0 or less.
                if (item.Width <= 0 && item.Length <= 0)
                {
                    // 刷新adData
                    Image img = Image.FromStream(new MemoryStream(new WebClient().DownloadData(imageLink)));
                    item.Width = img.Width;
                    item.Length = img.Height;
                }
                item.Image = imageLink;
                // Day is stored on each advert, and ad_tick later saves the first advert's Day as
                // ad_day.
                item.Day = today;
            }
            //随机延迟后展示广告
            count = random.Next(30, 100);
            // count is 30 to 99 ticks. For example, 45 ticks at the 60-second interval means about
            // 45 minutes on a first call, and the adverts still wait until the cashier form is
            // hidden.
            timer = new System.Windows.Forms.Timer();
            timer.Enabled = true;
            timer.Tick += ad_tick;
            if (CashierPool.isHideAd == 1)
            {
                // With isHideAd 1, a single tick about 3 seconds after the start is enough on a
                // first call.
                count = 1;
                timer.Interval = 3000;
            }
            else
            {
                timer.Interval = 60000;
            }
            timer.Start();
        }

        private void ad_tick(object sender, EventArgs e)
        {
            index++;
            // Ticks are counted while the cashier form is visible, but the advert is shown only
            // once that form is hidden. The timer keeps running until then.
            if (index < count || systemAppAdDataShowList.Count == 0)
            {
                return;
            }
            // While the cashier form is visible, the tick does nothing and the timer keeps
            // running, so the adverts appear at the first tick after the form is hidden.
            if (MxUiManage.getInstance().currForm != null && MxUiManage.getInstance().currForm.Visible)
            {
                return;
            }

            //设置广告day
            CashierConfig.getUserConfig().setValue("ad_day", systemAppAdDataShowList[0].Day).saveConfig();

            //释放timer
            timer?.Stop();
            // The timer is stopped and disposed before the adverts open, so each batch is shown
            // once.
            timer?.Dispose();
            foreach (var item in systemAppAdDataShowList)
            {
                // Each chosen advert opens in its own window, at most one per position.
                Advertisement advertisement = new Advertisement(item, "跳过");
                advertisement.Show();
            }
        }
    }
}
