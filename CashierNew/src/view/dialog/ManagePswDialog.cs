using CashierNew.application.app.manage;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 敏感操作校验：寄存的取消、修改、逾期取物和取消取物需要输入管理员密码，密码交给回调随请求提交。
    /// </summary>
    public partial class ManagePswDialog : BaseDialog
    {
        private Action<string> callback;

        public ManagePswDialog(Action<string> callback)
        {
            this.callback = callback;
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            label1.Font = MxFont.Default.font_10px;
            label1.ForeColor = MxColor.Default.text_2;
            tbPwd.Font = MxFont.Default.font_12px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string psw = tbPwd.Text;
            if (string.IsNullOrEmpty(psw))
            {
                DialogManage.getInstance().showToast("请输入管理员密码", 2);
                return;
            }
            Close();
            callback?.Invoke(psw);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnConfirm.PerformClick();
            }
        }
    }
}
