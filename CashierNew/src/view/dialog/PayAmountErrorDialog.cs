/*
 * Compares the recognised amount with the order's ProductAmount and runs the caller's action only
 * if the cashier confirms. The recognised amount comes from CashierPool.result, and the amount to
 * collect comes from payData. Confirming only sets isSure and closes the window. The FormClosed
 * handler reads the flag, so the action always runs after the dialog has closed, and Cancel or any
 * other close skips it.
 */
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 金额不一致提示：收款金额与识别到的金额不同时，由收银员确认是否仍按收款金额收款
    /// </summary>
    public partial class PayAmountErrorDialog : BaseDialog
    {
        private Action action;

        /// <summary>
        /// Set only by a confirm, then read and cleared by the FormClosed handler.
        /// </summary>
        private bool isSure;

        public PayAmountErrorDialog(PayData payData, Action action)
        {
            InitializeComponent();

            InitUI();

            this.action = action;
            // An empty or null pool result is shown as ￥0.00 instead of being parsed.
            string result = string.IsNullOrEmpty(CashierPool.result) ? "0.00" : CashierPool.result;
            lbIdentifyAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(DecimalUtil.getDecimal(result)));
            lbPayAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(DecimalUtil.getDecimal(payData.ProductAmount)));

            // Running the action here rather than in btnSure_Click keeps the dialog from staying
            // open while the action runs.
            FormClosed += delegate
            {
                if (isSure)
                {
                    // Cleared before the call, so a repeated FormClosed cannot run the action a
                    // second time.
                    isSure = false;
                    this.action?.Invoke();
                }
            };
        }

        protected override void InitUI()
        {
            lbMsg.Font = MxFont.Default.font_12px;
            lbMsg.ForeColor = MxColor.Default.text_1;
            label1.Font = MxFont.Default.font_10px;
            label2.Font = MxFont.Default.font_10px;
            label1.ForeColor = MxColor.Default.text_2;
            label2.ForeColor = MxColor.Default.text_2;
            lbIdentifyAmount.Font = MxFont.Default.font_12px_bold;
            lbPayAmount.Font = MxFont.Default.font_12px_bold;
            lbIdentifyAmount.ForeColor = MxColor.Default.text_1;
            lbPayAmount.ForeColor = MxColor.Default.text_red;
            btnSure.initStyle(ButtonType.raduis32_fill);
            btnCancel.initStyle(ButtonType.raduis32_line_them);

            base.InitUI();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            isSure = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // Enter confirms after the base key handling has run.
            if (keycode == Keys.Return)
            {
                btnSure_Click(null, null);
            }
        }
    }
}
