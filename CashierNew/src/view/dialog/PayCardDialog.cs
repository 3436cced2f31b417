/*
 * Lets the cashier choose card coupons, a points deduction and member wallet payment before
 * paying. show stores the PayCardResult and PayData, clears the shared CashierPool.cardList and
 * calls refreshData, which fills the summary labels, the point options and the coupon grid. Coupon
 * clicks, point changes and the wallet toggle update payData and request a recalculation through
 * HttpAction.couponStatic. refreshData with isUseRefresh true redraws the figures without
 * resetting the member and wallet state. The isCheckPoint flag stops control events raised inside
 * refreshData from sending recalculations. Paying closes the dialog and passes payData to
 * MainController.goPay once the form has closed.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog.Toast;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public partial class PayCardDialog : BaseDialog
    {
        /// <summary>
        /// Pay type captured on the first refreshData; useMemberPay restores it when the member
        /// wallet is unchecked.
        /// </summary>
        string payType = "";
        /// <summary>
        /// While false, couponStatic returns at once. refreshData clears it so that its own changes
        /// to checkUsePoint and cbPoint do not each trigger a request.
        /// </summary>
        bool isCheckPoint = true;
        PayCardResult payCardResult;
        PayData payData;
        /// <summary>
        /// Set whenever the discount data carries a ProductCoupon. It controls the warning that a
        /// coupon cannot be combined with the time-based discount.
        /// </summary>
        bool isUseProductCoupon;
        /// <summary>
        /// True until the first Shown event. selectItem shows the warning only after that, so it
        /// does not repeat the one in dialog_Shown.
        /// </summary>
        bool isFirst=true;

        /// <summary>
        /// InitUI must run after InitializeComponent because it styles the controls created there.
        /// </summary>
        public PayCardDialog()
        {
            InitializeComponent();

            InitUI();

            gridView.DataGridViewItem = new adapter.PayCardAdapter();

            gridView.selectItem += selectItem;

            this.Shown += dialog_Shown;
        }

        /// <summary>
        /// refreshData runs before Show, so isUseProductCoupon is already set by the time this
        /// handler runs.
        /// </summary>
        private void dialog_Shown(object sender, EventArgs e)
        {
            if (isFirst&&isUseProductCoupon)
            {
                new TipsDialog().show("当前优惠券不能与分时优惠叠加使用，\n如需使用分时优惠，请勿使用此券。", "我知道了(Esc)");
            }

            isFirst = false;
        }

        /// <summary>
        /// Amount labels are red and caption labels are secondary gray. Coupon and point labels are
        /// shown or hidden later in refreshData.
        /// </summary>
        protected override void InitUI()
        {
            amountPane.BackColor = MxColor.Default.line_under;

            new UiParams<Label>()
                    .Add(lbIncomeAmount)
                    .Add(lbCoupon)
                    .Add(lbMemberRemainAmount)
                    .Add(lbAmount)
                    .Add(lbCard)
                    .Add(lbMember).Add(lbProductAmount)
                    .updateUI(lb=> {
                        lb.ForeColor = MxColor.Default.text_red;
                    });

            new UiParams<Label>()
                    .Add(lbCard_)
                    .Add(lbMember_)
                    .Add(lbProductAmount_)
                    .Add(label6)
                    .updateUI(lb => {
                        lb.ForeColor = MxColor.Default.text_2;
                    });

            // Centres a 120-pixel button using equal side margins. For example, a designer width
            // of 442 gives (442 - 120) / 2 = 161 on each side.
            btnPay.Margin = new Padding((btnPay.Width - 120)/2,0,(btnPay.Width - 120)/2,0);

            btnPay.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        /// <summary>
        /// The coupon list is cleared before the null check, so a call with missing data still
        /// drops earlier selections but leaves the dialog hidden.
        /// </summary>
        public void show(PayCardResult payCardResult, PayData payData)
        {
            this.payCardResult = payCardResult;
            this.payData = payData;

            CashierPool.cardList.Clear();

            if (payCardResult == null || payData == null)
            {
                return;
            }

            refreshData(payCardResult,false);

            addPressEvent(Controls);

            this.Show();
        }

        /// <summary>
        /// UsePoint is copied only while the checkbox is enabled, which means point options exist.
        /// Point is overwritten only when a point option is checked and selected; otherwise it
        /// keeps its previous value.
        /// </summary>
        void couponStatic()
        {
            if (!isCheckPoint)
            {
                return;
            }

            if (checkUsePoint.Enabled)
            {
                payData.UsePoint = checkUsePoint.Checked;
            }


            if (checkUsePoint.Checked && cbPoint.SelectedItem != null)
            {
                payData.Point = ((PointData)cbPoint.SelectedItem).SpentPoint;
            }

            HttpAction.couponStatic(payData);
        }

        /// <summary>
        /// Removes the coupon most recently added by selectItem from payData.CardList, undoing that
        /// selection.
        /// </summary>
        public void couponStaticFail()
        {
            if (payData.CardCouponData != null)
            {
                payData.CardList.Remove(payData.CardCouponData);
            }
        }

        /// <summary>
        /// On the first fill (isUseRefresh false) this also sets the member caption, the wallet
        /// pane and the default grid row. Refreshes skip those steps and update only the figures,
        /// the point options and the selected coupons.
        /// </summary>
        public void refreshData(PayCardResult payCardResult,bool isUseRefresh)
        {
            isCheckPoint = false;

            this.payCardResult = payCardResult;

            DiscountParams discountParams = payCardResult.DiscountParams;

            payData.IncomeAmount = discountParams.IncomeAmount.ToString();

            payData.MemberId = payCardResult.MemberInfo!=null? payCardResult.MemberInfo.Id:0;

            if (!isUseRefresh)
            {
                payType = payCardResult.PayType;

                MemberInfo memberInfo = payCardResult.MemberInfo;

                if (memberInfo!=null&& !string.IsNullOrEmpty(memberInfo.CardNumber))
                {
                    lbName.Text = string.Format("{0}({1})会员的可用优惠券：", memberInfo.Nickname,memberInfo.CardNumber);

                    // A balance of zero or less (CompareTo(0) < 1) hides the wallet option and
                    // unchecks it.
                    if (memberInfo.RemainAmount.getDecimal().CompareTo(0)<1)
                    {
                        boxUseMemberPay.Checked = false;
                        memberPayPane.Visible = false;
                    }
                    else
                    {
                        // The wallet checkbox is hidden when the order is already being paid by
                        // member wallet.
                        memberPayPane.Visible = !payCardResult.PayType.Equals("member_wallet");
                        lbMemberRemainAmount.Text = string.Format("￥{0}", memberInfo.RemainAmount);
                        // The wallet is selected by default unless the current form is FormMember.
                        // useMemberPay sends its own request, which isCheckPoint does not guard.
                        if (!(MxUiManage.getInstance().currForm is form.FormMember))
                        {
                            boxUseMemberPay.Checked = true;
                            useMemberPay();
                        }
                        
                    }
                }
                else
                {
                    boxUseMemberPay.Checked = false;
                    memberPayPane.Visible = false;
                    lbName.Text = "可用优惠券:";
                }
            }
            

            lbIncomeAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(discountParams.IncomeAmount));
            lbAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(payData.PayAmount.getDecimal()));
            lbCoupon.Text = string.Format("￥{0}", discountParams.getAllCounpon());
           

            // The member discount row appears only when the discount is above zero.
            lbMember_.Visible = discountParams.MemberCoupon.CompareTo(0)>0;
            lbMember.Visible = discountParams.MemberCoupon.CompareTo(0) > 0;


            // Rebuilds the point options. When points were in use, the option whose SpentPoint
            // equals payData.Point is kept selected; if several match, the last match wins.
            cbPoint.Items.Clear();
            checkUsePoint.Checked = false;
            PointData selectPoint = null;
            if (discountParams != null && discountParams.PointDeductionDetail != null && discountParams.PointDeductionDetail.PointList != null)
            {
                foreach (PointData pointData in discountParams.PointDeductionDetail.PointList)
                {

                    if (payData.UsePoint)
                    {
                        if (payData.Point == pointData.SpentPoint)
                        {
                            selectPoint = pointData;
                        }
                    }

                    cbPoint.Items.Add(pointData);
                }
            }

           

            if (cbPoint.Items.Count > 0)
            {
                checkUsePoint.Checked = true;

                if (selectPoint != null)
                {
                    cbPoint.SelectedItem = selectPoint;
                }
                else
                {
                    // With no match, the last option is chosen. For example, with three options
                    // the index is 2.
                    cbPoint.SelectedIndex = cbPoint.Items.Count - 1;
                }

                pointPanel.Visible = true;
            }
            else
            {
                pointPanel.Visible = false;
            }

            checkUsePoint.Enabled = cbPoint.Items.Count > 0;

            // The box was ticked above only so that a selection exists. It ends unchecked unless
            // payData already asked for points.
            if (payData != null && !payData.UsePoint)
            {
                checkUsePoint.Checked = false;
            }

            lbCard_.Visible = discountParams.CardCoupon.CompareTo(0) > 0;
            lbCard.Visible = discountParams.CardCoupon.CompareTo(0) > 0;

            lbMember.Text = string.Format("￥{0}", DecimalUtil.decimal2String(discountParams.MemberCoupon));
            lbPoint.Text = string.Format("￥{0}", DecimalUtil.decimal2String(discountParams.PointDeduction));
            lbCard.Text = string.Format("￥{0}", DecimalUtil.decimal2String(discountParams.CardCoupon));

            if (discountParams.ProductCoupon!=null)
            {
                lbProductAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(discountParams.ProductCoupon.Coupon));

                isUseProductCoupon = true;
            }
            else
            {
                isUseProductCoupon = false;
            }

            // The time-based discount row is shown only when that discount is strictly positive.
            lbProductAmount_.Visible = discountParams.ProductCoupon != null && discountParams.ProductCoupon.Coupon.CompareTo(0) == 1;
            lbProductAmount.Visible = lbProductAmount_.Visible;

            #region 刷新已选优惠券
            // Reconciles the selected coupons with the server list by CardMemberRelationId. A
            // selected coupon is replaced by the server's copy while it is still usable, and
            // dropped if it is now unusable or missing.
            if (CashierPool.cardList != null && CashierPool.cardList.Count > 0)
            {
                System.Collections.Generic.List<CardCouponData> cardCouponData = new System.Collections.Generic.List<CardCouponData>();

                bool isContinue = false;
                foreach (CardCouponData item in CashierPool.cardList)
                {
                    foreach (CardCouponData serverCard in payCardResult.CardData.CardList)
                    {
                        if (item != null && serverCard != null && item.CardMemberRelationId == serverCard.CardMemberRelationId && serverCard.CanUse != 1)
                        {
                            isContinue = true;
                        }

                        if (item != null && serverCard!=null && item.CardMemberRelationId == serverCard.CardMemberRelationId && serverCard.CanUse == 1)
                        {
                            cardCouponData.Add(serverCard);
                            break;
                        }
                    }
                }

                CashierPool.cardList.Clear();
                CashierPool.cardList.AddRange(cardCouponData);

                // If any selected coupon became unusable, the figures are recalculated and the
                // method returns before the grid is rebound. isCheckPoint must be set first, or
                // couponStatic would return without doing anything.
                if (isContinue)
                {
                    isCheckPoint = true;

                    couponStatic();

                    return;
                }
            }
            #endregion

            // The grid shows every server coupon, including unusable ones; selectItem rejects
            // those with a toast.
            gridView.DataSource = payCardResult.CardData.CardList;

            if (!isUseRefresh)
            {
                gridView.setSelectIndex(0);
            }
           
            addPressEvent(Controls);

            isCheckPoint = true;
        }

        /// <summary>
        /// Switches between member wallet payment and the captured pay type; an empty captured type
        /// leaves PayType as it is. It then resends the coupon list for recalculation.
        /// </summary>
        void useMemberPay()
        {
            if (boxUseMemberPay.Checked)
            {
                payData.PayType = "member_wallet";
            }
            else
            {
                if (!string.IsNullOrEmpty(payType))
                {
                    payData.PayType = payType;
                }
            }

            payData.CardList = CashierPool.cardList;

            HttpAction.couponStatic(payData);
        }

        /// <summary>
        /// Toggles the clicked coupon. A coupon that is already selected is removed. Otherwise it
        /// is added under the stacking rules: a LimitSuperposed coupon must be the only one
        /// selected, and no coupon can join a selection that already contains one. For example,
        /// with normal coupon A selected, clicking exclusive coupon B shows a toast and changes
        /// nothing.
        /// </summary>
        void selectItem()
        {
            if (payData == null)
            {
                DialogManage.getInstance().showToast("结账数据异常，请重试");

                return;
            }

            CardCouponData cardCouponData = (CardCouponData)gridView.getSelectData();

            if (cardCouponData==null)
            {
                return;
            }

            if (cardCouponData.CanUse == 1)
            {
                if (CashierPool.cardList.Contains(cardCouponData))
                {
                    CashierPool.cardList.Remove(cardCouponData);

                    payData.CardList = CashierPool.cardList;

                    HttpAction.couponStatic(payData);
                }
                else
                {
                    if (cardCouponData.LimitSuperposed == 1)
                    {
                        if (CashierPool.cardList.Count > 0)
                        {
                            DialogManage.getInstance().showToast("当前优惠券不可叠加");

                            return;
                        } 
                        else
                        {
                            CashierPool.cardList.Add(cardCouponData);

                            if (!isFirst&& isUseProductCoupon&&cardCouponData.IsTimeDiscountSuperpose==0)
                            {
                                new TipsDialog().show("当前优惠券不能与分时优惠叠加使用，\n如需使用分时优惠，请勿使用此券。", "我知道了(Esc)");
                            }

                            // Records the last coupon added so that couponStaticFail can remove it
                            // if the recalculation fails.
                            payData.CardCouponData = cardCouponData;

                            payData.CardList = CashierPool.cardList;

                            HttpAction.couponStatic(payData);
                        }
                    }
                    else
                    {
                        if (CashierPool.cardList.Count > 0)
                        {
                            foreach (CardCouponData item in CashierPool.cardList)
                            {
                                if (item.LimitSuperposed == 1)
                                {
                                    DialogManage.getInstance().showToast("已选优惠券存在不可叠加券");

                                    return;
                                }
                            }
                        }

                        CashierPool.cardList.Add(cardCouponData);

                        if (!isFirst && isUseProductCoupon && cardCouponData.IsTimeDiscountSuperpose == 0)
                        {
                            new TipsDialog().show("当前优惠券不能与分时优惠叠加使用，\n如需使用分时优惠，请勿使用此券。", "我知道了(Esc)");
                        }

                        payData.CardCouponData = cardCouponData;

                        payData.CardList = CashierPool.cardList;

                        HttpAction.couponStatic(payData);
                    }
                }

            }
            else
            {
                DialogManage.getInstance().showToast("该卡券不可用");
            }
        }

        /// <summary>
        /// Changing the wallet choice drops every selected coupon before recalculating with the new
        /// pay type.
        /// </summary>
        void boxUseMemberPay_Click(object sender, EventArgs e)
        {
            CashierPool.cardList.Clear();

            useMemberPay();
        }

        /// <summary>
        /// Checks the wallet balance only when the wallet is selected. For example, a balance of
        /// 50.00 against an income amount of 58.50 compares as -1, so payment is blocked.
        /// </summary>
        void btnPay_Click(object sender, EventArgs e)
        {
            if (payCardResult == null || payData == null)
            {
                DialogManage.getInstance().showToast("结账数据异常，请重试");

                return;
            }

            if (boxUseMemberPay.Checked)
            {
                MemberInfo memberInfo = payCardResult.MemberInfo;

                if (memberInfo==null)
                {
                    DialogManage.getInstance().showToast("会员数据异常，请重试");

                    return;
                }

                if (memberInfo.RemainAmount.getDecimal().CompareTo(payCardResult.DiscountParams.IncomeAmount) == -1)
                {
                    DialogManage.getInstance().showToast("当前会员余额不足，按字母【H】取消使用会员钱包",5);

                    return;
                }
            }

            payData.CardList = CashierPool.cardList;

            // goPay is attached to FormClosed, so it runs only after the dialog has actually
            // closed.
            FormClosed += (sender2, e2) =>
            {
                MainController.getInstance().goPay(payData, true);
            };

            this.Close();
        }

        /// <summary>
        /// Enter goes through the same checks as the pay button. H flips the wallet checkbox by
        /// hand and then runs the click handler, because a mouse click would already have toggled
        /// it.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);

            switch (keycode)
            {
                case Keys.Enter:
                    btnPay_Click(null,null);
                    break;

                case Keys.H:
                    boxUseMemberPay.Checked = !boxUseMemberPay.Checked;
                    boxUseMemberPay_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// The point combo is usable only while points are ticked. The recalculation is skipped
        /// while refreshData is running.
        /// </summary>
        private void checkUsePoint_CheckedChanged(object sender, EventArgs e)
        {
            cbPoint.Enabled = checkUsePoint.Checked;

            couponStatic();
        }

        private void cbPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            couponStatic();
        }
    }
}
