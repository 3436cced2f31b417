/*
 * Shows a message with one button and runs an optional callback only after the dialog has closed
 * through that button or Enter. show stores the callback in action; the button copies it into
 * closedAction and closes, and the FormClosed handler runs it and clears it. Closing any other way
 * leaves closedAction null, so nothing runs.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 提示弹窗：一段提示和一个按钮，按钮（或 Enter）关闭后执行 action；Esc 只关闭
    /// </summary>
    public partial class TipsDialog : BaseDialog
    {
        private Action action;

        /// <summary>
        /// Set by the button; run once the dialog has closed.
        /// </summary>
        private Action closedAction;

        public TipsDialog()
        {
            InitializeComponent();

            InitUI();

            FormClosed += delegate
            {
                // The callback is cleared before it is invoked, so a later close that does not
                // come from the button cannot run the same callback again.
                Action a = closedAction;
                closedAction = null;
                a?.Invoke();
            };
        }

        protected override void InitUI()
        {
            lbMsg.Font = MxFont.Default.font_12px;
            lbMsg.ForeColor = MxColor.Default.text_1;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        public void show(string msg, string btnText, Action action = null)
        {
            this.action = action;
            lbMsg.Text = msg;
            btnSure.Text = btnText;
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // This is the only place closedAction is filled, which ties the callback to the button
            // path.
            closedAction = action;
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnSure_Click(null, null);
            }
        }
    }
}
