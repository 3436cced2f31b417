/*
 * Issues a physical member card from a phone number. btnQuery_Click asks for the member, and the
 * reply arrives as action 1001 or 1002. memberFound fills the form from the existing member, while
 * memberNotFound leaves the form for a new member. btnIssue_Click checks the entries, builds a
 * MemberData from them and sends it with the payment password through HttpAction.issueCard. Each
 * time the page is shown, initData reloads the level list and empties the form, and PressEvent
 * sends Enter to whichever button fits the focused box.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 实体卡发卡页：按手机号查会员（查到则带出资料，查不到则新开会员），填写实体卡信息后发卡
    /// </summary>
    public partial class ChildSendCard : BaseForm
    {
        /// <summary>
        /// 1001 the phone number belongs to a member (MemberData), 1002 no member has it.
        /// </summary>
        public const int MEMBER_FOUND = 1001;
        public const int MEMBER_NOT_FOUND = 1002;

        public ChildSendCard()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "实体卡发卡";
            foreach (EditText et in new EditText[] { etCellphone, etEntityCard, etChip, etNickname, etBirthday, etCost, etPledge, etWalletPwd, etRemark })
            {
                et.centerToVertical(10, 10);
                et.Font = MxFont.Default.font_10px;
            }
            // Phone, card fee and deposit take numbers only; the payment password is masked.
            etCellphone.InputType = EditText.InputTypeEnum.Number;
            etCost.InputType = EditText.InputTypeEnum.Number;
            etPledge.InputType = EditText.InputTypeEnum.Number;
            etWalletPwd.TextBox.PasswordChar = '*';
            lbState.ForeColor = MxColor.Default.them_main;
            btnQuery.initStyle(ButtonType.raduis32_line_them);
            btnIssue.initStyle(ButtonType.raduis32_fill);
        }

        protected override void initData()
        {
            cbLevel.Items.Clear();
            // Rebuilt every time the page is shown, so it follows the current CashierPool list.
            // The level with IsDefault 1 is chosen; if several have it, the last one wins.
            if (CashierPool.memberLevelList != null)
            {
                foreach (MemberLevelData level in CashierPool.memberLevelList)
                {
                    cbLevel.Items.Add(level);
                    if (level.IsDefault == 1)
                    {
                        cbLevel.SelectedItem = level;
                    }
                }
            }
            // With no default level the first one is chosen, so a level is selected whenever any
            // exist.
            if (cbLevel.SelectedIndex < 0 && cbLevel.Items.Count > 0)
            {
                cbLevel.SelectedIndex = 0;
            }
            clear();
            etCellphone.requestFocus();
        }

        private void clear()
        {
            // Only the text boxes, sex and state label are reset; the level chosen in initData
            // stays.
            foreach (EditText et in new EditText[] { etCellphone, etEntityCard, etChip, etNickname, etBirthday, etCost, etPledge, etWalletPwd, etRemark })
            {
                et.Text = "";
            }
            rbMale.Checked = true;
            lbState.Text = "";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string cellphone = etCellphone.Text.Trim();
            if (string.IsNullOrEmpty(cellphone))
            {
                etCellphone.requestFocus();
                DialogManage.getInstance().showToast("请输入会员手机号", 2);
                return;
            }
            // With this page current the member list answer comes back as 1001 or 1002.
            HttpAction.queryMember(cellphone, 1, 1, false);
        }

        [Action(action = MEMBER_FOUND)]
        public void memberFound(MemberData member)
        {
            lbState.Text = string.Format("已是会员：{0}", member.LevelName);
            etNickname.Text = member.Nickname;
            etBirthday.Text = member.Birthday;
            // Sex 2 means female; any other value, including 0, shows male.
            rbMale.Checked = member.Sex != 2;
            rbFemale.Checked = member.Sex == 2;
            // Items are MemberLevelData matched by LevelId; with no match the earlier selection
            // stays.
            foreach (object item in cbLevel.Items)
            {
                if (((MemberLevelData)item).LevelId == member.LevelId)
                {
                    cbLevel.SelectedItem = item;
                    break;
                }
            }
            // A bound card replaces the plain member text, so the cashier sees the existing card
            // before issuing another.
            if (!string.IsNullOrEmpty(member.EntityCardNumber))
            {
                lbState.Text = string.Format("已是会员，已绑定实体卡{0}", member.EntityCardNumber);
            }
            etEntityCard.requestFocus();
        }

        [Action(action = MEMBER_NOT_FOUND)]
        public void memberNotFound()
        {
            lbState.Text = "新会员，发卡时将同时开卡";
            etNickname.requestFocus();
        }

        private void btnIssue_Click(object sender, EventArgs e)
        {
            string cellphone = etCellphone.Text.Trim();
            if (string.IsNullOrEmpty(cellphone))
            {
                etCellphone.requestFocus();
                DialogManage.getInstance().showToast("请输入会员手机号", 2);
                return;
            }
            if (string.IsNullOrEmpty(etEntityCard.Text.Trim()))
            {
                etEntityCard.requestFocus();
                DialogManage.getInstance().showToast("请输入实体卡号", 2);
                return;
            }
            string birthday = etBirthday.Text.Trim();
            DateTime date;
            // An empty birthday is allowed. DateTime.TryParse follows the current culture and the
            // text is sent as typed, so 1990/1/1 passes and is not rewritten to 1990-01-01.
            if (!string.IsNullOrEmpty(birthday) && !DateTime.TryParse(birthday, out date))
            {
                etBirthday.requestFocus();
                DialogManage.getInstance().showToast("生日格式不正确，例如 1990-01-01", 2);
                return;
            }
            string walletPwd = etWalletPwd.Text.Trim();
            // A blank entry means no password; otherwise it needs at least 6 characters, and
            // MaxLength caps it at 16.
            if (!string.IsNullOrEmpty(walletPwd) && walletPwd.Length < 6)
            {
                etWalletPwd.requestFocus();
                DialogManage.getInstance().showToast("支付密码不能小于6位数", 2);
                return;
            }
            MemberLevelData level = cbLevel.SelectedItem as MemberLevelData;
            MemberData member = new MemberData();
            member.Cellphone = cellphone;
            member.EntityCardNumber = etEntityCard.Text.Trim();
            member.ChipNumber = etChip.Text.Trim();
            member.Nickname = etNickname.Text.Trim();
            // Sent as 2 for female and 1 otherwise, matching how memberFound reads Sex.
            member.Sex = rbFemale.Checked ? 2 : 1;
            member.Birthday = birthday;
            // Only the level name is put on the member, not its LevelId; with no level it is
            // empty.
            member.LevelName = level == null ? "" : level.LevelName;
            member.CostOfProduction = DecimalUtil.getDecimal(etCost.Text);
            member.CashPledge = DecimalUtil.getDecimal(etPledge.Text);
            // Every slash is removed, so a/b is sent as ab.
            member.Remark = string.IsNullOrEmpty(etRemark.Text) ? "" : etRemark.Text.Replace("/", "");
            // Success either jumps to the wallet top-up (isRechargeJump) or shows
            // IssueCardSucceedDialog. The entries stay, so a refused card can be corrected; the
            // page clears when it is next shown.
            HttpAction.issueCard(member, walletPwd);
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // Enter in the phone box looks the member up; Enter anywhere else issues the card, as
            // the button text 发卡(Enter) shows.
            if (keycode == Keys.Return)
            {
                if (etCellphone.TextBox.Focused)
                {
                    btnQuery.PerformClick();
                }
                else
                {
                    btnIssue.PerformClick();
                }
            }
        }
    }
}
