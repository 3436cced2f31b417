/*
 * Collects a points quantity, typed or entered on the on-screen number keyboard, and submits it
 * with `HttpAction.pointTicket`. `Confirm` is reached from the keyboard's click listener and from
 * the Enter key, while X clears the keyboard's target text. The dialog closes only after a
 * successful submit call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.view.widget;
using CashierNew.Properties;

namespace CashierNew.application.view.dialog
{
    public class InputPointDialog : BaseDialog
    {
        public delegate void MemberPayAmount(decimal amount,decimal discountAmount);

        public MemberPayAmount rechargeAmount;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private NumberKeyBoard numberKeyBoard1;
        private Label label2;
        private EditText etPoint;

        public InputPointDialog()
        {
            InitializeComponent();

            InitUI();

            // The keyboard's own confirm key runs the same validation as pressing Enter.
            numberKeyBoard1.setClickListener(()=>{
                Confirm();
            });
        }

        /// <summary>
        /// Rejects empty text first, then unparsable text through the catch, and after parsing
        /// rejects only zero; each rejection shows a toast and leaves the dialog open.
        /// </summary>
        private void Confirm()
        {
            if (String.IsNullOrEmpty(etPoint.Text))
            {
                DialogManage.getInstance().showToast("请输入积分数量", 2);
                return;
            }

            int point = 0;
            try
            {
                point = int.Parse(etPoint.Text);

                if (point == 0)
                {
                    DialogManage.getInstance().showToast("积分数量必须大于0", 2);
                    return;
                }

                // Any exception from this call also lands in the catch below, which shows the
                // invalid-quantity toast and skips `Close`.
                HttpAction.getInstance().pointTicket(point);
                this.Close();
            }
            catch
            {
                DialogManage.getInstance().showToast("请输入正确积分数量", 2);
            }
        }

        protected override void InitUI()
        {
            // Styled before `base.InitUI` runs, so the base setup sees the final font and vertical
            // padding.
            etPoint.centerToVertical(15, 15);
            etPoint.Font = MxFont.Default.font_12px;
            
            base.InitUI();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    Confirm();
                    break;
                // X clears whatever the keyboard's target field, `etPoint`, currently holds.
                case Keys.X:
                    numberKeyBoard1.clearText();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.etPoint = new EditText();
            this.numberKeyBoard1 = new NumberKeyBoard();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.etPoint, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numberKeyBoard1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 34);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(422, 402);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 12F);
            this.label2.Location = new Point(13, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 46);
            this.label2.TabIndex = 1;
            this.label2.Text = "积分数量：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etPoint
            // 
            this.etPoint.Data = null;
            this.etPoint.Dock = DockStyle.Fill;
            this.etPoint.GotFocus = null;
            this.etPoint.HintText = "请输入积分数量......";
            this.etPoint.InputType = EditText.InputTypeEnum.Number;
            this.etPoint.IsDrawBorder = true;
            this.etPoint.IsFocusSelect = false;
            this.etPoint.IsReport = false;
            this.etPoint.Location = new Point(106, 10);
            this.etPoint.Margin = new Padding(0);
            this.etPoint.MaxLength = 6;
            this.etPoint.Name = "etPoint";
            this.etPoint.Size = new Size(306, 46);
            this.etPoint.TabIndex = 3;
            this.etPoint.TextAlign = HorizontalAlignment.Left;
            this.etPoint.TextChangeListener = null;
            // 
            // numberKeyBoard1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.numberKeyBoard1, 2);
            this.numberKeyBoard1.Dock = DockStyle.Fill;
            this.numberKeyBoard1.Location = new Point(13, 59);
            this.numberKeyBoard1.Name = "numberKeyBoard1";
            this.numberKeyBoard1.Size = new Size(396, 330);
            this.numberKeyBoard1.TabIndex = 4;
            this.numberKeyBoard1.TabStop = false;
            this.numberKeyBoard1.TargetEditext = this.etPoint;
            // 
            // InputPointDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(430, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InputPointDialog";
            this.Text = "快速积分";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
