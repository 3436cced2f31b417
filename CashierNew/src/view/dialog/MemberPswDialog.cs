/*
 * Asks the customer for the member's wallet payment password, checks it through
 * HttpAction.checkMemberPayPwd, and runs the caller's action only after the check calls back and
 * the dialog closes. The isPass flag carries that result from the check callback to the FormClosed
 * handler, so closing the dialog any other way never runs the action.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员支付密码弹窗：店铺开启钱包支付密码时，会员钱包付款前由顾客输入支付密码
    /// </summary>
    public partial class MemberPswDialog : BaseDialog
    {
        private long memberId;

        private Action action;

        private bool isPass;

        public MemberPswDialog(long memberId, Action action)
        {
            InitializeComponent();

            InitUI();

            this.memberId = memberId;
            this.action = action;

            // The payment goes on only after the server accepted the password and the dialog
            // has closed.
            FormClosed += delegate
            {
                if (isPass)
                {
                    // Cleared before invoking, so the action runs once for each accepted password.
                    isPass = false;
                    this.action?.Invoke();
                }
            };
        }

        protected override void InitUI()
        {
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            etPsw.Font = MxFont.Default.font_14px;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, and a blank entry stops here with a toast without
            // sending a check.
            string psw = etPsw.Text.Trim();
            if (string.IsNullOrEmpty(psw))
            {
                DialogManage.getInstance().showToast("请输入会员支付密码");
                return;
            }
            HttpAction.checkMemberPayPwd(psw, memberId, delegate
            {
                isPass = true;
                this.Close();
            });
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter goes through the same blank check and server call as the button; the
                // handler ignores its arguments, so passing nulls is enough.
                btnSure_Click(null, null);
            }
        }
    }
}
