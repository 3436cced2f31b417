/*
 * Reuses the return-card dialog's layout and flow to report a physical member card lost. The
 * constructor rewrites the labels and titles, memberText shows the entity card number instead of
 * the balance, and submit sends the reason and staff password to reportLossEntityCard instead of
 * logoutMember.
 */
using CashierNew.application.app.network;
using CashierNew.application.model.data;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员实体卡挂失弹窗：与退卡弹窗同一界面，提示文字和提交的接口不同
    /// </summary>
    public class MemberReportLossEntityCardDialog : MemberReturnCardDialog
    {
        public MemberReportLossEntityCardDialog()
        {
            this.label2.Text = "挂失原因：";
            this.etRemark.HintText = "请输入挂失原因......";
            this.btnSure.Text = "确定挂失(Enter)";
            this.Name = "MemberReportLossEntityCardDialog";
            this.Text = "实体卡挂失";
        }

        protected override string memberText(MemberData memberData)
        {
            return string.Format("会员：{0}，实体卡号：{1}。挂失后该实体卡将不能再使用。", memberData.Nickname, memberData.EntityCardNumber);
        }

        protected override void submit(long memberId, string remark, string pwd)
        {
            HttpAction.getInstance().reportLossEntityCard(memberId, remark, pwd);
        }
    }
}
