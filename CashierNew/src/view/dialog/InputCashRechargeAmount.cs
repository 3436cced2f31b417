/*
 * Collects a custom recharge amount and an optional gift amount, checks the base amount, and
 * passes both to a callback supplied by the caller. The caller registers that callback with
 * setRechargeAmount and opens the dialog through show. show hides the gift row until a permission
 * check for the gift feature passes. Both text fields share one on-screen number keyboard, which
 * is pointed at whichever field gains focus. The keyboard's click listener and the Return key both
 * submit through Confirm.
 */
namespace CashierNew.application.view.dialog {
    using CashierNew.application.app.manage;
    using CashierNew.application.app.network;
    using CashierNew.application.view.widget;
    using CashierNew.Properties;
    using CommonLib;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class InputCashRechargeAmount : BaseDialog {
        /// <summary>
        /// Callback run by Confirm after validation. It can be set here directly or through
        /// setRechargeAmount, and when it is null the dialog just closes.
        /// </summary>
        public RechargeAmount rechargeAmount;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private EditText etBaseAmount;
        private EditText etGiftAmount;
        private NumberKeyBoard numberKeyBoard1;

        public InputCashRechargeAmount() {
            this.InitializeComponent();
            this.InitUI();
            this.etBaseAmount.GotFocus = (EventHandler) Delegate.Combine(this.etBaseAmount.GotFocus, new EventHandler(this.etFocusChange));
            this.etGiftAmount.GotFocus = (EventHandler) Delegate.Combine(this.etGiftAmount.GotFocus, new EventHandler(this.etFocusChange));
            this.numberKeyBoard1.setClickListener(delegate {
                this.Confirm();
            });
        }

        /// <summary>
        /// An empty base amount is rejected first, then any value not above zero. For "0",
        /// CompareTo returns 0, which is below 1, so it is rejected; "5" gives 1 and passes. On
        /// success the dialog closes before the callback runs, and an empty gift field is sent as
        /// 0.
        /// </summary>
        private void Confirm() {
            if (string.IsNullOrEmpty(this.etBaseAmount.Text)) {
                DialogManage.getInstance().showToast("请输入充值面额", 2);
            } else if (DecimalUtil.getDecimal(this.etBaseAmount.Text).CompareTo(0M) < 1) {
                DialogManage.getInstance().showToast("充值面额必须大于0", 2);
            } else {
                base.Close();
                ((RechargeAmount) this.rechargeAmount)?.Invoke(DecimalUtil.getDecimal(this.etBaseAmount.Text), string.IsNullOrEmpty(this.etGiftAmount.Text) ? ((decimal) 0M) : DecimalUtil.getDecimal(this.etGiftAmount.Text));
            }
        }

        public void setRechargeAmount(RechargeAmount rechargeAmount) {
            this.rechargeAmount = rechargeAmount;
        }

        /// <summary>
        /// The gift row is hidden first so it stays hidden unless allowGive's permission check
        /// reports a pass.
        /// </summary>
        public void show() {
            this.label2.Visible = false;
            this.etGiftAmount.Visible = false;
            this.allowGive();
            this.Show();
        }

        public void allowGive() {
            HttpAction.verifyUserPermission("custom_recharge_gift", delegate (bool isPass) {
                if (isPass) {
                    this.label2.Visible = true;
                    this.etGiftAmount.Visible = true;
                }
            }, null);
        }

        /// <summary>
        /// Points the shared keyboard at the amount field that just gained focus, so keyboard
        /// presses go into that field.
        /// </summary>
        private void etFocusChange(object sender, EventArgs e) {
            if (sender == this.etBaseAmount) {
                this.numberKeyBoard1.TargetEditext = this.etBaseAmount;
            } else if (sender == this.etGiftAmount) {
                this.numberKeyBoard1.TargetEditext = this.etGiftAmount;
            }
        }

        protected override void InitUI() {
            this.etBaseAmount.centerToVertical(15, 15);
            this.etBaseAmount.Font = MxFont.Default.font_12px;
            this.etGiftAmount.centerToVertical(15, 15);
            this.etGiftAmount.Font = MxFont.Default.font_12px;
            base.InitUI();
        }

        /// <summary>
        /// Return submits the same way as the keyboard listener, and X clears text through the
        /// keyboard.
        /// </summary>
        protected override void PressEvent(Keys keycode) {
            base.PressEvent(keycode);
            switch (keycode) {
                case Keys.Return: {
                        this.Confirm();
                        return;
                    }

                case Keys.X: {
                        this.numberKeyBoard1.clearText();
                        return;
                    }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout has three rows: the base and gift labels with their fields in rows 0 and 1,
        /// and the keyboard spanning both columns in the last row. Both fields take decimal input
        /// of up to 9 characters.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.etBaseAmount = new EditText();
            this.etGiftAmount = new EditText();
            this.numberKeyBoard1 = new NumberKeyBoard();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etBaseAmount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.etGiftAmount, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberKeyBoard1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 0x22);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0x1a6, 0x1d8);
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12f);
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 0x42);
            this.label1.TabIndex = 0;
            this.label1.Text = "充值面额：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12f);
            this.label2.Location = new System.Drawing.Point(13, 0x4c);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 0x38);
            this.label2.TabIndex = 1;
            this.label2.Text = "赠送金额：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.etBaseAmount.Data = null;
            this.etBaseAmount.Dock = DockStyle.Fill;
            this.etBaseAmount.GotFocus = null;
            this.etBaseAmount.HintText = "请输入金额......";
            this.etBaseAmount.InputType = EditText.InputTypeEnum.Decimal;
            this.etBaseAmount.IsDrawBorder = true;
            this.etBaseAmount.IsFocusSelect = false;
            this.etBaseAmount.Location = new System.Drawing.Point(0x6a, 10);
            this.etBaseAmount.Margin = new Padding(0, 0, 0, 10);
            this.etBaseAmount.MaxLength = 9;
            this.etBaseAmount.Name = "etBaseAmount";
            this.etBaseAmount.Size = new System.Drawing.Size(0x132, 0x38);
            this.etBaseAmount.TabIndex = 2;
            this.etBaseAmount.TextAlign = HorizontalAlignment.Left;
            this.etBaseAmount.TextChangeListener = null;
            this.etGiftAmount.Data = null;
            this.etGiftAmount.Dock = DockStyle.Fill;
            this.etGiftAmount.GotFocus = null;
            this.etGiftAmount.HintText = "请输入金额......";
            this.etGiftAmount.InputType = EditText.InputTypeEnum.Decimal;
            this.etGiftAmount.IsDrawBorder = true;
            this.etGiftAmount.IsFocusSelect = false;
            this.etGiftAmount.Location = new System.Drawing.Point(0x6a, 0x4c);
            this.etGiftAmount.Margin = new Padding(0);
            this.etGiftAmount.MaxLength = 9;
            this.etGiftAmount.Name = "etGiftAmount";
            this.etGiftAmount.Size = new System.Drawing.Size(0x132, 0x38);
            this.etGiftAmount.TabIndex = 3;
            this.etGiftAmount.TextAlign = HorizontalAlignment.Left;
            this.etGiftAmount.TextChangeListener = null;
            this.tableLayoutPanel1.SetColumnSpan(this.numberKeyBoard1, 2);
            this.numberKeyBoard1.Dock = DockStyle.Fill;
            this.numberKeyBoard1.Location = new System.Drawing.Point(13, 0x87);
            this.numberKeyBoard1.Name = "numberKeyBoard1";
            this.numberKeyBoard1.Size = new System.Drawing.Size(0x18c, 0x144);
            this.numberKeyBoard1.TabIndex = 4;
            this.numberKeyBoard1.TabStop = false;
            this.numberKeyBoard1.TargetEditext = null;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(430, 510);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "InputCashRechargeAmount";
            this.Text = "自定义充值面额";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Receives the validated base amount and the gift amount, which is 0 when the gift field
        /// was left blank.
        /// </summary>
        public delegate void RechargeAmount(decimal baseAmount, decimal giftAmount);
    }
}
