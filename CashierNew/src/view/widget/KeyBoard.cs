/*
 * Keypad whose keys edit the target EditText's inner MxTextBox directly rather than sending real
 * key events. Digit and point keys run each character through the field's own KeyPress filter
 * before inserting it at the caret, and backspace removes the selection or one character. input,
 * backspace and createKey are static so NumberKeyBoard can build the same keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// The checkout page's on-screen keypad: digits, point, backspace and clear type into
    /// TargetEditext; btnCheckout (收款) and btnOther (its label and style set by
    /// changeOtherButton) call the actions given to setClickListener. Its buttons never take the
    /// focus, so the field being typed into keeps it.
    /// </summary>
    public class KeyBoard : UserControl
    {
        public MxButton btnCheckout;
        public MxButton btnOther;
        private MxButton btnBack;
        private MxButton btnClear;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Both stay null until setClickListener is called, and the click handlers skip a null
        /// action, so the checkout and other buttons do nothing until then.
        /// </summary>
        private Action checkoutListener;
        private Action otherListener;

        public KeyBoard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The field the keys type into; null makes them do nothing.
        /// </summary>
        public EditText TargetEditext { get; set; }

        public MxButton OtherButton
        {
            get { return this.btnOther; }
        }

        public void setClickListener(Action checkout, Action other)
        {
            this.checkoutListener = checkout;
            this.otherListener = other;
        }

        /// <summary>
        /// initStyle sets the corner radius for the type, for example 32 for raduis32_fill, so
        /// Radius is set to 4 afterwards to keep the square keypad shape; initStyle does not touch
        /// the font, so the key keeps its 12px font.
        /// </summary>
        public void changeOtherButton(ButtonType type, string text)
        {
            this.btnOther.initStyle(type);
            this.btnOther.Radius = 4;
            this.btnOther.Text = text;
        }

        public void clearText()
        {
            if (this.TargetEditext != null)
            {
                this.TargetEditext.clear();
            }
        }

        /// <summary>
        /// Types s into et as keystrokes would: each character goes through the field's own
        /// key filter first and replaces the selection.
        /// </summary>
        internal static void input(EditText et, string s)
        {
            if (et == null)
            {
                return;
            }
            MxTextBox tb = et.TextBox;
            foreach (char c in s)
            {
                // A fresh KeyPressEventArgs per character lets the field's handler veto that
                // character by setting Handled.
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                et.TextBox_KeyPress(tb, e);
                // A rejected character ends the whole string, so for "00" a refused first '0'
                // means the second is never tried.
                if (e.Handled)
                {
                    return;
                }
                // Counts the length after the selection is replaced: with MaxLength 8, eight
                // characters and two selected, 8 - 2 = 6 is under 8, so the character goes in.
                if (tb.TextLength - tb.SelectionLength >= tb.MaxLength)
                {
                    return;
                }
                int start = tb.SelectionStart;
                // Remove followed by Insert at the same start replaces the selected text with the
                // typed character.
                string text = tb.Text.Remove(start, tb.SelectionLength).Insert(start, c.ToString());
                tb.Text = text;
                // The caret moves to just after the new character, clamped to the text length so
                // it stays a valid position.
                tb.SelectionStart = Math.Min(start + 1, tb.TextLength);
                tb.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Deletes the selection, or the character before the caret.
        /// </summary>
        internal static void backspace(EditText et)
        {
            if (et == null)
            {
                return;
            }
            MxTextBox tb = et.TextBox;
            int start = tb.SelectionStart;
            int length = tb.SelectionLength;
            // With nothing selected the character before the caret is removed: for "12.5" with the
            // caret at 4, start becomes 3 and length 1, which leaves "12." with the caret at 3; at
            // position 0 there is nothing to delete.
            if (length == 0)
            {
                if (start == 0)
                {
                    return;
                }
                start--;
                length = 1;
            }
            tb.Text = tb.Text.Remove(start, length);
            tb.SelectionStart = Math.Min(start, tb.TextLength);
        }

        /// <summary>
        /// A keypad key: grey line style, large font, never focused.
        /// </summary>
        internal static MxButton createKey(string text)
        {
            MxButton btn = new MxButton();
            btn.initStyle(ButtonType.raduis4_line_gray);
            btn.Text = text;
            btn.Font = MxFont.Default.font_16px;
            btn.Dock = DockStyle.Fill;
            btn.Margin = new Padding(4);
            // Selectable false and TabStop false stop a click from moving the focus off the field
            // being typed into.
            btn.Selectable = false;
            btn.TabStop = false;
            return btn;
        }

        /// <summary>
        /// The twelve character keys fill columns 0 to 2 row by row (column i % 3, row i / 3), so
        /// "." at index 9 lands at column 0, row 3. Column 3 holds back, clear, other and checkout
        /// from top to bottom. Each handler captures its own copy of value, so every key types its
        /// own text.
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
                MxButton key = createKey(keys[i]);
                string value = keys[i];
                key.Click += (object sender, EventArgs e) => input(this.TargetEditext, value);
                this.tableLayoutPanel1.Controls.Add(key, i % 3, i / 3);
            }
            this.btnBack = createKey("退格");
            this.btnBack.Font = MxFont.Default.font_12px;
            this.btnBack.Click += (object sender, EventArgs e) => backspace(this.TargetEditext);
            this.btnClear = createKey("清空");
            this.btnClear.Font = MxFont.Default.font_12px;
            this.btnClear.Click += (object sender, EventArgs e) => this.clearText();
            this.btnOther = createKey("备注");
            this.btnOther.Font = MxFont.Default.font_12px;
            this.btnOther.Click += (object sender, EventArgs e) =>
            {
                if (this.otherListener != null)
                {
                    this.otherListener();
                }
            };
            this.btnCheckout = createKey("收款");
            this.btnCheckout.initStyle(ButtonType.raduis32_fill);
            this.btnCheckout.Radius = 4;
            this.btnCheckout.Font = MxFont.Default.font_16px;
            this.btnCheckout.Click += (object sender, EventArgs e) =>
            {
                if (this.checkoutListener != null)
                {
                    this.checkoutListener();
                }
            };
            this.tableLayoutPanel1.Controls.Add(this.btnBack, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOther, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCheckout, 3, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Size = new Size(423, 344);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
