/*
 * Confirm-style keypad that reuses KeyBoard's static createKey, input and backspace, so its keys
 * edit TargetEditext in the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Keypad of the amount and point dialogs: digits, point, backspace and clear type into
    /// TargetEditext, and 确定 calls the action given to setClickListener. Its buttons never take
    /// the focus.
    /// </summary>
    public class NumberKeyBoard : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private MxButton btnConfirm;
        /// <summary>
        /// Stays null until setClickListener is called, and the handler skips it then.
        /// </summary>
        private Action confirmListener;

        public NumberKeyBoard()
        {
            this.InitializeComponent();
        }

        public EditText TargetEditext { get; set; }

        public void setClickListener(Action confirm)
        {
            this.confirmListener = confirm;
        }

        public void clearText()
        {
            if (this.TargetEditext != null)
            {
                this.TargetEditext.clear();
            }
        }

        /// <summary>
        /// The digit keys follow KeyBoard's three-column order. Column 3 holds back, clear and a
        /// confirm button spanning the last two rows, and there is no "other" button.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", ".", "0", "00" };
            for (int i = 0; i < keys.Length; i++)
            {
                MxButton key = KeyBoard.createKey(keys[i]);
                string value = keys[i];
                key.Click += (object sender, EventArgs e) => KeyBoard.input(this.TargetEditext, value);
                this.tableLayoutPanel1.Controls.Add(key, i % 3, i / 3);
            }
            MxButton btnBack = KeyBoard.createKey("退格");
            btnBack.Font = MxFont.Default.font_12px;
            btnBack.Click += (object sender, EventArgs e) => KeyBoard.backspace(this.TargetEditext);
            MxButton btnClear = KeyBoard.createKey("清空");
            btnClear.Font = MxFont.Default.font_12px;
            btnClear.Click += (object sender, EventArgs e) => this.clearText();
            this.btnConfirm = KeyBoard.createKey("确定");
            this.btnConfirm.initStyle(ButtonType.raduis32_fill);
            this.btnConfirm.Radius = 4;
            this.btnConfirm.Click += (object sender, EventArgs e) =>
            {
                if (this.confirmListener != null)
                {
                    this.confirmListener();
                }
            };
            this.tableLayoutPanel1.Controls.Add(btnBack, 3, 0);
            this.tableLayoutPanel1.Controls.Add(btnClear, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 3, 2);
            this.tableLayoutPanel1.SetRowSpan(this.btnConfirm, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Size = new Size(396, 330);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
