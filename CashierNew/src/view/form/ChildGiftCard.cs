/*
 * Lets the cashier pick a coupon, show a QR code for it, or give it to a member found by phone or
 * card number. initData clears the page and asks for the coupon list, which giftCardResult loads
 * into lvCard, selecting the first row. Each time the selection changes, a new link is requested,
 * and freshQrResult draws it as the QR image. A member lookup stores its result in the member
 * field. btnGive sends the gift only when both a card and a member are set. Pressing Enter runs
 * the member lookup.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 赠送卡券页：选择一张优惠券，出示领券二维码让顾客扫码领取，或直接赠送给查到的会员
    /// </summary>
    public partial class ChildGiftCard : BaseForm
    {
        /// <summary>
        /// 1001 the coupons that can be given (GiftCardResult), 1002 a fresh get-coupon link
        /// (FreshQrResult).
        /// </summary>
        public const int GIFT_CARD_RESULT = 1001;
        public const int FRESH_QR_RESULT = 1002;
        /// <summary>
        /// Stays null until a lookup callback sets it, and initData clears it again; btnGive
        /// refuses to send while it is null.
        /// </summary>
        private MemberData member;

        public ChildGiftCard()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "赠送卡券";
            lbCardTitle.ForeColor = MxColor.Default.text_1;
            lbMember.ForeColor = MxColor.Default.text_2;
            etMember.centerToVertical(15, 15);
            etMember.Font = MxFont.Default.font_10px;
            btnFreshQr.initStyle(ButtonType.raduis32_line_them);
            btnFindMember.initStyle(ButtonType.raduis32_fill);
            btnGive.initStyle(ButtonType.raduis32_fill);
        }

        protected override void initData()
        {
            // Cleared so that a member found on an earlier visit to this page cannot receive the
            // gift by mistake.
            member = null;
            lbMember.Text = "未选择会员";
            etMember.Text = "";
            nudCount.Value = 1;
            pbQr.Image = null;
            HttpAction.queryGiftCard(1, 1000);
        }

        [Action(action = GIFT_CARD_RESULT)]
        public void giftCardResult(GiftCardResult result)
        {
            // Clearing first means a repeat query replaces the list instead of adding to it;
            // BeginUpdate and EndUpdate group the rebuild into one repaint.
            lvCard.BeginUpdate();
            lvCard.Items.Clear();
            if (result != null && result.CardList != null)
            {
                foreach (MemberCouponsData card in result.CardList)
                {
                    ListViewItem item = new ListViewItem(card.Title);
                    item.SubItems.Add(card.CardTypeText);
                    item.SubItems.Add(card.EffectiveTime);
                    // selectedCard casts Tag back to MemberCouponsData, so every row must carry
                    // one.
                    item.Tag = card;
                    lvCard.Items.Add(item);
                }
            }
            lvCard.EndUpdate();
            lbCardTitle.Text = lvCard.Items.Count == 0 ? "暂无可赠送的优惠券" : "请选择要赠送的优惠券";
            // Selecting the first row spares the cashier a click; an empty list stays unselected,
            // and the buttons then show the "请选择优惠券" toast.
            if (lvCard.Items.Count > 0)
            {
                lvCard.Items[0].Selected = true;
            }
        }

        [Action(action = FRESH_QR_RESULT)]
        public void freshQrResult(FreshQrResult result)
        {
            // A missing or empty link clears the image, so an older card's code is never left
            // showing.
            if (result == null || string.IsNullOrEmpty(result.Url))
            {
                pbQr.Image = null;
                return;
            }
            pbQr.Image = ZxingUtil.CreateQrCode(result.Url, 200, 200, 0);
        }

        private MemberCouponsData selectedCard()
        {
            // Returns the first selected row's card, or null when nothing is selected; every
            // caller checks for null.
            return lvCard.SelectedItems.Count == 0 ? null : (MemberCouponsData)lvCard.SelectedItems[0].Tag;
        }

        private void lvCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemberCouponsData card = selectedCard();
            // The event also fires when a row loses its selection, so an empty selection keeps the
            // current title and QR code.
            if (card == null)
            {
                return;
            }
            lbCardTitle.Text = card.Title;
            // The old code is removed at once so it can't be scanned while the new card's link is
            // still loading.
            pbQr.Image = null;
            HttpAction.freshCardQr(card.CardInfoId);
        }

        private void btnFreshQr_Click(object sender, EventArgs e)
        {
            MemberCouponsData card = selectedCard();
            if (card == null)
            {
                DialogManage.getInstance().showToast("请选择优惠券", 2);
                return;
            }
            HttpAction.freshCardQr(card.CardInfoId);
        }

        private void btnFindMember_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty.
            string search = etMember.Text.Trim();
            if (string.IsNullOrEmpty(search))
            {
                etMember.requestFocus();
                DialogManage.getInstance().showToast("请输入会员手机号或卡号", 2);
                return;
            }
            // member changes only when this callback runs, so an earlier match stays in place
            // until a new one arrives.
            HttpAction.getInstance().searchMemberList(search, delegate (MemberData memberData)
            {
                member = memberData;
                lbMember.Text = string.Format("会员：{0}（{1}）", memberData.Nickname, memberData.Cellphone);
            });
        }

        private void btnGive_Click(object sender, EventArgs e)
        {
            MemberCouponsData card = selectedCard();
            if (card == null)
            {
                DialogManage.getInstance().showToast("请选择优惠券", 2);
                return;
            }
            if (member == null)
            {
                etMember.requestFocus();
                DialogManage.getInstance().showToast("请先查找要赠送的会员", 2);
                return;
            }
            // The count is written onto the card object kept in the row's Tag, so it stays on that
            // card for later gifts too.
            card.CouponNumber = (int)nudCount.Value;
            HttpAction.getInstance().giveGiftCard(new List<MemberData> { member }, new List<MemberCouponsData> { card }, null);
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter triggers the member search only after the base form has handled the key.
                btnFindMember.PerformClick();
            }
        }
    }
}
