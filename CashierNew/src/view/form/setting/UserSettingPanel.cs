/*
 * Edits the logged-in staff member's preferences held in CashierPool.loginResult. initData reads
 * them, or a fresh UserSetting when nobody is logged in or the login carries none, and ticks a box
 * only when its field is exactly 1. saveData builds a changed copy, turning each box into 1 or 2
 * and each number field into an int, and hands the copy to HttpAction.updateUserSetting. Unlike
 * the other setting panels, this one shows no toast of its own.
 */
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 账号设置：登录员工存在后台的偏好（UserSetting），经 /api/Staff/userSet 保存；开关字段 1 为开、
    /// 2 为关。
    /// </summary>
    public class UserSettingPanel : FieldSettingPanel
    {
        private CheckBox cbAutoPrint;
        private NumericUpDown nudPrintCount;
        private NumericUpDown nudRechargePrintCount;
        private CheckBox cbPrintBarcode;
        private CheckBox cbVoiceTips;
        private CheckBox cbSelfVoiceTips;
        private NumericUpDown nudConsumeWindowTime;
        private CheckBox cbShowMemberCoupon;
        private CheckBox cbRefundByCode;
        private CheckBox cbAutoCheckout;
        private CheckBox cbNewOrderVoice;
        private CheckBox cbAutoAccept;
        private CheckBox cbTakeOutAccept;
        private CheckBox cbSelfTakeAccept;
        private CheckBox cbAcceptPrint;
        private NumericUpDown nudAcceptPrintCount;
        private NumericUpDown nudOrderWindowTime;

        public UserSettingPanel()
        {
            addTitle("收款");
            cbAutoPrint = addCheck("收款后自动打印小票");
            // Copy counts are limited to 0–5 and the popup times to 0–60 seconds by the control
            // ranges. The int casts in saveData depend on these ranges.
            nudPrintCount = addNumber("收款小票份数：", 0, 5);
            nudRechargePrintCount = addNumber("充值小票份数：", 0, 5);
            cbPrintBarcode = addCheck("小票打印交易条码");
            cbVoiceTips = addCheck("收款语音提醒");
            cbSelfVoiceTips = addCheck("自助买单语音提醒");
            nudConsumeWindowTime = addNumber("买单提醒弹窗(秒)：", 0, 60);
            cbShowMemberCoupon = addCheck("显示会员优惠券");
            cbRefundByCode = addCheck("支持扫码退款");
            cbAutoCheckout = addCheck("自动收款");
            addTitle("订单");
            cbNewOrderVoice = addCheck("新订单语音提醒");
            cbAutoAccept = addCheck("堂食自动接单");
            cbTakeOutAccept = addCheck("外卖自动接单");
            cbSelfTakeAccept = addCheck("自提自动接单");
            cbAcceptPrint = addCheck("接单后自动打印");
            nudAcceptPrintCount = addNumber("接单小票份数：", 0, 5);
            nudOrderWindowTime = addNumber("订单提醒弹窗(秒)：", 0, 60);
        }

        public override void initData()
        {
            base.initData();
            // Both a missing login result and a login with no UserSetting lead to the same default
            // object. The controls are therefore always filled and never read from null.
            UserSetting s = CashierPool.loginResult == null ? null : CashierPool.loginResult.UserSetting;
            if (s == null)
            {
                s = new UserSetting();
            }
            // Only the value 1 counts as on. A 2, a 0 or any other value leaves the box unchecked.
            cbAutoPrint.Checked = s.AutoPrint == 1;
            setNumber(nudPrintCount, s.PrintCount);
            setNumber(nudRechargePrintCount, s.RechargePrintCount);
            cbPrintBarcode.Checked = s.PrintTradeBarcode == 1;
            cbVoiceTips.Checked = s.VoiceTips == 1;
            cbSelfVoiceTips.Checked = s.SelfConsumeVoiceTips == 1;
            setNumber(nudConsumeWindowTime, s.ConsumeWindowTime);
            cbShowMemberCoupon.Checked = s.ShowMemberCoupon == 1;
            cbRefundByCode.Checked = s.SupportRefundByCode == 1;
            cbAutoCheckout.Checked = s.AutoCheckout == 1;
            cbNewOrderVoice.Checked = s.NewOrderVoiceTips == 1;
            cbAutoAccept.Checked = s.AutoAcceptOrder == 1;
            cbTakeOutAccept.Checked = s.TakeOutAutoAcceptOrder == 1;
            cbSelfTakeAccept.Checked = s.SelfTakeAutoAcceptOrder == 1;
            cbAcceptPrint.Checked = s.AcceptOrderAutoPrint == 1;
            setNumber(nudAcceptPrintCount, s.AcceptOrderPrintCount);
            setNumber(nudOrderWindowTime, s.OrderWindowTime);
        }

        /// <summary>
        /// Maps checked to 1 and unchecked to 2, so a save never writes 0 to a switch field. A
        /// field that held 0 before is sent as 2 once this panel saves it.
        /// </summary>
        private static int flag(CheckBox check)
        {
            return check.Checked ? 1 : 2;
        }

        public override void saveData()
        {
            base.saveData();
            UserSetting old = CashierPool.loginResult == null ? null : CashierPool.loginResult.UserSetting;
            // A copy is sent; HttpAction stores it only when the server accepts it.
            UserSetting s = old == null ? new UserSetting() : old.cloneUserSetting();
            s.AutoPrint = flag(cbAutoPrint);
            s.PrintCount = (int)nudPrintCount.Value;
            s.RechargePrintCount = (int)nudRechargePrintCount.Value;
            s.PrintTradeBarcode = flag(cbPrintBarcode);
            s.VoiceTips = flag(cbVoiceTips);
            s.SelfConsumeVoiceTips = flag(cbSelfVoiceTips);
            s.ConsumeWindowTime = (int)nudConsumeWindowTime.Value;
            s.ShowMemberCoupon = flag(cbShowMemberCoupon);
            s.SupportRefundByCode = flag(cbRefundByCode);
            s.AutoCheckout = flag(cbAutoCheckout);
            s.NewOrderVoiceTips = flag(cbNewOrderVoice);
            s.AutoAcceptOrder = flag(cbAutoAccept);
            s.TakeOutAutoAcceptOrder = flag(cbTakeOutAccept);
            s.SelfTakeAutoAcceptOrder = flag(cbSelfTakeAccept);
            s.AcceptOrderAutoPrint = flag(cbAcceptPrint);
            s.AcceptOrderPrintCount = (int)nudAcceptPrintCount.Value;
            s.OrderWindowTime = (int)nudOrderWindowTime.Value;
            // No local state is changed here. The in-memory setting stays as it was unless
            // HttpAction stores the copy.
            HttpAction.updateUserSetting(s);
        }
    }
}
