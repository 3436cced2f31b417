/*
 * Redeems a code, typed or scanned into etCode, as a coupon or as a times card depending on the
 * radio button, through HttpAction. The code is saved in lastCode when the request is sent.
 * Success actions 1003 and 1004 then show it in the result line, clear the box and put focus back,
 * ready for the next scan. Pressing Enter acts as the verify button.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 卡券核销页：按券码核销优惠券，或按券码查出次卡后核销次数
    /// </summary>
    public partial class ChildVerifyCard : BaseForm
    {
        /// <summary>
        /// 1003 a coupon was redeemed (HttpAction.verifyCard), 1004 a times card was redeemed
        /// (HttpAction.verifyMeasuredCard).
        /// </summary>
        public const int VERIFY_COUPON_SUCCESS = 1003;
        public const int VERIFY_TIMES_CARD_SUCCESS = 1004;
        /// <summary>
        /// The code of the last request sent. Success messages name this code even if the box was
        /// edited while the request was pending.
        /// </summary>
        private string lastCode = "";

        public ChildVerifyCard()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "卡券核销";
            lbTitle.ForeColor = MxColor.Default.text_1;
            lbResult.ForeColor = MxColor.Default.them_main;
            etCode.centerToVertical(15, 15);
            etCode.Font = MxFont.Default.font_14px;
            btnVerify.initStyle(ButtonType.raduis32_fill);
            btnRecord.initStyle(ButtonType.raduis32_line_them);
        }

        protected override void initData()
        {
            // Each time the page is shown, the box and the old result are cleared and focus goes
            // to the box.
            etCode.Text = "";
            lbResult.Text = "";
            etCode.requestFocus();
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            string code = etCode.Text.Trim();
            // An empty or blank code sends nothing and leaves lastCode and the result line
            // unchanged.
            if (string.IsNullOrEmpty(code))
            {
                etCode.requestFocus();
                DialogManage.getInstance().showToast("请输入券码", 2);
                return;
            }
            lastCode = code;
            // The old result is cleared before each request; no code in this page writes a failure
            // into it.
            lbResult.Text = "";
            if (rbTimesCard.Checked)
            {
                // The card found by its code opens TimesCardVerifyDialog, which asks for the count.
                HttpAction.getInstance().findMeasuredCard(code);
            }
            else
            {
                HttpAction.getInstance().verifyCard(code, "wx");
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showChildForm<FormChild, ChildVerifyCardRecord>(false);
        }

        [Action(action = VERIFY_COUPON_SUCCESS)]
        public void verifyCouponSuccess()
        {
            lbResult.Text = string.Format("优惠券 {0} 核销成功", lastCode);
            etCode.Text = "";
            etCode.requestFocus();
        }

        [Action(action = VERIFY_TIMES_CARD_SUCCESS)]
        public void verifyTimesCardSuccess()
        {
            lbResult.Text = string.Format("次卡 {0} 核销成功", lastCode);
            etCode.Text = "";
            etCode.requestFocus();
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // Return takes the same path as a click, including the empty-code check.
            if (keycode == Keys.Return)
            {
                btnVerify.PerformClick();
            }
        }
    }
}
