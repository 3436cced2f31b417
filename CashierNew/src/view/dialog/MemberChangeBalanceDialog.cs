/*
 * Lets a cashier change a member's wallet balance, either as a cash recharge with an optional gift
 * amount or as a manual consumption. show stores the member, clears every input, hides the gift
 * row and then asks the server whether gift entry is permitted. The radio buttons switch which
 * optional rows (gift, payment password) are visible. On confirm, btnSure_Click validates the
 * visible inputs and hands off to cashRecharge or consumeByHand, each of which checks its own
 * permission before calling modifyMemberBalance and closing the dialog. The memberData field and
 * the isCanGift flag carry state from show into the later handlers.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public partial class MemberChangeBalanceDialog : BaseDialog
    {

        /// <summary>
        /// Set by show and checked by btnSure_Click, which refuses to submit while it is null.
        /// </summary>
        private MemberData memberData;

        /// <summary>
        /// Whether the gift row may be shown. rb_CheckedChanged reads it when recharge is selected,
        /// while giftPanelVisible only toggles the controls without changing it.
        /// </summary>
        bool isCanGift = false;

        public MemberChangeBalanceDialog()
        {
            InitializeComponent();
            initUI();
        }
        /// <summary>
        /// Applies fonts and layout tweaks that the designer code does not set; etPwd masks its
        /// input with '*'.
        /// </summary>
        private void initUI()
        {
            InitUI();
            etRemark.Font = Properties.MxFont.Default.font_10px;
            etRemark.Multiline();
            etRemark.leftToTop();

            etChangeAmount.centerToVertical(15, 15);
            etChangeAmount.Font = Properties.MxFont.Default.font_10px;

            etGiftAmount.centerToVertical(15, 15);
            etGiftAmount.Font = Properties.MxFont.Default.font_10px;

            etPwd.centerToVertical(15, 15);
            etPwd.Font = Properties.MxFont.Default.font_10px;
            etPwd.TextBox.PasswordChar = '*';

            // Splits the spare width evenly into left and right margins so the button sits
            // centred; e.g. the designer width 416 gives (416 - 120) / 2 = 148 on each side.
            btnSure.Margin = new Padding((btnSure.Width - 120) / 2, 0, (btnSure.Width - 120) / 2, 0);
            btnSure.initStyle(ButtonType.raduis32_fill);

        }

        /// <summary>
        /// Resets every field so nothing from a previous member carries over, and hides the gift
        /// row before the permission check can turn it back on.
        /// </summary>
        public void show(MemberData memberData)
        {
            this.memberData = memberData;
            etChangeAmount.Text = "";
            etGiftAmount.Text = "";
            etRemark.Text = "";
            etPwd.Text = "";

            canGift(false);
            allowGive();

            Show();
        }

        public void allowGive()
        {
            // The callback enables the gift row only when the permission passes, but moves focus
            // to the amount field either way.
            HttpAction.verifyUserPermission("custom_recharge_gift", isPass =>
            {
                if (isPass)
                {
                    canGift(true);
                }
                etChangeAmount.requestFocus();
            }, null);
        }

        private void canGift(bool isGift)
        {
            isCanGift = isGift;
            lbGiftTitle.Visible = isGift;
            etGiftAmount.Visible = isGift;
        }

        /// <summary>
        /// Shared by both radio buttons. It hides both optional rows first, then reveals the ones
        /// for the chosen mode and clears the input of the other mode.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            pwdPanelVisible(false);
            giftPanelVisible(false);

            MxRadioButton radioButton = (MxRadioButton)sender;
            if (radioButton == rbRecharge)
            {
                lbType.Text = "实充金额：";

                giftPanelVisible(isCanGift);
                etPwd.Text = "";
            }
            else if (radioButton == rbConsume)
            {
                lbType.Text = "消费金额：";

                etGiftAmount.Text = "";
                // The password row appears only when the shop's WalletUsePwd setting equals 1.
                pwdPanelVisible(CashierPool.loginResult.ShopInfo.WalletUsePwd == 1);
            }
            etChangeAmount.requestFocus();
        }

        private void pwdPanelVisible(bool visible)
        {
            lbPwdTitle.Visible = visible;
            etPwd.Visible = visible;
        }

        private void giftPanelVisible(bool visible)
        {
            lbGiftTitle.Visible = visible;
            etGiftAmount.Visible = visible;
        }

        /// <summary>
        /// 确定按钮监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [LimitClick(second = 3)]
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (memberData == null)
            {
                DialogManage.getInstance().showToast("会员数据异常，请刷新后重试", 2);
                return;
            }
            string balance = etChangeAmount.Text;
            string giftAmount = etGiftAmount.Text;
            decimal balanceDecimal = DecimalUtil.getDecimal(balance);
            // Validation depends on which rows are visible: with the gift row shown, at least one
            // of the two amounts must be above zero; otherwise the amount text must simply be
            // non-empty.
            if (etGiftAmount.Visible)
            {
                decimal giftAmountDecimal = DecimalUtil.getDecimal(giftAmount);
                // A CompareTo result below 1 means the amount is zero or less, so amounts 0 and 0
                // are rejected while 0 and 5 pass.
                if (balanceDecimal.CompareTo(decimal.Zero) < 1 && giftAmountDecimal.CompareTo(decimal.Zero) < 1)
                {
                    DialogManage.getInstance().showToast("实充金额和赠送金额必须有一个大于0", 2);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(balance))
                {
                    if (rbRecharge.Checked)
                    {
                        DialogManage.getInstance().showToast("实充金额不能为空", 2);
                        return;
                    }
                    else if (rbConsume.Checked)
                    {
                        DialogManage.getInstance().showToast("消费金额不能为空", 2);
                    }
                    return;
                }
            }

            // The first check catches an empty password, the second one made only of whitespace;
            // both apply only while the password row is visible.
            if (etPwd.Visible && string.IsNullOrEmpty(etPwd.Text))
            {
                DialogManage.getInstance().showToast("请输入支付密码", 2);
                return;
            }
            if (etPwd.Visible && string.IsNullOrEmpty(etPwd.Text.Trim()))
            {
                DialogManage.getInstance().showToast("支付密码不能为空格", 2);
                return;
            }

            if (rbRecharge.Checked)
            {
                cashRecharge(memberData, balance);
                return;
            }

            // Consumption is sent as a negative amount by prefixing a minus sign to the entered
            // text, e.g. 25.5 becomes -25.5.
            balance = String.Format("-{0}", balance);
            consumeByHand(memberData, balance);

        }

        /// <summary>
        /// Runs only after the cash-recharge permission passes. The gift text is sent, slashes are
        /// removed from the remark, and the password is sent only while its row is visible. The
        /// dialog closes right after the request is issued.
        /// </summary>
        public void cashRecharge(MemberData member, String balance)
        {
            HttpAction.verifyUserPermission("member_wallet_cash_recharge", isPass =>
            {
                if (isPass)
                {
                    HttpAction.modifyMemberBalance(member.MemberId, balance, rbConsume.Checked ? "" : etGiftAmount.Text, String.IsNullOrEmpty(etRemark.Text) ? "" : etRemark.Text.Replace("/", ""), etPwd.Visible ? etPwd.Text : "");
                    this.Close();
                }
            }, null);
        }

        /// <summary>
        /// Same request as cashRecharge but behind a separate permission; since consume is checked
        /// here, the gift argument is always empty.
        /// </summary>
        public void consumeByHand(MemberData member, String balance)
        {
            HttpAction.verifyUserPermission("member_wallet_consume_by_hand", isPass =>
            {
                if (isPass)
                {
                    HttpAction.modifyMemberBalance(member.MemberId, balance, rbConsume.Checked ? "" : etGiftAmount.Text, String.IsNullOrEmpty(etRemark.Text) ? "" : etRemark.Text.Replace("/", ""), etPwd.Visible ? etPwd.Text : "");
                    this.Close();
                }
            }, null);
        }

        /// <summary>
        /// Enter triggers the confirm button, so the keyboard path goes through the same validation
        /// as a click.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnSure.PerformClick();
            }
        }
    }
}
