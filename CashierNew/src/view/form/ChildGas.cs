/*
 * Runs the fuel checkout screen. Server data and results arrive through the Action-tagged methods
 * and land in the current category, gun, member and coupon fields. Every change to gun, amount,
 * member or coupon ends in recalc, which asks the server for the discount. The scan, cash and
 * member-wallet paths each pass checkInput, build a PayData from that same state through
 * buildPayData, and hand it to MainController. The coupon combo box and cardList must stay in
 * step, so code that refills or resets the combo raises isFillCoupon to keep the combo's change
 * handler from rewriting cardList or starting another query.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 加油收款页（门店 GasSwitch 为 1 时的首页）：选油品和油枪，输入金额，可查会员、选优惠券，
    /// 再扫码、现金或会员余额收款。收款走 MainController（gas 模块：油品限制支付方式、
    /// checkoutByGas 权限、v3Micropay），成功后打印加油小票并播报。
    /// 动作：1001 油品与油枪，1002 会员，1003/1004 优惠计算结果/失败，1005 扫到的付款码，
    /// 1007 收款完成后重置，1008 现金收款(true)或结束等待扫码(false)，1009 主窗口显示状态。
    /// </summary>
    public partial class ChildGas : BaseForm
    {
        /// <summary>
        /// Each id is bound to the method below that carries the matching Action attribute; 1006 is
        /// not used.
        /// </summary>
        public const int LOAD_GAS = 1001;
        public const int SELECT_MEMBER = 1002;
        public const int COUPON_STATIC = 1003;
        public const int COUPON_STATIC_FAIL = 1004;
        public const int SCAN_CODE = 1005;
        public const int RESET = 1007;
        public const int CASH_OR_AUTO_SCAN = 1008;
        public const int WINDOW_VISIBLE = 1009;

        /// <summary>
        /// Kept in the same order as the buttons in flCategory, because loadGas adds one button per
        /// category in this order and selectCategory checks a button by the category's index.
        /// </summary>
        private List<GasCategoryData> categoryList = new List<GasCategoryData>();
        /// <summary>
        /// Must be non-null, together with currGun, before buildPayData runs, since it dereferences
        /// both without a check; checkInput is the guard every caller uses first.
        /// </summary>
        private GasCategoryData currCategory;
        private GasGunData currGun;
        private MemberData member;
        /// <summary>
        /// Holds at most one coupon: the combo handler clears it and adds only the selected card,
        /// and buildPayData copies it into each payment.
        /// </summary>
        private List<CardCouponData> cardList = new List<CardCouponData>();
        private Timer recalcTimer;
        /// <summary>
        /// Raised while code fills or resets cbCoupon, so the SelectedIndexChanged handler returns
        /// early and neither clears cardList nor sends a discount query.
        /// </summary>
        private bool isFillCoupon;

        /// <summary>
        /// True from the scan button until a code arrives or MainController ends the wait.
        /// </summary>
        private bool isWaitScan;

        public ChildGas()
        {
            // Must come before initUI, which styles the controls that InitializeComponent creates.
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            Title = "加油收银";
            new UiParams<Label>().Add(lbCategory).Add(lbGunTitle).Add(lbAmount).Add(lbMemberTitle).Add(lbCoupon).updateUI(lb =>
            {
                lb.Font = MxFont.Default.font_12px;
                lb.ForeColor = MxColor.Default.text_1;
            });
            lbGun.Font = MxFont.Default.font_16px;
            lbGun.ForeColor = MxColor.Default.them_main;
            lbMember.ForeColor = MxColor.Default.text_2;
            lbDiscount.ForeColor = MxColor.Default.text_red;
            btnSearch.initStyle(ButtonType.raduis32_line_them);
            btnClearMember.initStyle(ButtonType.raduis32_line_them);
            btnScanPay.initStyle(ButtonType.raduis32_fill);
            btnCashPay.initStyle(ButtonType.raduis4_fill_green);
            btnMemberPay.initStyle(ButtonType.raduis32_fill_them2);
            btnReset.initStyle(ButtonType.raduis4_line_gray);
            // The discounts are asked for once the amount settles rather than on every key.
            recalcTimer = new Timer();
            // Example: typing 2, 0, 0 with gaps under 600 ms restarts the countdown each time, so
            // only one query goes out, 600 ms after the last key.
            recalcTimer.Interval = 600;
            recalcTimer.Tick += delegate
            {
                // Stopping first makes each burst of typing fire a single tick.
                recalcTimer.Stop();
                recalc();
            };
            etAmount.TextChanged += delegate
            {
                // Stop then Start restarts the countdown from zero on every change.
                recalcTimer.Stop();
                recalcTimer.Start();
            };
            cbCoupon.SelectedIndexChanged += delegate
            {
                if (isFillCoupon)
                {
                    return;
                }
                // The first entry wraps a null card (no coupon), so choosing it leaves cardList
                // empty.
                CardCouponData card = cbCoupon.SelectedItem as CouponItem == null ? null : ((CouponItem)cbCoupon.SelectedItem).Card;
                cardList.Clear();
                if (card != null)
                {
                    cardList.Add(card);
                }
                // A coupon change asks for the discount at once, without waiting for the timer.
                recalc();
            };
            base.initUI();
        }

        protected override void initData()
        {
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 0);
            HttpAction.refueling();
            etAmount.Focus();
        }

        [Action(action = LOAD_GAS)]
        public void loadGas(GasQueryResult result)
        {
            // GasListV2 is used when present, otherwise GasList; a null result or two null lists
            // leave an empty list.
            List<GasCategoryData> list = result == null ? null : (result.GasListV2 ?? result.GasList);
            categoryList = list ?? new List<GasCategoryData>();
            // The limits are read by MainController.gasLimitPayType with the category id that
            // each payment carries as GunCategoryId.
            CashierPool.gasLimitPayTypeMaps.Clear();
            // Categories with a null or empty PayTypeList get no entry, and the Clear above drops
            // limits left from an earlier load.
            foreach (GasCategoryData category in categoryList)
            {
                if (category.PayTypeList != null && category.PayTypeList.Count > 0)
                {
                    CashierPool.gasLimitPayTypeMaps[category.Id] = category.PayTypeList;
                }
            }
            flCategory.Controls.Clear();
            GasCategoryData select = null;
            foreach (GasCategoryData category in categoryList)
            {
                // Gives each click handler its own category to select.
                GasCategoryData each = category;
                RadioButton rb = newChoice(category.ProductName, 110);
                rb.Click += delegate
                {
                    selectCategory(each);
                };
                flCategory.Controls.Add(rb);
                // A reload keeps the category chosen before when its Id still appears; otherwise
                // the first category is chosen.
                if (currCategory != null && currCategory.Id == category.Id)
                {
                    select = category;
                }
            }
            if (select == null && categoryList.Count > 0)
            {
                select = categoryList[0];
            }
            // With no categories the gun panel is emptied and showGun(null) resets the gun label
            // and, through recalc, clears the discount text.
            if (select == null)
            {
                currCategory = null;
                flGun.Controls.Clear();
                showGun(null);
                return;
            }
            selectCategory(select);
        }

        private static RadioButton newChoice(string text, int width)
        {
            RadioButton rb = new RadioButton();
            rb.Appearance = Appearance.Button;
            rb.Text = text;
            rb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rb.Size = new System.Drawing.Size(width, 44);
            rb.Font = MxFont.Default.font_12px;
            rb.FlatStyle = FlatStyle.Flat;
            rb.FlatAppearance.CheckedBackColor = MxColor.Default.them_main;
            rb.Margin = new Padding(6);
            return rb;
        }

        private void selectCategory(GasCategoryData category)
        {
            // Read before currCategory changes, so the same gun is chosen again when the new
            // category's list holds that GunId; 0 stands for no gun.
            long gunId = currGun == null ? 0 : currGun.GunId;
            currCategory = category;
            int index = categoryList.IndexOf(category);
            // The bounds check covers index -1, a category not found in categoryList.
            if (index >= 0 && index < flCategory.Controls.Count)
            {
                ((RadioButton)flCategory.Controls[index]).Checked = true;
            }
            flGun.Controls.Clear();
            GasGunData select = null;
            // Guns are shown in ascending Sort order; a null GunList shows no buttons.
            List<GasGunData> guns = category.GunList == null ? new List<GasGunData>() : category.GunList.OrderBy(g => g.Sort).ToList();
            foreach (GasGunData gun in guns)
            {
                GasGunData each = gun;
                // The button has two lines: the gun name with 号枪 appended, then price and unit.
                RadioButton rb = newChoice(string.Format("{0}\n￥{1}/{2}", gun.GunName + "号枪", DecimalUtil.decimal2String(gun.Price), gun.Unit), 130);
                rb.Height = 60;
                // The gun object is kept on the button so showGun can tell which button to check
                // by comparing references.
                rb.Tag = gun;
                rb.Click += delegate
                {
                    showGun(each);
                };
                flGun.Controls.Add(rb);
                if (gun.GunId == gunId)
                {
                    select = gun;
                }
            }
            // Passes null when the earlier gun is not in this category, so the operator has to
            // pick a gun again.
            showGun(select);
        }

        private void showGun(GasGunData gun)
        {
            currGun = gun;
            // Only the button whose Tag is this exact gun object is checked; with a null gun every
            // button is cleared.
            foreach (Control c in flGun.Controls)
            {
                ((RadioButton)c).Checked = c.Tag == gun && gun != null;
            }
            // A non-null gun comes only from selectCategory's buttons, so currCategory is already
            // set when its ProductName is read here.
            lbGun.Text = gun == null ? "请选择油枪" : string.Format("{0}  {1}  ￥{2}/{3}", gun.GunName + "号枪", currCategory.ProductName, DecimalUtil.decimal2String(gun.Price), gun.Unit);
            recalc();
            etAmount.Focus();
        }

        private PayData buildPayData()
        {
            PayData payData = new PayData();
            payData.Module = "gas";
            // Not checked for null here; every caller runs checkInput first.
            payData.GunId = currGun.GunId;
            payData.GunCategoryId = currCategory.Id;
            payData.ProductName = currCategory.ProductName;
            // The trimmed text is sent as typed and copied unchanged into PayAmount and
            // ProductAmount; no discount is subtracted here.
            payData.Amount = etAmount.Text.Trim();
            payData.PayAmount = payData.Amount;
            payData.ProductAmount = payData.Amount;
            payData.UnDiscountAmount = "";
            if (member != null)
            {
                payData.MemberId = member.MemberId;
                payData.NotMember = 0;
            }
            if (cardList.Count > 0)
            {
                // A copy, so clearing cardList later does not change a payment already handed off.
                payData.CardList = new List<CardCouponData>(cardList);
            }
            return payData;
        }

        /// <summary>
        /// A gun and an amount are needed before any payment or discount query.
        /// </summary>
        private bool checkInput(bool isShowTips)
        {
            if (currGun == null || currCategory == null)
            {
                if (isShowTips)
                {
                    DialogManage.getInstance().showToast("请选择油枪", 2);
                }
                return false;
            }
            // Zero or a negative amount, for example 0 or -5, is refused.
            if (DecimalUtil.getDecimal(etAmount.Text.Trim()).CompareTo(0M) <= 0)
            {
                if (isShowTips)
                {
                    etAmount.Focus();
                    DialogManage.getInstance().showToast("请输入加油金额", 2);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for the discounts of the gun, amount, member and chosen coupon; the answer comes as
        /// action 1003 or 1004.
        /// </summary>
        private void recalc()
        {
            recalcTimer.Stop();
            if (!checkInput(false))
            {
                lbDiscount.Text = "";
                return;
            }
            PayData payData = buildPayData();
            // With a member the discount is priced as a member-wallet payment; without one the
            // query is flagged as not a member.
            payData.PayType = member != null ? "member_wallet" : "";
            payData.NotMember = member != null ? 0 : 1;
            HttpAction.couponStatic(payData);
        }

        [Action(action = SELECT_MEMBER)]
        public void selectMember(MemberData memberData)
        {
            // Also stored in CashierPool.curMember, shared state that reset clears as well.
            member = memberData;
            CashierPool.curMember = memberData;
            // Coupons belong to the member, so the chosen one is dropped and the combo shrinks to
            // the no-coupon entry; recalc then asks again and 1003 brings the new member's
            // coupons.
            cardList.Clear();
            lbMember.Text = memberData == null ? "未选择会员" : string.Format("{0}  {1}  {2}  余额：￥{3}", memberData.Nickname, memberData.Cellphone, memberData.LevelName, DecimalUtil.decimal2String(memberData.RemainAmount));
            fillCoupons(null);
            recalc();
        }

        [Action(action = COUPON_STATIC)]
        public void couponStatic(PayCardResult payCardResult)
        {
            if (payCardResult == null || payCardResult.DiscountParams == null)
            {
                lbDiscount.Text = "";
                return;
            }
            DiscountParams discount = payCardResult.DiscountParams;
            lbDiscount.Text = string.Format("优惠：￥{0}    应收：￥{1}", discount.getAllCounpon(), DecimalUtil.decimal2String(discount.IncomeAmount));
            // Coupons are offered only while a member is chosen; otherwise the combo keeps only
            // the no-coupon entry.
            if (member != null)
            {
                fillCoupons(payCardResult.CardData == null ? null : payCardResult.CardData.CardList);
            }
        }

        [Action(action = COUPON_STATIC_FAIL)]
        public void couponStaticFail()
        {
            lbDiscount.Text = "优惠计算失败，将按原价收款";
            // A coupon the server refused is dropped again.
            if (cardList.Count > 0)
            {
                cardList.Clear();
                isFillCoupon = true;
                // Index 0 is the no-coupon entry; the flag stops the change handler from sending
                // another query that could fail again.
                cbCoupon.SelectedIndex = cbCoupon.Items.Count > 0 ? 0 : -1;
                isFillCoupon = false;
            }
        }

        /// <summary>
        /// Offers the usable coupons and keeps the chosen one selected.
        /// </summary>
        private void fillCoupons(List<CardCouponData> cards)
        {
            isFillCoupon = true;
            cbCoupon.Items.Clear();
            cbCoupon.Items.Add(new CouponItem(null));
            // Stays 0, no coupon, unless a usable card has the same CardMemberRelationId as the
            // one in cardList; if that card is the second usable one, it lands at index 2, after
            // the no-coupon entry.
            int select = 0;
            if (cards != null)
            {
                // Only cards with CanUse equal to 1 are offered.
                foreach (CardCouponData card in cards.Where(c => c.CanUse == 1))
                {
                    cbCoupon.Items.Add(new CouponItem(card));
                    if (cardList.Any(c => c.CardMemberRelationId == card.CardMemberRelationId))
                    {
                        select = cbCoupon.Items.Count - 1;
                    }
                }
            }
            cbCoupon.SelectedIndex = select;
            isFillCoupon = false;
        }

        [Action(action = SCAN_CODE)]
        public void scanCode(string code)
        {
            // The wait ends whenever this action runs, even with an empty code.
            isWaitScan = false;
            if (string.IsNullOrEmpty(code) || !checkInput(true))
            {
                return;
            }
            // Built from the form state at the moment the code arrives, not from the state when
            // the scan button was pressed.
            PayData payData = buildPayData();
            payData.AuthCode = code;
            MainController.getInstance().checkout(payData);
        }

        [Action(action = RESET)]
        public void reset()
        {
            // Clears the member both here and in CashierPool.curMember.
            isWaitScan = false;
            member = null;
            CashierPool.curMember = null;
            cardList.Clear();
            // Emptying the amount fires TextChanged, so 600 ms later recalc finds no valid input
            // and leaves the discount text empty.
            etAmount.Text = "";
            etSearch.Text = "";
            lbMember.Text = "未选择会员";
            lbDiscount.Text = "";
            fillCoupons(null);
            etAmount.Focus();
            // After a payment the result dialog still holds the window disabled, so Focus does
            // nothing yet: the field gets the keyboard when the window is active again.
            ActiveControl = etAmount;
        }

        [Action(action = CASH_OR_AUTO_SCAN)]
        public void cashOrAutoScan(bool isCash)
        {
            // True runs the same path as the cash button and F2.
            if (isCash)
            {
                cashPay();
            }
            else
            {
                isWaitScan = false;
            }
        }

        [Action(action = WINDOW_VISIBLE)]
        public void windowVisible(bool isVisible)
        {
            // Focus moves only when the main window is shown and this form is visible too.
            if (isVisible && Visible)
            {
                etAmount.Focus();
            }
        }

        private void cashPay()
        {
            if (!checkInput(true))
            {
                return;
            }
            PayData payData = buildPayData();
            // Only cash sets PayType here; the scan path leaves it unset.
            payData.PayType = "cash";
            MainController.getInstance().checkout(payData);
        }

        private void btnScanPay_Click(object sender, EventArgs e)
        {
            if (!checkInput(true))
            {
                return;
            }
            // Without a code MainController opens the scan window; the code then comes back as
            // action 1005.
            isWaitScan = true;
            MainController.getInstance().checkout(buildPayData());
        }

        private void btnCashPay_Click(object sender, EventArgs e)
        {
            cashPay();
        }

        private void btnMemberPay_Click(object sender, EventArgs e)
        {
            // The wallet path needs a member first, so focus goes to the search box.
            if (member == null)
            {
                etSearch.Focus();
                DialogManage.getInstance().showToast("请先查找会员", 2);
                return;
            }
            if (!checkInput(true))
            {
                return;
            }
            PayData payData = buildPayData();
            payData.PayType = "member_wallet";
            // When the shop's WalletUsePwd is 1, payment runs only in the password dialog's
            // callback; otherwise it runs at once.
            if (CashierPool.loginResult.ShopInfo.WalletUsePwd == 1)
            {
                // payData is built before the dialog opens, so edits made while it is open do not
                // change this payment.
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

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string search = etSearch.Text.Trim();
            if (string.IsNullOrEmpty(search))
            {
                etSearch.Focus();
                DialogManage.getInstance().showToast("请输入会员手机号或卡号", 2);
                return;
            }
            // Without a callback the member comes back as action 1002.
            HttpAction.getInstance().searchMemberList(search);
        }

        private void btnClearMember_Click(object sender, EventArgs e)
        {
            selectMember(null);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            reset();
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    // Enter in the search box looks up a member; anywhere else it starts a scan
                    // payment.
                    if (etSearch.Focused)
                    {
                        btnSearch.PerformClick();
                    }
                    else
                    {
                        btnScanPay.PerformClick();
                    }
                    break;
                case Keys.F2:
                    btnCashPay.PerformClick();
                    break;
            }
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // Only Ctrl+Tab is forwarded to FormMain.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().sendMessage<FormMain>(FormMain.OPERATE_KEYCODE, keycode);
            }
        }

        /// <summary>
        /// Wraps one combo entry; the combo shows each entry's ToString text, and the no-coupon
        /// entry holds a null card.
        /// </summary>
        private class CouponItem
        {
            public CardCouponData Card;

            public CouponItem(CardCouponData card)
            {
                Card = card;
            }

            public override string ToString()
            {
                // A null card shows 不使用优惠券; otherwise the card's title and coupon text, separated
                // by a space.
                return Card == null ? "不使用优惠券" : Card.showTitle() + " " + Card.CouponText;
            }
        }
    }
}
