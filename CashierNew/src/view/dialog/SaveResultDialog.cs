/*
 * Shows a QR code built from the deposit result and asks the server whether the customer has
 * confirmed. It checks as soon as the dialog appears, then on every timer tick, and again when the
 * button is pressed. The first reply with status 1 sets isFinish, which ends all further checks,
 * shows a success toast, may print a receipt, and closes the dialog. Closing the form stops and
 * disposes the timer and releases the QR image.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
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
    /// 新增寄存后的确认：显示寄存二维码供顾客扫码确认，并定时查询确认结果；确认后提示成功，按设置打印寄存小票。
    /// </summary>
    public partial class SaveResultDialog : BaseDialog
    {
        /// <summary>
        /// A null result turns off both the QR code and every status check.
        /// </summary>
        private AddSaveItemResult result;
        /// <summary>
        /// Set once, on confirmation. A timer check and a manual check can overlap, so both check
        /// and its callback test this flag. That way the toast, the printing and Close run only
        /// once.
        /// </summary>
        private bool isFinish = false;

        public SaveResultDialog(AddSaveItemResult result)
        {
            this.result = result;
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            lbStatus.Font = MxFont.Default.font_12px_bold;
            lbStatus.ForeColor = MxColor.Default.them_main;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            if (result != null && !string.IsNullOrEmpty(result.QrcodeUrl))
            {
                // Built only when a URL is present. The FormClosed handler below disposes this
                // image.
                pbQr.Image = ZxingUtil.CreateQrCode(result.QrcodeUrl, 200, 200, 0);
            }
            checkTimer.Tick += delegate { check(false); };
            Shown += delegate
            {
                // Checks right away on Shown instead of waiting for the first tick, then starts
                // polling.
                check(false);
                checkTimer.Start();
            };
            FormClosed += delegate
            {
                checkTimer.Stop();
                checkTimer.Dispose();
                if (pbQr.Image != null)
                {
                    pbQr.Image.Dispose();
                    pbQr.Image = null;
                }
            };
        }

        /// <summary>
        /// Status 1 means the customer confirmed. A manual check (the button) also reports a
        /// deposit that is still waiting.
        /// </summary>
        private void check(bool isManual)
        {
            if (result == null || isFinish)
            {
                return;
            }
            HttpAction.checkSaveStatus(result.OrderId, delegate (CheckOrderResult checkResult)
            {
                // The reply can arrive after the form is disposed, or after another check has
                // already finished. In both cases it is dropped.
                if (IsDisposed || isFinish)
                {
                    return;
                }
                if (checkResult != null && checkResult.Status == 1)
                {
                    isFinish = true;
                    checkTimer.Stop();
                    lbStatus.Text = "寄存成功";
                    DialogManage.getInstance().showToast("寄存成功", 2);
                    // Printing needs auto-print turned on and at least one product in the order
                    // detail. Otherwise the dialog only shows the toast and closes.
                    if (CashierPool.loginResult.DepositInfo.IsAutoPrint == 1 && checkResult.OrderDetail != null
                        && checkResult.OrderDetail.ProductList != null && checkResult.OrderDetail.ProductList.Count > 0)
                    {
                        PrintHelper.getInstance().printSaveResult(checkResult.OrderDetail);
                    }
                    Close();
                }
                else if (isManual)
                {
                    DialogManage.getInstance().showToast("顾客尚未确认寄存", 2);
                }
            });
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            check(true);
        }
    }
}
