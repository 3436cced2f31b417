/*
 * Edits the checkout settings. The constructor lays out check boxes, combos and number fields in
 * three titled groups. initData fills them from the stored SettingCheckout. saveData copies them
 * back, persists the object under CHECKOUT_SETTING and swaps the CashierPool copy. Several combos
 * are cast straight to or from enums by item index, so their item order must match the enum order.
 * The HbPay mobile-check box is not part of that object: it is read from CashierPool and sent to
 * the server separately, and only when it changed.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CommonLib;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 收银设置（SettingCheckout，checkout_setting）。保存后 CashierPool.checkoutSetting 换成新值，
    /// 收银页和快捷键按它走（小窗口、抹零、光标位置……）。
    /// </summary>
    public class CheckoutSettingPanel : FieldSettingPanel
    {
        private CheckBox cbSmallWindow;
        private CheckBox cbHideModel;
        private CheckBox cbClearAmount;
        private CheckBox cbChooseOperator;
        private CheckBox cbUseCouponCard;
        private CheckBox cbPrintTradeCoupon;
        private CheckBox cbKeyBoardSound;
        private CheckBox cbBroadcastStaff;
        private CheckBox cbPayBroadcastStaff;
        private CheckBox cbSlowSpeech;
        private CheckBox cbVerifyCardVoice;
        private CheckBox cbVerifyPointVoice;
        private CheckBox cbOpenSku;
        private ComboBox cbSkuType;
        private CheckBox cbAutoCheckout;
        private ComboBox cbAutoCheckoutModel;
        private ComboBox cbVoice;
        private ComboBox cbGasVoice;
        private ComboBox cbMoling;
        private ComboBox cbCursor;
        private NumericUpDown nudWindowTime;
        private NumericUpDown nudSuspendTime;
        private NumericUpDown nudSelfWindowTime;
        private CheckBox cbHbPayMobileCheck;

        public CheckoutSettingPanel()
        {
            addTitle("收银界面");
            cbSmallWindow = addCheck("使用小窗口收银");
            cbHideModel = addCheck("隐藏模式（扫码后不弹出收银界面）");
            cbClearAmount = addCheck("收银界面隐藏时清空金额");
            // CursorPosition is stored as the selected index, so the first item loads and saves as
            // 0 and the third as 2.
            cbCursor = addCombo("默认光标位置：", "收款金额", "不打折金额", "付款码");
            // These five items are cast to and from DecimalUtil.DecimalRule by index, so inserting
            // or reordering items changes what is saved. For example, the third item saves and
            // loads as rule value 2.
            cbMoling = addCombo("抹零设置：", "不抹零", "四舍五入到角", "四舍五入到元", "抹去角以下", "抹去元以下");
            cbOpenSku = addCheck("开启商品收银");
            // Cast to SettingCheckout.SkuType by index, so the two items follow that enum's order.
            cbSkuType = addCombo("多规格商品：", "扫码直接添加", "选择规格");
            addTitle("收款");
            cbChooseOperator = addCheck("收款时选择收银员");
            cbUseCouponCard = addCheck("收款时使用会员优惠券");
            cbPrintTradeCoupon = addCheck("小票打印优惠信息");
            cbAutoCheckout = addCheck("自动收款（扫码后直接收款）");
            // Saved as a plain index in AutoCheckoutModel, 0 for the first item and 1 for the
            // second.
            cbAutoCheckoutModel = addCombo("自动收款模式：", "普通模式", "押金模式");
            // initData shows this box only when CashierPool.hasHbpay is set.
            cbHbPayMobileCheck = addCheck("花呗分期校验手机号");
            nudWindowTime = addNumber("结果窗口停留(秒)：", 0, 60);
            nudSuspendTime = addNumber("悬浮提示停留(秒)：", 0, 60);
            nudSelfWindowTime = addNumber("自助买单提示(秒)：", 0, 60);
            addTitle("语音");
            // Cast to SettingCheckout.VoidType by index, so these six items must stay in the
            // enum's order.
            cbVoice = addCombo("收款播报：", "不播报", "支付成功", "收款xx元", "实收金额", "订单金额及优惠金额", "订单金额");
            // Cast to SettingCheckout.GasVoiceType by index, so these five items must stay in the
            // enum's order.
            cbGasVoice = addCombo("加油播报：", "不播报", "实收金额", "实收金额及优惠金额", "油枪号及支付方式", "油枪号、支付方式及优惠金额");
            cbKeyBoardSound = addCheck("金额键盘按键音");
            cbBroadcastStaff = addCheck("播报收银员工号");
            cbPayBroadcastStaff = addCheck("收款时播报收银员工号");
            cbSlowSpeech = addCheck("慢速播报");
            cbVerifyCardVoice = addCheck("核销卡券播报");
            cbVerifyPointVoice = addCheck("积分变动播报");
        }

        public override void initData()
        {
            base.initData();
            SettingCheckout s = CashierConfig.getCheckoutSetting();
            cbSmallWindow.Checked = s.IsSmallWindow;
            cbHideModel.Checked = s.IsHideModel;
            cbClearAmount.Checked = s.IsClearAmount;
            setIndex(cbCursor, s.CursorPosition);
            setIndex(cbMoling, (int)s.MolingSettingType);
            cbOpenSku.Checked = s.IsOpenSkuProduct;
            setIndex(cbSkuType, (int)s.SkuProductType);
            cbChooseOperator.Checked = s.IsChooseOperator;
            cbUseCouponCard.Checked = s.IsUseCouponCard;
            cbPrintTradeCoupon.Checked = s.IsPrintTradeCoupon;
            cbAutoCheckout.Checked = s.IsAutoCheckout;
            setIndex(cbAutoCheckoutModel, s.AutoCheckoutModel);
            // The deposit mode only exists for shops with pre-authorisation.
            cbAutoCheckoutModel.Enabled = CashierPool.loginResult != null && CashierPool.loginResult.ShopInfo.UsePreAuth == 1;
            cbHbPayMobileCheck.Visible = CashierPool.hasHbpay;
            // This value comes from CashierPool rather than SettingCheckout; 1 means on, and any
            // other value shows as off.
            cbHbPayMobileCheck.Checked = CashierPool.isOpenHbPayMobileCheck == 1;
            setNumber(nudWindowTime, s.CheckoutWindowTime);
            setNumber(nudSuspendTime, s.CheckoutSuspendTime);
            setNumber(nudSelfWindowTime, s.SelfConsumWindowTime);
            setIndex(cbVoice, (int)s.VoiceCheckout);
            setIndex(cbGasVoice, (int)s.GasVoice);
            cbKeyBoardSound.Checked = s.IsAmountKeyBoardSound;
            cbBroadcastStaff.Checked = s.IsBroadcatsStaffNumber;
            cbPayBroadcastStaff.Checked = s.IsPayBroadcatsStaffNumber;
            cbSlowSpeech.Checked = s.IsSlowSpeech;
            cbVerifyCardVoice.Checked = s.VerifyCardVoice;
            cbVerifyPointVoice.Checked = s.VerifyPointVoice;
        }

        public override void saveData()
        {
            base.saveData();
            // Starts from the stored object, so fields not on this page keep their values.
            SettingCheckout s = CashierConfig.getCheckoutSetting();
            s.IsSmallWindow = cbSmallWindow.Checked;
            s.IsHideModel = cbHideModel.Checked;
            s.IsClearAmount = cbClearAmount.Checked;
            // SelectedIndex is -1 when nothing is selected, and that -1 is stored or cast into the
            // enum as it is.
            s.CursorPosition = cbCursor.SelectedIndex;
            s.MolingSettingType = (DecimalUtil.DecimalRule)cbMoling.SelectedIndex;
            s.IsOpenSkuProduct = cbOpenSku.Checked;
            s.SkuProductType = (SettingCheckout.SkuType)cbSkuType.SelectedIndex;
            s.IsChooseOperator = cbChooseOperator.Checked;
            s.IsUseCouponCard = cbUseCouponCard.Checked;
            s.IsPrintTradeCoupon = cbPrintTradeCoupon.Checked;
            s.IsAutoCheckout = cbAutoCheckout.Checked;
            s.AutoCheckoutModel = cbAutoCheckoutModel.SelectedIndex;
            // NumericUpDown.Value is a decimal; the cast keeps the whole number, and these
            // controls only allow whole numbers from 0 to 60.
            s.CheckoutWindowTime = (int)nudWindowTime.Value;
            s.CheckoutSuspendTime = (int)nudSuspendTime.Value;
            s.SelfConsumWindowTime = (int)nudSelfWindowTime.Value;
            s.VoiceCheckout = (SettingCheckout.VoidType)cbVoice.SelectedIndex;
            s.GasVoice = (SettingCheckout.GasVoiceType)cbGasVoice.SelectedIndex;
            s.IsAmountKeyBoardSound = cbKeyBoardSound.Checked;
            s.IsBroadcatsStaffNumber = cbBroadcastStaff.Checked;
            s.IsPayBroadcatsStaffNumber = cbPayBroadcastStaff.Checked;
            s.IsSlowSpeech = cbSlowSpeech.Checked;
            s.VerifyCardVoice = cbVerifyCardVoice.Checked;
            s.VerifyPointVoice = cbVerifyPointVoice.Checked;
            CashierConfig.SaveSetting(CashierConfig.CHECKOUT_SETTING, s);
            CashierPool.checkoutSetting = CashierConfig.getCheckoutSetting();
            // The auto-checkout switch decides whether the mode-switch hot key is registered.
            HotKeysUtil.UnregisterHotKey();
            HotKeysUtil.RegisHotKey();
            // Example: a stored 0 with the box ticked gives hbCheck 1, which differs, so the
            // request is sent; an unchanged box sends nothing.
            int hbCheck = cbHbPayMobileCheck.Checked ? 1 : 0;
            if (CashierPool.hasHbpay && hbCheck != CashierPool.isOpenHbPayMobileCheck)
            {
                // The pool value changes only in the callback and only when the server reports
                // success. After a failure the old value stays, so the next save sends the request
                // again.
                HttpAction.setOpenHbPayMobileCheck(hbCheck, delegate (bool isOk)
                {
                    if (isOk)
                    {
                        CashierPool.isOpenHbPayMobileCheck = hbCheck;
                    }
                });
            }
            // The toast shows whether or not the HbPay request has finished.
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
