using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.adapter;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 会员储值充值页：选会员和储值卡，选充值套餐或输入自定义金额，扫顾客付款码收款
    /// </summary>
    public partial class ChildMemberRecharge : BaseForm
    {
        /// <summary>
        /// 1001 the packages (QueryRechargeResult), 1002 the package query failed (message),
        /// 1005 a scanned pay code, 1006 the top-up was paid (PayResult), 1007 the member changed,
        /// 1008 the package that matches a custom amount (QueryCashRechargeResult).
        /// </summary>
        public const int RECHARGE_LIST = 1001;
        public const int RECHARGE_LIST_FAIL = 1002;
        public const int SCAN_CODE = 1005;
        public const int RECHARGE_SUCCESS = 1006;
        public const int MEMBER_MODIFY = 1007;
        public const int RECHARGE_BY_AMOUNT = 1008;

        private MemberData member;
        private WalletCardData walletCard;
        /// <summary>
        /// A custom amount replaces the chosen package until a package is clicked again.
        /// </summary>
        private bool isCustom = false;
        private decimal customAmount = 0M;
        private decimal customGift = 0M;
        /// <summary>
        /// The package whose base amount equals the custom amount, if the server found one.
        /// </summary>
        private RechargeData matchRecharge;
        private string remark = "";

        public ChildMemberRecharge()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "会员充值";
            etMember.centerToVertical(15, 15);
            etMember.Font = MxFont.Default.font_12px;
            lbMember.ForeColor = MxColor.Default.text_1;
            lbSelect.ForeColor = MxColor.Default.them_main;
            btnFindMember.initStyle(ButtonType.raduis32_fill);
            btnCustom.initStyle(ButtonType.raduis32_line_them);
            btnRemark.initStyle(ButtonType.raduis32_line_them);
            btnPay.initStyle(ButtonType.raduis32_fill);
            gridView.DataGridViewItem = new MemberRechargeAdapter();
            gridView.selectItem += selectItem;
        }

        protected override void initData()
        {
            // A member handed over by the detail page or by a card issue that asks for a top-up.
            if (CashierPool.curRechargeMember != null)
            {
                MemberData jumpMember = CashierPool.curRechargeMember;
                CashierPool.curRechargeMember = null;
                setMember(jumpMember);
                return;
            }
            if (member == null)
            {
                etMember.requestFocus();
            }
        }

        private void btnFindMember_Click(object sender, EventArgs e)
        {
            string search = etMember.Text.Trim();
            if (string.IsNullOrEmpty(search))
            {
                etMember.requestFocus();
                DialogManage.getInstance().showToast("请输入会员手机号或卡号", 2);
                return;
            }
            HttpAction.getInstance().searchMemberList(search, setMember);
        }

        private void setMember(MemberData memberData)
        {
            member = memberData;
            // The box is emptied, so that Enter goes to the payment until another phone or card is typed.
            etMember.Text = "";
            walletCard = null;
            clearChoice();
            gridView.DataSource = null;
            cbWallet.Items.Clear();
            lbMember.Text = string.Format("会员：{0}  {1}  卡号：{2}  等级：{3}", memberData.Nickname, memberData.Cellphone, memberData.CardNumber, memberData.LevelName);
            loadWalletCard();
        }

        private void loadWalletCard()
        {
            if (member == null)
            {
                return;
            }
            long relationId = walletCard == null ? 0 : walletCard.WalletCardRelationId;
            HttpAction.getMemberWallerCard(member.MemberId, delegate (List<WalletCardData> cards)
            {
                cbWallet.Items.Clear();
                int selectIndex = 0;
                if (cards != null)
                {
                    foreach (WalletCardData card in cards)
                    {
                        if (card.WalletCardRelationId == relationId)
                        {
                            selectIndex = cbWallet.Items.Count;
                        }
                        cbWallet.Items.Add(card);
                    }
                }
                if (cbWallet.Items.Count > 0)
                {
                    // Selecting a card loads its packages through cbWallet_SelectedIndexChanged.
                    cbWallet.SelectedIndex = -1;
                    cbWallet.SelectedIndex = selectIndex;
                }
                else
                {
                    walletCard = null;
                    HttpAction.queryRecharge(member.MemberId, 0);
                }
            });
        }

        private void cbWallet_SelectedIndexChanged(object sender, EventArgs e)
        {
            WalletCardData card = cbWallet.SelectedItem as WalletCardData;
            if (card == null || member == null)
            {
                return;
            }
            walletCard = card;
            clearChoice();
            HttpAction.queryRecharge(member.MemberId, card.WalletCardId);
        }

        [Action(action = RECHARGE_LIST)]
        public void rechargeList(QueryRechargeResult result)
        {
            List<object> list = new List<object>();
            if (result != null && result.RechargeList != null)
            {
                list.AddRange(result.RechargeList);
            }
            gridView.DataSource = list;
            addPressEvent(gridView.Controls);
            refreshSelect();
        }

        [Action(action = RECHARGE_LIST_FAIL)]
        public void rechargeListFail(string message)
        {
            gridView.DataSource = null;
            DialogManage.getInstance().showToast(string.IsNullOrEmpty(message) ? "充值套餐查询失败" : message, 2);
            refreshSelect();
        }

        private void selectItem()
        {
            // Clicking a package drops any custom amount.
            isCustom = false;
            matchRecharge = null;
            refreshSelect();
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                DialogManage.getInstance().showToast("请先查找要充值的会员", 2);
                return;
            }
            InputCashRechargeAmount dialog = new InputCashRechargeAmount();
            dialog.setRechargeAmount(delegate (decimal baseAmount, decimal giftAmount)
            {
                isCustom = true;
                customAmount = baseAmount;
                customGift = giftAmount;
                matchRecharge = null;
                refreshSelect();
                // The server answers with the package of that base amount, if any, as 1008.
                HttpAction.queryRechargeByAmount(DecimalUtil.decimal2String(baseAmount));
            });
            dialog.show();
        }

        [Action(action = RECHARGE_BY_AMOUNT)]
        public void rechargeByAmount(QueryCashRechargeResult result)
        {
            // A typed gift amount is the operator's own choice and is kept over a matching package.
            matchRecharge = result != null && result.RechargeData != null && result.RechargeData.RechargeId > 0 && customGift.CompareTo(0M) <= 0
                ? result.RechargeData : null;
            refreshSelect();
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            new RechargeRemarkDialog(remark, delegate (string text)
            {
                remark = text == null ? "" : text.Replace("/", "");
                refreshSelect();
            }).Show();
        }

        private RechargeData selectedRecharge()
        {
            if (isCustom)
            {
                return matchRecharge;
            }
            return gridView.getSelectData() as RechargeData;
        }

        private string payAmount()
        {
            RechargeData recharge = selectedRecharge();
            if (recharge != null)
            {
                return DecimalUtil.decimal2String(recharge.BaseCash);
            }
            return isCustom ? DecimalUtil.decimal2String(customAmount) : "";
        }

        private void refreshSelect()
        {
            RechargeData recharge = selectedRecharge();
            string text;
            if (recharge != null)
            {
                text = string.Format("{0}：充{1}{2}", isCustom ? "匹配充值活动" : "已选套餐", DecimalUtil.decimal2String(recharge.BaseCash),
                    recharge.GiftCash.CompareTo(0M) > 0 ? "送" + DecimalUtil.decimal2String(recharge.GiftCash) : "");
            }
            else if (isCustom)
            {
                text = string.Format("自定义金额：充{0}{1}", DecimalUtil.decimal2String(customAmount),
                    customGift.CompareTo(0M) > 0 ? "送" + DecimalUtil.decimal2String(customGift) : "");
            }
            else
            {
                text = "请选择充值套餐或输入自定义金额";
            }
            if (!string.IsNullOrEmpty(remark))
            {
                text += string.Format("    备注：{0}", remark);
            }
            lbSelect.Text = text;
        }

        private void clearChoice()
        {
            isCustom = false;
            customAmount = 0M;
            customGift = 0M;
            matchRecharge = null;
            remark = "";
            refreshSelect();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                etMember.requestFocus();
                DialogManage.getInstance().showToast("请先查找要充值的会员", 2);
                return;
            }
            string amount = payAmount();
            if (string.IsNullOrEmpty(amount) || DecimalUtil.getDecimal(amount).CompareTo(0M) <= 0)
            {
                DialogManage.getInstance().showToast("请选择充值套餐或输入自定义金额", 2);
                return;
            }
            // The scan dialog sends the customer's pay code back to this page as 1005.
            MainController.getInstance().payScanCode(amount, true);
        }

        [Action(action = SCAN_CODE)]
        public void scanCode(string code)
        {
            if (member == null || string.IsNullOrEmpty(code))
            {
                return;
            }
            string amount = payAmount();
            if (string.IsNullOrEmpty(amount))
            {
                DialogManage.getInstance().showToast("请选择充值套餐或输入自定义金额", 2);
                return;
            }
            PayData payData = new PayData();
            payData.MemberId = member.MemberId;
            payData.PayFor = 2;
            payData.Module = "recharge";
            payData.AuthCode = code;
            payData.Remark = remark;
            payData.CodeId = MainController.getInstance().getCashDeskCodeId();
            payData.Amount = amount;
            payData.PayAmount = amount;
            payData.UnDiscountAmount = "";
            RechargeData recharge = selectedRecharge();
            if (recharge != null)
            {
                payData.RechargeId = recharge.RechargeId;
            }
            else
            {
                // RechargeId 0 is a custom amount: the wallet card, amount and gift are sent.
                payData.RechargeId = 0;
                payData.WalletCardRelationId = walletCard == null ? 0 : walletCard.WalletCardRelationId;
                payData.GiftAmount = DecimalUtil.decimal2String(customGift);
            }
            MainController.getInstance().recharge(payData);
        }

        [Action(action = RECHARGE_SUCCESS)]
        public void rechargeSuccess(PayResult payResult)
        {
            clearChoice();
            loadWalletCard();
        }

        [Action(action = MEMBER_MODIFY)]
        public void memberModify()
        {
            loadWalletCard();
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // An empty search box with a member chosen leaves Enter to the payment.
                if (etMember.TextBox.Focused && (member == null || etMember.Text.Trim().Length > 0))
                {
                    btnFindMember.PerformClick();
                }
                else
                {
                    btnPay.PerformClick();
                }
            }
        }
    }
}
