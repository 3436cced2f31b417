/*
 * A member-checkout window: the cashier looks a member up, types the amount to collect and the
 * part that gets no discount, sees the member discount and amount due, then pays from the member's
 * balance or by a customer pay code. Server answers come back through the numbered Action methods.
 * A search leads to action 1. Choosing a member or typing an amount leads to recalc, whose answer
 * arrives as action 2 or 3. Scan pay leads to action 4 and a second checkout call, and a finished
 * payment (action 5) resets everything. The member field and the CashierPool amounts are the state
 * shared between these steps.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 会员收款窗口：找到会员后按会员优惠计算应收，用会员余额或顾客付款码收款
    /// </summary>
    public partial class FormMember : BaseForm
    {
        /// <summary>
        /// 1 a member was chosen (MemberData), 2 the member discounts (PayCardResult), 3 the
        /// discount query failed, 4 a scanned pay code (PayParamData), 5 the payment finished.
        /// </summary>
        public const int SELECT_MEMBER = 1;
        public const int COUPON_STATIC = 2;
        public const int COUPON_STATIC_FAIL = 3;
        public const int SCAN_CODE = 4;
        public const int PAY_FINISH = 5;

        /// <summary>
        /// Stays null until action 1 delivers a member. While null, wallet pay is refused, recalc
        /// shows nothing and PayData carries no MemberId. It is cleared only by clear.
        /// </summary>
        private MemberData member;
        private Timer recalcTimer;

        public FormMember()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            tpTitle.BackColor = MxColor.Default.them_main;
            tpTitle.MouseMove += new MouseEventHandler(title_MouseMove);
            lbTitle.MouseMove += new MouseEventHandler(title_MouseMove);
            // All three input boxes get the same vertical centering and font, so the rows line up.
            foreach (EditText et in new EditText[] { etSearch, etAmount, etUnDiscount })
            {
                et.centerToVertical(15, 15);
                et.Font = MxFont.Default.font_12px;
            }
            lbMember.ForeColor = MxColor.Default.text_2;
            lbDiscount.ForeColor = MxColor.Default.them_main;
            btnSearch.initStyle(ButtonType.raduis32_line_them);
            btnClear.initStyle(ButtonType.raduis32_line_them);
            btnMemberPay.initStyle(ButtonType.raduis32_fill_them2);
            btnScanPay.initStyle(ButtonType.raduis32_fill);
            // Typing restarts a short timer, so the discounts are asked for once the amount
            // settles rather than on every key.
            recalcTimer = new Timer();
            // Each key press in either amount box stops and restarts this 600 ms timer. Typing
            // "12.5" over one second therefore sends a single discount request, 600 ms after the
            // last key. Tick stops the timer first, so it fires only once per pause.
            recalcTimer.Interval = 600;
            recalcTimer.Tick += delegate
            {
                recalcTimer.Stop();
                recalc();
            };
            etAmount.TextChangeListener = delegate (string s)
            {
                recalcTimer.Stop();
                recalcTimer.Start();
            };
            etUnDiscount.TextChangeListener = delegate (string s)
            {
                recalcTimer.Stop();
                recalcTimer.Start();
            };
        }

        protected override void initData()
        {
            // The amounts typed on the checkout page come along, as ChildCheckout saves them before
            // opening this window.
            etAmount.Text = CashierPool.amount;
            etUnDiscount.Text = CashierPool.undiscountAmount;
            // A member kept from an earlier visit sends the cursor straight to the amount.
            // Otherwise the search box takes focus.
            if (member == null)
            {
                etSearch.requestFocus();
            }
            else
            {
                etAmount.requestFocus();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Trim makes a search of only spaces count as empty, so no request is sent.
            string search = etSearch.Text.Trim();
            if (string.IsNullOrEmpty(search))
            {
                etSearch.requestFocus();
                DialogManage.getInstance().showToast("请输入会员手机号或卡号", 2);
                return;
            }
            // Without a callback the chosen member comes back to this window as action 1.
            HttpAction.getInstance().searchMemberList(search);
        }

        [Action(action = SELECT_MEMBER)]
        public void selectMember(MemberData memberData)
        {
            member = memberData;
            // The member is stored in CashierPool as well as in this form, so code outside this
            // window can read it. clear resets both together.
            CashierPool.curMember = memberData;
            lbMember.Text = string.Format("{0}  {1}  {2}  余额：￥{3}  积分：{4}", memberData.Nickname, memberData.Cellphone, memberData.LevelName,
                DecimalUtil.decimal2String(memberData.RemainAmount), DecimalUtil.decimal2String_0(memberData.RemainPoint));
            etAmount.requestFocus();
            // The discount preview is asked for at once, so an amount typed before the member was
            // found gets priced without waiting for a key press.
            recalc();
        }

        private PayData buildPayData()
        {
            PayData payData = new PayData();
            // Amount, PayAmount and ProductAmount all carry the raw text of the amount box. Only
            // MemberId depends on a member being chosen.
            payData.Amount = etAmount.Text;
            payData.PayAmount = etAmount.Text;
            payData.ProductAmount = etAmount.Text;
            payData.UnDiscountAmount = etUnDiscount.Text;
            if (member != null)
            {
                payData.MemberId = member.MemberId;
            }
            return payData;
        }

        /// <summary>
        /// Asks for the member's discounts on the typed amount; the answer comes as action 2 or 3.
        /// </summary>
        private void recalc()
        {
            decimal amount = DecimalUtil.getDecimal(etAmount.Text);
            // With no member, or an amount of zero or less, the preview line is emptied and no
            // request is made.
            if (member == null || amount.CompareTo(0M) <= 0)
            {
                lbDiscount.Text = "";
                return;
            }
            PayData payData = buildPayData();
            // The preview is requested as a member_wallet payment, the same PayType that
            // btnMemberPay_Click later sends.
            payData.PayType = "member_wallet";
            HttpAction.couponStatic(payData);
        }

        [Action(action = COUPON_STATIC)]
        public void couponStatic(PayCardResult payCardResult)
        {
            // A missing result or one without DiscountParams blanks the line, so no numbers from
            // an earlier amount remain.
            if (payCardResult == null || payCardResult.DiscountParams == null)
            {
                lbDiscount.Text = "";
                return;
            }
            DiscountParams discount = payCardResult.DiscountParams;
            lbDiscount.Text = string.Format("会员优惠：￥{0}    应收：￥{1}", discount.getAllCounpon(), DecimalUtil.decimal2String(discount.IncomeAmount));
        }

        [Action(action = COUPON_STATIC_FAIL)]
        public void couponStaticFail()
        {
            lbDiscount.Text = "优惠计算失败，将按原价收款";
        }

        private bool checkAmount()
        {
            // Both checks must pass before either pay button proceeds. Example: amount 100 with
            // no-discount 120 fails the second check, because 100 < 120. A no-discount amount
            // equal to the amount passes. On failure the box at fault takes focus.
            decimal amount = DecimalUtil.getDecimal(etAmount.Text);
            if (amount.CompareTo(0M) <= 0)
            {
                etAmount.requestFocus();
                DialogManage.getInstance().showToast("请输入支付金额", 2);
                return false;
            }
            if (amount.CompareTo(DecimalUtil.getDecimal(etUnDiscount.Text)) < 0)
            {
                etUnDiscount.requestFocus();
                DialogManage.getInstance().showToast("不打折金额不能大于收款金额", 2);
                return false;
            }
            return true;
        }

        private void btnMemberPay_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                etSearch.requestFocus();
                DialogManage.getInstance().showToast("请先查找会员", 2);
                return;
            }
            if (!checkAmount())
            {
                return;
            }
            PayData payData = buildPayData();
            payData.PayType = "member_wallet";
            // When the shop requires a wallet password, goPay runs only from the dialog's
            // callback. The payData was built before the dialog opened, so edits made while it is
            // showing are not sent.
            if (CashierPool.loginResult.ShopInfo.WalletUsePwd == 1)
            {
                new MemberPswDialog(member.MemberId, delegate ()
                {
                    MainController.getInstance().goPay(payData, true);
                }).Show();
            }
            else
            {
                MainController.getInstance().goPay(payData, true);
            }
        }

        private void btnScanPay_Click(object sender, EventArgs e)
        {
            // Scan pay does not need a member. If one is chosen, its MemberId still goes along
            // through buildPayData.
            if (!checkAmount())
            {
                return;
            }
            // Without a code the scan dialog opens; the code then returns here as action 4.
            MainController.getInstance().checkout(buildPayData());
        }

        [Action(action = SCAN_CODE)]
        public void scanCode(PayParamData data)
        {
            // An answer with no code is ignored, so no payment starts.
            if (data == null || string.IsNullOrEmpty(data.Code))
            {
                return;
            }
            // The PayData is rebuilt from the boxes' current text and then given the scanned code
            // and HbFqNum for the second checkout call.
            PayData payData = buildPayData();
            payData.AuthCode = data.Code;
            payData.HbFqNum = data.HbFqNum;
            MainController.getInstance().checkout(payData);
        }

        [Action(action = PAY_FINISH)]
        public void payFinish()
        {
            clear();
        }

        private void clear()
        {
            // The CashierPool amounts are emptied too, so the checkout page and the next initData
            // do not bring back the paid amounts.
            member = null;
            CashierPool.curMember = null;
            CashierPool.amount = "";
            CashierPool.undiscountAmount = "";
            etSearch.Text = "";
            etAmount.Text = "";
            etUnDiscount.Text = "";
            lbMember.Text = "未选择会员";
            lbDiscount.Text = "";
            etSearch.requestFocus();
            // After a payment this runs while the result dialog still holds the window disabled, so
            // the box cannot take the keyboard yet: it gets it when the window is active again.
            ActiveControl = etSearch.TextBox;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clear();
        }

        private void lbClose_Click(object sender, EventArgs e)
        {
            // Back to the checkout with the amount that was typed here.
            CashierPool.amount = etAmount.Text;
            CashierPool.undiscountAmount = etUnDiscount.Text;
            // showCheckoutForm is called after the CashierPool amounts are saved, so the checkout
            // page can pick them up.
            MxUiManage.getInstance().showCheckoutForm();
        }

        public override void PressEvent(Keys keycode)
        {
            // Escape goes back to the checkout instead of only hiding this window.
            if (keycode == Keys.Escape)
            {
                lbClose_Click(null, null);
                return;
            }
            // Every key except Escape first gets the base handling, and then Enter is handled
            // here.
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter runs the search while the search box has focus. Anywhere else it means
                // scan pay, which still runs checkAmount first.
                if (etSearch.TextBox.Focused)
                {
                    btnSearch.PerformClick();
                }
                else
                {
                    btnScanPay.PerformClick();
                }
            }
        }
    }
}
