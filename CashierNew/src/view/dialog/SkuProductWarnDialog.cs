/*
 * Asks what to do with the chosen single-item coupon products when the small cashier window
 * closes, offering a button or the keys Enter, A and N. A choice is stored in choice and the
 * dialog is closed. The FormClosed handler then hands the choice to skuWarnDelegate subscribers.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 关闭收银小窗时，已选微信单品券商品的处理：清空、总是清空、不清空
    /// </summary>
    public partial class SkuProductWarnDialog : BaseDialog
    {
        public enum SkuType
        {
            CLEAR,//清空
            ALWAYS_CLEAR,//总是清空
            NOT_CLEAR//不清空
        }

        public delegate void SkuWarnDelegate(SkuType type);

        /// <summary>
        /// Raised once with the choice, after the dialog has closed. Closing with Esc raises
        /// nothing, so the window stays open.
        /// </summary>
        public event SkuWarnDelegate skuWarnDelegate;

        /// <summary>
        /// Null until a button or key makes a choice, so a close by any other route leaves it empty
        /// and nothing is raised.
        /// </summary>
        private SkuType? choice;

        public SkuProductWarnDialog()
        {
            InitializeComponent();

            InitUI();

            FormClosed += delegate
            {
                if (choice.HasValue)
                {
                    SkuType type = choice.Value;
                    // Cleared before the event is raised, so a later close of the same instance
                    // cannot raise it a second time.
                    choice = null;
                    skuWarnDelegate?.Invoke(type);
                }
            };
        }

        protected override void InitUI()
        {
            // btnClear is styled as the filled button, the other two as outlined.
            lbMsg.Font = MxFont.Default.font_12px;
            lbMsg.ForeColor = MxColor.Default.text_1;
            btnClear.initStyle(ButtonType.raduis32_fill);
            btnAlwaysClear.initStyle(ButtonType.raduis32_line_them);
            btnNotClear.initStyle(ButtonType.raduis32_line_them);

            base.InitUI();
        }

        private void choose(SkuType type)
        {
            choice = type;
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            choose(SkuType.CLEAR);
        }

        private void btnAlwaysClear_Click(object sender, EventArgs e)
        {
            choose(SkuType.ALWAYS_CLEAR);
        }

        private void btnNotClear_Click(object sender, EventArgs e)
        {
            choose(SkuType.NOT_CLEAR);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                // Enter maps to CLEAR, matching the "清空(Enter)" button; other keys get only
                // base.PressEvent.
                case Keys.Return:
                    choose(SkuType.CLEAR);
                    break;
                case Keys.A:
                    choose(SkuType.ALWAYS_CLEAR);
                    break;
                case Keys.N:
                    choose(SkuType.NOT_CLEAR);
                    break;
            }
        }
    }
}
