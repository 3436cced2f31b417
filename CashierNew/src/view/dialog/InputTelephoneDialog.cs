/*
 * Collects the payer's 11-digit mobile number and hands it to a callback after the dialog has
 * closed. show stores the callback and opens the dialog modeless. Confirm checks the number, keeps
 * it in telephone and closes; the FormClosed handler then passes it on. Any other way of closing
 * leaves telephone null, so the callback is not called.
 */
using CashierNew.application.app.manage;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 储蓄卡（和包）支付手机号弹窗：店铺开启手机号校验时，收款前录入付款人手机号
    /// </summary>
    public partial class InputTelephoneDialog : BaseDialog
    {
        /// <summary>
        /// Callback set by show; still null if the dialog closes before show is called.
        /// </summary>
        private Action<string> action;

        /// <summary>
        /// Set only after a number passes the check; null means the dialog closed without a number.
        /// </summary>
        private string telephone;

        public InputTelephoneDialog()
        {
            InitializeComponent();

            InitUI();

            FormClosed += delegate
            {
                // The field is cleared before the callback runs, so a stored number is handed over
                // once at most.
                string tel = telephone;
                telephone = null;
                if (tel != null)
                {
                    action?.Invoke(tel);
                }
            };
        }

        protected override void InitUI()
        {
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            etTelephone.Font = MxFont.Default.font_14px;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        /// <summary>
        /// The action gets the number after the dialog has closed; Esc gives nothing.
        /// </summary>
        public void show(Action<string> action)
        {
            this.action = action;
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            string tel = etTelephone.Text.Trim();
            // After trimming, the number must be "1" followed by exactly ten digits: "13800000000"
            // passes, while "23800000000" or ten digits fail and the dialog stays open.
            if (!RegularUtil.IsMatchRegular(tel, "^1\\d{10}$"))
            {
                DialogManage.getInstance().showToast("请输入正确的11位手机号");
                return;
            }
            telephone = tel;
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter runs the same check directly; the handler does not use its arguments, so
                // nulls are passed.
                btnSure_Click(null, null);
            }
        }
    }
}
