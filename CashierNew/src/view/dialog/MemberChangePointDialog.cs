using CashierNew.application.app.network;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员积分变更弹窗：与抵扣金变更弹窗同一界面，文字和提交的接口不同
    /// </summary>
    public class MemberChangePointDialog : MemberChangeDeductionDialog
    {
        public MemberChangePointDialog()
        {
            this.unitName = "积分";
            this.label2.Text = "积分：";
            this.etPoint.HintText = "请输入积分......";
            this.Name = "MemberChangePointDialog";
            this.Text = "积分变更";
        }

        protected override void submit(long memberId, string shopName, string username, string point, string remark)
        {
            HttpAction.getInstance().modifyMemberPoint(memberId, shopName, username, point, remark);
        }
    }
}
