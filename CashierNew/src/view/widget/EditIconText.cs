/*
 * A bordered text input that pairs a borderless MxTextBox with a fixed icon on its right, laid out
 * in a two-column table. The chosen input mode sets the maximum length and drives two filters.
 * KeyPress drops disallowed characters before they reach the box. TextChanged then checks the
 * resulting text and clears it with an error toast when it fails. Focus changes on the inner box
 * invalidate the control, so OnPaint redraws the rounded border in either the focus colour or the
 * plain line colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    public class EditIconText : UserControl
    {
        /// <summary>
        /// Current mode, read by both input filters. It only changes through the InputType setter,
        /// which keeps MaxLength and the regex in step with it.
        /// </summary>
        private InputTypeEnum inputType;
        /// <summary>
        /// Digits-only pattern, created only when the mode is set to Number; the Number branch of
        /// TextChanged depends on it.
        /// </summary>
        private Regex regex;
        /// <summary>
        /// Read by OnPaint; when false, no border is drawn at all.
        /// </summary>
        private bool isDrawBorder = true;

        public EditIconText()
        {
            this.InitializeComponent();
            this.textBox.AcceptsReturn = false;
            this.textBox.AcceptsReturn = false;
            this.textBox.GotFocus += this.textBox_focus;
            this.textBox.LostFocus += this.textBox_lostFocus;
            this.textBox.TextChanged += TextBox_TextChanged;
            this.textBox.KeyPress += TextBox_KeyPress;
        }

        public Boolean IsDrawBorder
        {
            set { this.isDrawBorder = value; }
            get { return this.isDrawBorder; }
        }

        public MxTextBox TextBox
        {
            get { return this.textBox; }
        }

        /// <summary>
        /// A delegate property rather than an event, so assigning it replaces any earlier handler.
        /// textBox_focus invokes it with this control as sender, not the inner box.
        /// </summary>
        public EventHandler GotFocus { get; set; }

        public String Text
        {
            set { this.textBox.Text = value; }
            get { return this.textBox.Text; }
        }

        public String HintText
        {
            set { this.textBox.HintText = value; }
            get { return this.textBox.HintText; }
        }

        /// <summary>
        /// Passes straight through to the inner box. The InputType setter overwrites it, so a
        /// custom limit has to be set after the mode.
        /// </summary>
        public int MaxLength
        {
            set
            {
                this.textBox.MaxLength = value;
            }
            get { return this.textBox.MaxLength; }
        }

        /// <summary>
        /// A new font changes the inner box's height, so the padding is recomputed at once to keep
        /// the box vertically centred.
        /// </summary>
        public new Font Font
        {
            set
            {
                this.textBox.Font = value;
                this.centerToVertical();
            }
            get { return this.textBox.Font; }
        }

        /// <summary>
        /// Each mode fixes a length limit: 80 for Normal, 9 for Decimal and 30 for Number. Number
        /// also builds the digits regex.
        /// </summary>
        public InputTypeEnum InputType
        {
            set
            {
                this.inputType = value;
                switch (this.inputType)
                {
                    case InputTypeEnum.Normal:
                        this.MaxLength = 80;
                        break;
                    case InputTypeEnum.Decimal:
                        this.MaxLength = 9;
                        break;
                    case InputTypeEnum.Number:
                        this.MaxLength = 30;
                        this.regex = new Regex("^[0-9]*$");
                        break;
                }
            }
            get { return this.inputType; }
        }

        public void requestFocus()
        {
            this.textBox.Focus();
        }

        /// <summary>
        /// Filters each keystroke against the text as it stands before the key is applied; setting
        /// Handled discards the character. In Decimal mode only digits, one point and the key
        /// matched by the 524296 hash pass. Once two digits follow the point, further digits are
        /// refused while the caret is at the end. Example: with "3.45" and the caret at the end,
        /// pressing 6 is dropped, because ".45" has length 3, which is more than 2. Number mode
        /// passes only 0 to 9 and that same key; Normal lets everything through.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strValue = this.textBox.Text;
            switch (this.InputType)
            {
                case InputTypeEnum.Decimal:
                    switch (e.KeyChar)
                    {
                        case '0':
                            // Blocks a second leading zero, so "0" cannot become "00".
                            if (strValue.Equals("0"))
                            {
                                e.Handled = true;
                                break;
                            }
                            if (strValue.Contains(".") && (strValue.Substring(strValue.IndexOf(".")).Length > 2) &&
                                (this.textBox.SelectionStart == strValue.Length))
                            {
                                e.Handled = true;
                                break;
                            }
                            break;
                        case '.':
                            // Only one decimal point is allowed.
                            if (strValue.Contains("."))
                            {
                                e.Handled = true;
                                break;
                            }
                            break;
                        case '1':

                        case '2':

                        case '3':

                        case '4':

                        case '5':

                        case '6':

                        case '7':

                        case '8':

                        case '9':
                            // With the caret before the point, digits can still be inserted into
                            // the integer part.
                            if (strValue.Contains(".") && (strValue.Substring(strValue.IndexOf(".")).Length > 2) &&
                                (this.textBox.SelectionStart == strValue.Length))
                            {
                                e.Handled = true;
                                break;
                            }
                            break;

                        default:
                            // Any other character, letters and signs included, is swallowed,
                            // except the key whose char hash equals 524296.
                            if (e.KeyChar.GetHashCode() != 524296) //退格键
                            {
                                e.Handled = true;
                            }
                            break;
                    }
                    break;
                case InputTypeEnum.Number:
                    switch (e.KeyChar)
                    {
                        case '0':

                        case '1':

                        case '2':

                        case '3':

                        case '4':

                        case '5':

                        case '6':

                        case '7':

                        case '8':

                        case '9':
                            break;
                        default:
                            if (e.KeyChar.GetHashCode() != 524296) //退格键
                            {
                                e.Handled = true;
                            }
                            break;
                    }
                    break;
                case InputTypeEnum.Normal:

                    break;
            }
        }
        /// <summary>
        /// Checks text that KeyPress does not see, such as pasted or assigned values. Assigning
        /// Text inside this handler raises it again. Empty text returns at once, which ends the
        /// nested call caused by clearing the box.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.textBox.Text))
                return;
            switch (this.inputType)
            {
                case InputTypeEnum.Decimal:
                    try
                    {
                        // The parsed value is discarded; the call only tests validity, and any
                        // exception sends control to the catch block.
                        decimal.Parse(this.textBox.Text);
                    }
                    catch
                    {
                        // A lone point is turned into "0." with the caret after it instead of
                        // being rejected, so typing the point first still works.
                        if (this.textBox.Text.Equals("."))
                        {
                            this.textBox.Text = "0.";
                            this.textBox.SelectionStart = 2;
                        }
                        else
                        {
                            application.app.manage.DialogManage.getInstance().showToast("输入有误，请重新输入",2);
                            this.textBox.Text = "";
                        }
                    }
                    break;
                case InputTypeEnum.Number:
                    // Any non-digit anywhere in the text, for example a pasted "12a", clears the
                    // box after the toast.
                    if (!this.regex.IsMatch(this.textBox.Text))
                    {
                        application.app.manage.DialogManage.getInstance().showToast("输入有误，请重新输入",2);
                        this.textBox.Text = "";
                    }
                    break;
                case InputTypeEnum.Normal:

                    break;
            }
        }

        /// <summary>
        /// Invalidating makes OnPaint redraw the border in the focus colour; the forwarded GotFocus
        /// callback runs afterwards.
        /// </summary>
        private void textBox_focus(object sender, EventArgs e)
        {
            this.Invalidate();
            if (this.GotFocus != null)
                this.GotFocus(this, e);
        }

        /// <summary>
        /// Repaints so the border drops back to the plain line colour.
        /// </summary>
        private void textBox_lostFocus(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Splits the spare height evenly above and below the inner box, with 15 px sides. For a 40
        /// px control holding a 26 px box, the top and bottom padding are 7 each. An odd difference
        /// loses one pixel to integer division.
        /// </summary>
        public void centerToVertical()
        {
            this.Padding = new Padding(15, (this.Height - this.textBox.Height) / 2, 15, (this.Height - this.textBox.Height) / 2);
        }
        /// <summary>
        /// Uses a fixed 2 px vertical padding and centres the font inside the inner box through its
        /// margins instead. Example: a 32 px box with a font height of 18.6 leaves 13.4, which
        /// truncates to 13, halves to 6 and drops by 1, giving 5 px above and below.
        /// </summary>
        public void centerToVertical(int left, int right)
        {
            this.Padding = new Padding(left, 2, right, 2);
            this.textBox.Margin = new Padding(0, (int)(this.textBox.Height - this.textBox.Font.GetHeight()) / 2 - 1, 0, (int)(this.textBox.Height - this.textBox.Font.GetHeight()) / 2 - 1);
        }

        /// <summary>
        /// Switches to top-left placement with 10 px padding on every side and tells the inner box
        /// to stop centring itself.
        /// </summary>
        public void leftToTop()
        {
            this.Padding = new Padding(10);
            this.textBox.IsCenterToVertical = false;
        }

        public void Multiline()
        {
            this.textBox.Multiline = true;
        }

        /// <summary>
        /// The width and height arguments are used as right and bottom coordinates, which only
        /// equals a real size because callers pass 0 for x and y. radius is the side of each arc's
        /// bounding square, so each corner is a quarter-circle of that diameter. The four arcs are
        /// traced clockwise from the top-left and joined into one closed figure.
        /// </summary>
        private GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// The border is drawn after the base paint so it sits on top. The path is inset one pixel
        /// at the right and bottom so the 1 px stroke stays inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.isDrawBorder)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                //SmoothingMode抗锯齿
                Pen p = new Pen(this.textBox.Focused ? MxColor.Default.them_main : MxColor.Default.line_1px);
                e.Graphics.DrawPath(p, DrawRoundRect(0, 0, this.Width - 1, this.Height - 1, 4));
            }
        }


        #region 自动生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnIcon = new System.Windows.Forms.PictureBox();
            this.textBox = new CashierNew.application.view.widget.MxTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnIcon, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 32);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnIcon
            // 
            this.btnIcon.BackgroundImage = global::CashierNew.Properties.Resources.scan_gray_icon;
            this.btnIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIcon.Location = new System.Drawing.Point(126, 0);
            this.btnIcon.Margin = new System.Windows.Forms.Padding(0);
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Size = new System.Drawing.Size(24, 32);
            this.btnIcon.TabIndex = 1;
            this.btnIcon.TabStop = false;
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.HintText = null;
            this.textBox.IsCenterToVertical = true;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Margin = new System.Windows.Forms.Padding(0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(126, 32);
            this.textBox.TabIndex = 0;
            // 
            // EditIconText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EditIconText";
            this.Size = new System.Drawing.Size(150, 32);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The text box fills the 100% column, and the icon takes the auto-sized second column,
        /// whose width is set by the icon's 24 px.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MxTextBox textBox;
        /// <summary>
        /// Shows a resource image centred as its background; TabStop is off, so tabbing never lands
        /// on it.
        /// </summary>
        private System.Windows.Forms.PictureBox btnIcon;
        #endregion
        #endregion

        /// <summary>
        /// Modes read by the InputType setter and by both input filters.
        /// </summary>
        public enum InputTypeEnum
        {
            Normal,
            Decimal,
            Number
        }
    }
}
