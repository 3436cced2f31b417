/*
 * Count field that lays out a minus button, a borderless MxTextBox and a plus button in three
 * table columns. The control draws its own rounded border and repaints it when the text box gains
 * or loses focus, so the border colour shows which field is active. The buttons rewrite the text,
 * and every text change, whether typed, stepped or set through Text, is forwarded to
 * TextChangeListener. InputType filters the characters that can be typed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A count field between a minus and a plus button. The buttons step the number in the text
    /// by one (never below 0) and can take the focus; the text box can also be typed into.
    /// </summary>
    public class NumberEdit : UserControl
    {
        public delegate void TextChangeDelegate(string s);

        private TableLayoutPanel tableLayoutPanel1;
        private Button btnMinus;
        private Button btnPlus;
        private MxTextBox textBox;
        private InputTypeEnum inputType;
        /// <summary>
        /// The border is drawn unless IsDrawBorder is turned off.
        /// </summary>
        private bool isDrawBorder = true;

        public NumberEdit()
        {
            this.InitializeComponent();
            // Invalidate repaints the border in the theme colour, optional SelectAll lets the next
            // keystroke replace the whole value, and then the GotFocus property is called.
            this.textBox.GotFocus += (object sender, EventArgs e) =>
            {
                this.Invalidate();
                if (this.IsFocusSelect)
                {
                    this.textBox.SelectAll();
                }
                if (this.GotFocus != null)
                {
                    this.GotFocus(this, e);
                }
            };
            // Repaints so the border returns to the line colour.
            this.textBox.LostFocus += (object sender, EventArgs e) => this.Invalidate();
            // Fires for every change to the text, including step and the Text setter, not only for
            // typing.
            this.textBox.TextChanged += (object sender, EventArgs e) =>
            {
                if (this.TextChangeListener != null)
                {
                    this.TextChangeListener(this.textBox.Text);
                }
            };
            this.textBox.KeyPress += this.textBox_KeyPress;
            this.btnMinus.Click += (object sender, EventArgs e) => this.step(-1);
            this.btnPlus.Click += (object sender, EventArgs e) => this.step(1);
        }

        public MxTextBox TextBox
        {
            get { return this.textBox; }
        }

        public Button BtnPlus
        {
            get { return this.btnPlus; }
        }

        public Button BtnMinus
        {
            get { return this.btnMinus; }
        }

        public object Data { get; set; }

        public bool IsFocusSelect { get; set; }

        /// <summary>
        /// Raised from the text box's focus handler with this control as sender; a property, so
        /// assigning it replaces the earlier handler.
        /// </summary>
        public new EventHandler GotFocus { get; set; }

        public TextChangeDelegate TextChangeListener { get; set; }

        public bool IsDrawBorder
        {
            get { return this.isDrawBorder; }
            set { this.isDrawBorder = value; this.Invalidate(); }
        }

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        /// <summary>
        /// Declared with new, so the font goes to the text box and both buttons only when it is set
        /// through a NumberEdit reference; setting it through Control sets only the base font.
        /// </summary>
        public new Font Font
        {
            get { return this.textBox.Font; }
            set
            {
                this.textBox.Font = value;
                this.btnMinus.Font = value;
                this.btnPlus.Font = value;
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return this.textBox.TextAlign; }
            set { this.textBox.TextAlign = value; }
        }

        public int MaxLength
        {
            get { return this.textBox.MaxLength; }
            set { this.textBox.MaxLength = value; }
        }

        /// <summary>
        /// Defaults to Normal, the first enum value, which lets any character be typed.
        /// </summary>
        public InputTypeEnum InputType
        {
            get { return this.inputType; }
            set { this.inputType = value; }
        }

        /// <summary>
        /// Only the left and right padding are chosen; the top and bottom padding stay 1 for the
        /// border.
        /// </summary>
        public void centerToVertical(int left, int right)
        {
            this.Padding = new Padding(left, 1, right, 1);
        }

        /// <summary>
        /// Text that does not parse as an int counts as 0: "abc" with plus gives "1", and "2.5"
        /// also starts from 0. Math.Max keeps the value at 0 or above, so minus on "0" stays "0".
        /// </summary>
        private void step(int delta)
        {
            int count = 0;
            int.TryParse(this.textBox.Text, out count);
            count = Math.Max(0, count + delta);
            this.textBox.Text = count.ToString();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Normal accepts everything, and control characters such as backspace, plus anything
            // char.IsDigit accepts, pass in every mode.
            if (this.inputType == InputTypeEnum.Normal || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            // In Decimal mode a point is allowed only if the text has none yet. The check looks at
            // the whole text, so a point is refused even when the existing one is selected. Number
            // mode rejects everything else.
            if (this.inputType == InputTypeEnum.Decimal && e.KeyChar == '.' && !this.textBox.Text.Contains("."))
            {
                return;
            }
            e.Handled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.isDrawBorder)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen p = new Pen(this.textBox.Focused ? MxColor.Default.them_main : MxColor.Default.line_1px))
            using (GraphicsPath path = new GraphicsPath())
            {
                // Width - 1 and Height - 1 keep the right and bottom edges of the pen inside the
                // client area. Each corner is an arc in a 4px box, one quarter turn per corner,
                // starting top-left and going clockwise.
                int w = this.Width - 1;
                int h = this.Height - 1;
                path.AddArc(0, 0, 4, 4, 180, 90);
                path.AddArc(w - 4, 0, 4, 4, 270, 90);
                path.AddArc(w - 4, h - 4, 4, 4, 0, 90);
                path.AddArc(0, h - 4, 4, 4, 90, 90);
                path.CloseAllFigures();
                e.Graphics.DrawPath(p, path);
            }
        }

        /// <summary>
        /// Flat and transparent with no border. Unlike the keypad keys these are ordinary Buttons,
        /// so clicking them can move the focus off the text box.
        /// </summary>
        private Button createButton(string text)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Dock = DockStyle.Fill;
            btn.Margin = new Padding(0);
            btn.Padding = new Padding(0);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.BackColor = Color.Transparent;
            btn.ForeColor = MxColor.Default.them_main;
            btn.Cursor = Cursors.Hand;
            btn.UseVisualStyleBackColor = false;
            return btn;
        }

        /// <summary>
        /// The two buttons take fixed 20px columns and the text box fills the middle. It is
        /// anchored left and right only, so it keeps its own height and sits vertically centred in
        /// its cell. The 1px control padding leaves room for the painted border, and the text
        /// starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnMinus = this.createButton("-");
            this.btnPlus = this.createButton("+");
            this.textBox = new MxTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnMinus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPlus, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Margin = new Padding(0);
            this.textBox.Text = "0";
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Padding = new Padding(1);
            this.Size = new Size(70, 26);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls textBox_KeyPress: Normal accepts any character, Decimal allows digits and one
        /// point, and Number allows digits only.
        /// </summary>
        public enum InputTypeEnum
        {
            Normal,
            Decimal,
            Number
        }
    }
}
