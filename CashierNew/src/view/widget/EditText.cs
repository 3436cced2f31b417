/*
 * A single-line bordered text input built on MxTextBox, with the same three input modes as the
 * icon variant plus caret handling, change callbacks and optional spoken key feedback. Each
 * keystroke first reaches ProcessCmdKey, which may play a sound for numpad keys. KeyPress then
 * raises the textChanged callback and drops characters the mode forbids. TextChanged notifies
 * TextChangeListener, validates the new text, trims Decimal input to two decimals and caps it at
 * 1000000. Sounds play only when isNeedReport finds both this control's IsReport flag and the
 * global checkout keyboard-sound setting switched on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CashierNew.Properties;
using DeviceLib.soundPlayer;

namespace CashierNew.application.view.widget
{
    public class EditText : UserControl
    {
        private InputTypeEnum inputType;
        private Regex regex;
        /// <summary>
        /// When true, focusing the control selects the whole text instead of placing the caret at
        /// the end.
        /// </summary>
        private bool isFocusSelect = false;
        private bool isReport = false;//是否需要报数功能
        /// <summary>
        /// Arbitrary caller value, handed back as the first argument of the textChanged callback.
        /// </summary>
        private object data;
        /// <summary>
        /// Raised at the start of every KeyPress, before filtering. It therefore fires even for
        /// keys that end up rejected, and it sees the text before the key is applied.
        /// </summary>
        public EditText.TextChanged textChanged;

        public delegate void TextChangeDelegate(string s);

        /// <summary>
        /// Called from TextChanged with the raw text before any validation. It also receives "" and
        /// every intermediate value the handler writes back.
        /// </summary>
        public TextChangeDelegate TextChangeListener { get; set; }
        public EditText()
        {
            this.InitializeComponent();
            this.textBox.Multiline = false;
            this.textBox.AcceptsReturn = false;
            this.textBox.GotFocus += this.textBox_focus;
            this.textBox.LostFocus += this.textBox_lostFocus;
            this.textBox.TextChanged += TextBox_TextChanged;
            this.textBox.KeyPress += TextBox_KeyPress;
        }
        public new HorizontalAlignment TextAlign
        {
            get
            {
                return textBox.TextAlign;
            }
            set
            {
                textBox.TextAlign = value;
            }
        }

        private Boolean isDrawBorder=true;
        public Boolean IsDrawBorder {
            set { this.isDrawBorder = value; }
            get { return this.isDrawBorder; }
        }
        public Boolean IsFocusSelect
        {
            set { isFocusSelect = value; }
            get { return isFocusSelect; }
        }

        public MxTextBox TextBox
        {
            get { return this.textBox; }
        }

        public EventHandler GotFocus { get; set; }

        public new String Text
        {
            set { this.textBox.Text = value; }
            // Every "/" is removed from the returned text, so reading Text can differ from what
            // was assigned or shown.
            get { return this.textBox.Text.Replace("/",""); }
        }

        public String HintText
        {
            set { this.textBox.HintText = value; }
            get { return this.textBox.HintText; }
        }

        public int MaxLength
        {
            set
            {
                this.textBox.MaxLength = value;
            }
            get { return this.textBox.MaxLength; }
        }

        public new Font Font
        {
            set {
                this.textBox.Font = value;
                // Reuses the side padding last given to centerToVertical, which is 1 px each until
                // that method first runs, so a font change keeps the text vertically centred.
                this.centerToVertical(paddingLeft, paddingRight);
            }
            get { return this.textBox.Font; }
        }

        /// <summary>
        /// Same length limits as the icon variant: 80, 9 or 30 characters. Only Number builds the
        /// digits-only regex that TextChanged needs.
        /// </summary>
        public InputTypeEnum InputType
        {
            set {
                inputType = value;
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
            get { return inputType; }
        }

        public object Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value;
            }
        }

        public bool IsReport
        {
            get
            {
                return isReport;
            }

            set
            {
                isReport = value;
            }
        }

        /// <summary>
        /// The explicit selectToEnd(true) repeats what the focus handler does, so the selection is
        /// still applied when the box already had focus and no focus event fires.
        /// </summary>
        public void requestFocus() {
            textBox.Focus();
            this.selectToEnd(true);
        }

        /// <summary>
        /// With isFocus true and IsFocusSelect on, selects everything; in every other case it
        /// collapses the selection to a caret after the last character.
        /// </summary>
        public void selectToEnd(bool isFocus=false)
        {
            if (isFocusSelect&&isFocus)
            {
                this.textBox.Select(0, this.textBox.TextLength);
                return;
            }
            this.textBox.Select(this.textBox.TextLength, 0);   //光标点
        }

        /// <summary>
        /// Decimal rules: one point only, no "00", and no further digits at the end once two follow
        /// the point. For example, "12.50" with the caret at the end refuses 3, because ".50" has
        /// length 3, which is more than 2. Number accepts only 0 to 9. In both modes every other
        /// character is dropped except the key whose char hash equals 524296.
        /// </summary>
        public void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (textChanged != null) {
                textChanged(data,this);
            }
            string strValue = this.textBox.Text;
            switch (this.InputType)
            {
                case InputTypeEnum.Decimal:
                    switch (e.KeyChar)
                    {
                        case '0':
                            // Keeps a lone zero from turning into "00".
                            if (strValue.Equals("0"))
                            {
                                e.Handled = true;
                                break;
                            }
                            if (strValue.Contains(".") && (strValue.Substring(strValue.IndexOf(".")).Length > 2) && (this.textBox.SelectionStart == strValue.Length))
                            {
                                e.Handled = true;
                                break;
                            }
                            break;
                        case '.':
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
                            // Digits before the point stay allowed however many decimals already
                            // exist.
                            if (strValue.Contains(".") && (strValue.Substring(strValue.IndexOf(".")).Length > 2) &&
                                (this.textBox.SelectionStart == strValue.Length))
                            {
                                e.Handled = true;
                                break;
                            }
                            break;

                        default:
                            if (e.KeyChar.GetHashCode() != 524296)  //退格键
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
        /// Assigning textBox.Text inside this handler raises it again, so every rewrite below is
        /// validated once more.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.TextChangeListener != null)
                this.TextChangeListener(this.textBox.Text);
            // Empty text skips validation, which also ends the nested call raised by clearing the
            // box.
            if (String.IsNullOrEmpty(this.textBox.Text))
                return;
            switch (this.inputType)
            {
                case InputTypeEnum.Decimal:
                    // Stays 0 when parsing fails, which keeps the maximum check below from firing
                    // on invalid text.
                    decimal number = 0;
                    try
                    {
                        number =decimal.Parse(this.textBox.Text);
                        // Text with more than two digits after the point, such as "1.234" (where
                        // ".234" has length 4), is rewritten through decimal2String and the caret
                        // moved to the end. KeyPress normally blocks this when typing, so it
                        // mainly catches pasted or assigned values.
                        if (this.textBox.Text.Contains(".") && ( this.textBox.Text.Substring(this.textBox.Text.IndexOf(".")).Length > 2))
                        {
                            this.textBox.Text = CommonLib.DecimalUtil.decimal2String(number);
                            this.selectToEnd();
                        }
                       

                    }
                    catch
                    {
                        // A lone point becomes "0." with the caret after it.
                        if (this.textBox.Text.Equals("."))
                        {
                            this.textBox.Text = "0.";
                            this.selectToEnd();
                        }
                        else
                        {

                            application.app.manage.DialogManage.getInstance().showToast("输入有误，请重新输入", 2);
                            this.textBox.Text = "";
                        }
                       
                    }
                    // Example: typing "1234567" parses above 1000000, so the box is reset to
                    // "1000000". The nested TextChanged then parses exactly 1000000, which is not
                    // greater, and stops. When reporting is on, a sound plays before the toast.
                    if (number.CompareTo(decimal.Parse("1000000")) > 0) {
                        if (isNeedReport())
                        {
                            application.app.utils.SoundUtil.playWav(SoundHelper.WavType.SHOULD_PAY_ZERO);
                        }
                        application.app.manage.DialogManage.getInstance().showToast("最大值为1000000",2);
                        this.textBox.Text = "1000000";
                        this.selectToEnd();
                    }
                    break;
                case InputTypeEnum.Number:
                    // The regex is only built by the Number branch of the InputType setter.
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
        /// Repaints for the focus border colour, then applies the focus selection rule before
        /// forwarding to the GotFocus callback.
        /// </summary>
        private void textBox_focus(object sender, EventArgs e)
        {
            this.Invalidate();
           
                this.selectToEnd(true);
            if (this.GotFocus != null)
                this.GotFocus(this, e);
        }

        private void textBox_lostFocus(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Side paddings remembered for the Font setter; both stay 1 until centerToVertical runs.
        /// </summary>
        private int paddingLeft=1;
        private int paddingRight=1;


/// <summary>
///padding
/// </summary>
        public void centerToVertical(int left=15,int right=15)
        {
            // Stored before use so a later Font change reapplies the same sides.
            paddingLeft= left;
            paddingRight = right;
            // Vertical padding is half the spare height. For example, a 40 px control with a 26 px
            // box gives 7 px above and below.
            this.Padding = new Padding(left, (this.Height - this.textBox.Height) / 2, right, (this.Height - this.textBox.Height) / 2);
        }

        public void leftToTop()
        {
            this.Padding = new Padding(10);
            this.textBox.IsCenterToVertical = false;

        }
       

        public void Multiline()
        {
            textBox.Multiline = true;
        }

        /// <summary>
        /// The width and height arguments act as right and bottom coordinates, which yields the
        /// intended size only when x and y are 0, as OnPaint passes. Each corner is a quarter-arc
        /// inside a square whose side is radius, and the arcs are joined clockwise into one closed
        /// path.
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
        /// Drawn after the base paint and inset one pixel on the right and bottom so the stroke
        /// stays inside the control. The focus handlers invalidate the control so the colour
        /// switches.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.isDrawBorder)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                //SmoothingMode抗锯齿
                Pen p = new Pen(textBox.Focused ? MxColor.Default.them_main : MxColor.Default.line_1px);
                e.Graphics.DrawPath(p, DrawRoundRect(0, 0, this.Width - 1, this.Height - 1, 4));
            }
        }
/// <summary>
/// 处理快捷键
/// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Runs before the key reaches the text box. Only numpad digits, the numpad decimal key
            // and Backspace map to a sound; any other key leaves wavType at the enum's default
            // value, which is still passed to playWav. The key is never consumed here, because the
            // base result is always returned.
            if (isNeedReport()) { 
                SoundHelper.WavType wavType = default(SoundHelper.WavType);
                switch (keyData)
                {
                    case Keys.NumPad0:
                        wavType = SoundHelper.WavType.NUM_0;
                        break;
                    case Keys.NumPad1:
                        wavType = SoundHelper.WavType.NUM_1;
                        break;
                    case Keys.NumPad2:
                        wavType = SoundHelper.WavType.NUM_2;
                        break;
                    case Keys.NumPad3:
                        wavType = SoundHelper.WavType.NUM_3;
                        break;
                    case Keys.NumPad4:
                        wavType = SoundHelper.WavType.NUM_4;
                        break;
                    case Keys.NumPad5:
                        wavType = SoundHelper.WavType.NUM_5;
                        break;
                    case Keys.NumPad6:
                        wavType = SoundHelper.WavType.NUM_6;
                        break;
                    case Keys.NumPad7:
                        wavType = SoundHelper.WavType.NUM_7;
                        break;
                    case Keys.NumPad8:
                        wavType = SoundHelper.WavType.NUM_8;
                        break;
                    case Keys.NumPad9:
                        wavType = SoundHelper.WavType.NUM_9;
                        break;
                    case Keys.Decimal:
                        wavType = SoundHelper.WavType.NUM_POINT;
                        break;
                    case Keys.Back:
                        wavType = SoundHelper.WavType.DELETE;
                        break;
                    default:
                        break;
                }
                application.app.utils.SoundUtil.playWav(wavType);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 需要清空时调用
        /// </summary>
        public void clear() {
            // Goes through the Text setter, so TextChanged and TextChangeListener see the empty
            // text before the clear sound plays.
            Text = "";
            if (isNeedReport())
            {
                application.app.utils.SoundUtil.playWav(SoundHelper.WavType.CLEAR);
            }
        }
        /// <summary>
        /// Both the per-control flag and the global checkout setting must be on; if either is off,
        /// every sound in this class stays silent.
        /// </summary>
        private bool isNeedReport()
        {
            return IsReport && application.model.CashierPool.checkoutSetting.IsAmountKeyBoardSound;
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
            this.textBox = new CashierNew.application.view.widget.MxTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox.HintText = null;
            this.textBox.IsCenterToVertical = true;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(150, 26);
            this.textBox.TabIndex = 0;
            // 
            // EditText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EditText";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The only child, docked to fill, so the Padding set by centerToVertical and leftToTop
        /// decides where it sits.
        /// </summary>
        private MxTextBox textBox;
        #endregion
        #endregion

        /// <summary>
        /// Same modes as the icon variant's enum but a separate type, so values do not convert
        /// between the two controls.
        /// </summary>
        public enum InputTypeEnum
        {
            Normal,
            Decimal,
            Number
        }
        /// <summary>
        /// Signature for textChanged: the caller's Data object and the raising control.
        /// </summary>
        public delegate void TextChanged(object data,EditText et);
    }
}
