/*
 * Shows the amount and the chosen instalment plan, then waits for a code typed or scanned into
 * etCode and submitted with Enter. showAmount stores the pre-authorisation, quick-checkout and
 * period values, and callers read them back through IsPreAuth, IsQuickCheckout and HbFqNum.
 * inputCode checks the code before passing it to MainController.requestCode. The isClosing flag is
 * shared by Close and inputCode, so once closing starts, no further code is sent.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 花呗分期扫码弹窗：选好期数后等待顾客的支付宝付款码。扫入（或录入）的码经
    /// MainController.requestCode 关闭本弹窗后按所选期数收款。
    /// </summary>
    public partial class ScanCodeHuabeiDialog : BaseDialog
    {
        /// <summary>
        /// This and the next two fields are set only by showAmount and are read back through the
        /// accessors.
        /// </summary>
        private bool isPreAuth;

        private bool isQuickCheckout;

        /// <summary>
        /// A value of 0 or less shows the plain title with no per-period estimate.
        /// </summary>
        private int hbFqNum;

        /// <summary>
        /// Becomes true on the first Close call. After that, a second Enter pressed while the
        /// deferred close is pending cannot send the code again.
        /// </summary>
        private bool isClosing;

        public ScanCodeHuabeiDialog()
        {
            InitializeComponent();

            InitUI();
        }

        protected override void InitUI()
        {
            lbAmountTitle.Font = MxFont.Default.font_12px;
            lbAmountTitle.ForeColor = MxColor.Default.text_2;
            lbAmount.Font = MxFont.Default.font_20px_common;
            lbAmount.ForeColor = MxColor.Default.text_red;
            lbPeriods.Font = MxFont.Default.font_12px;
            lbPeriods.ForeColor = MxColor.Default.them_main;
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            etCode.Font = MxFont.Default.font_14px;

            base.InitUI();
        }

        /// <summary>
        /// Blocks until the dialog closes.
        /// </summary>
        public void showAmount(string amount, bool isPreAuth, bool isQuickCheckout, int periods)
        {
            this.isPreAuth = isPreAuth;
            this.isQuickCheckout = isQuickCheckout;
            this.hbFqNum = periods;

            // Per-period example: amount "100" with 3 periods gives 100 / 3 = 33.333…, rounded to
            // 33.33, so the label shows 每期约￥33.33. AwayFromZero rounds a half cent up, so 0.005
            // becomes 0.01. The periods > 0 test also keeps decimal.Divide from dividing by zero.
            decimal money = DecimalUtil.getDecimal(amount);
            lbAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(money));
            lbPeriods.Text = periods > 0
                ? string.Format("花呗分{0}期，每期约￥{1}(含手续费)", periods, DecimalUtil.decimal2String(Math.Round(decimal.Divide(money, periods), 2, MidpointRounding.AwayFromZero)))
                : "花呗分期";
            // Puts focus in etCode so that scanner input lands there. A new handler is added on
            // every call to showAmount.
            Shown += delegate
            {
                etCode.Focus();
            };
            this.Show();
        }

        public bool IsPreAuth()
        {
            return isPreAuth;
        }

        public bool IsQuickCheckout()
        {
            return isQuickCheckout;
        }

        public int HbFqNum()
        {
            return hbFqNum;
        }

        /// <summary>
        /// Closes once, after the current message, so that the FormClosed handler that
        /// MainController.requestCode adds right after Close still runs (Mono raises FormClosed
        /// of a modal dialog inside Close).
        /// </summary>
        public new void Close()
        {
            if (isClosing)
            {
                return;
            }
            isClosing = true;
            // BeginInvoke needs a live window handle. Without one, the dialog closes at once.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(() => base.Close()));
            }
            else
            {
                base.Close();
            }
        }

        private void inputCode()
        {
            if (isClosing)
            {
                return;
            }
            // Trimmed so that surrounding whitespace does not fail the empty check or the pay-code
            // check.
            string code = etCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                DialogManage.getInstance().showToast("请扫描顾客支付宝付款码");
                return;
            }
            // A rejected code only shows a toast and leaves the dialog open for another scan.
            if (!PayTypeUtil.IsPayCode(code))
            {
                DialogManage.getInstance().showToast("请扫正确的付款码");
                return;
            }
            MainController.requestCode(Device.scanner.Code_Type.STRING_CODE, code);
        }

        protected override void PressEvent(Keys keycode)
        {
            // The base class handles the key first. Only Return submits the code.
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                inputCode();
            }
        }
    }
}
