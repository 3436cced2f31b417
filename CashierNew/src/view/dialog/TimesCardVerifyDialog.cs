/*
 * Shows a times card found for verification and sends a verification for the count the cashier
 * enters. show fills the labels from a WaitForVerifyResult and keeps it in data. The button, or
 * Enter through PressEvent, checks the entered count against the card's remaining Times, then
 * closes the dialog and calls HttpAction.verifyMeasuredCard with the record id and count. Cards
 * with IsInfinite 1 skip the input and always send "1". show must run first, because the click
 * handler does nothing while data is null.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 次卡核销弹窗：按券码查到的次卡，输入本次核销次数后核销
    /// </summary>
    public class TimesCardVerifyDialog : BaseDialog
    {
        /// <summary>
        /// Card set by a successful show and read by btnSure_Click; it stays null if show got null
        /// input.
        /// </summary>
        private WaitForVerifyResult data;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTitle;
        private Label label1;
        private Label lbRemain;
        private Label label2;
        private Label lbTime;
        private Label label3;
        private EditText etTimes;
        private MxButton btnSure;

        public TimesCardVerifyDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.lbTitle.Font = MxFont.Default.font_12px;
            this.lbTitle.ForeColor = MxColor.Default.text_1;
            this.lbRemain.ForeColor = MxColor.Default.them_main;
            this.lbTime.ForeColor = MxColor.Default.text_2;
            this.etTimes.centerToVertical(15, 15);
            this.etTimes.Font = MxFont.Default.font_10px;
            // Centres a 120-wide button by splitting the spare width into equal side margins; with
            // Width 382, each side gets (382 - 120) / 2 = 131.
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 展示次卡核销弹窗
        /// </summary>
        public void show(WaitForVerifyResult waitForVerifyResult)
        {
            // A null result only shows a toast; the dialog is not shown and data keeps its
            // previous value.
            if (waitForVerifyResult == null)
            {
                DialogManage.getInstance().showToast("数据异常，请检查数据是否正确", 2);
                return;
            }
            this.data = waitForVerifyResult;
            this.lbTitle.Text = waitForVerifyResult.Title;
            // With an empty Unit the remaining count reads like "5次".
            string unit = string.IsNullOrEmpty(waitForVerifyResult.Unit) ? "次" : waitForVerifyResult.Unit;
            // A time-limited card (IsInfinite 1) is used once per redemption, so no count is asked.
            if (waitForVerifyResult.IsInfinite == 1)
            {
                this.lbRemain.Text = "不限次数";
                this.label3.Visible = false;
                this.etTimes.Visible = false;
            }
            else
            {
                this.lbRemain.Text = string.Format("{0}{1}", waitForVerifyResult.Times, unit);
            }
            this.lbTime.Text = string.Format("{0} 至 {1}", waitForVerifyResult.StartTime, waitForVerifyResult.ExpireTime);
            // The input starts at 1 so that confirming at once verifies a single use.
            this.etTimes.Text = "1";
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (this.data == null)
            {
                return;
            }
            // Stays "1" for unlimited cards, whose count input is hidden.
            string times = "1";
            if (this.data.IsInfinite != 1)
            {
                times = this.etTimes.Text.Trim();
                decimal value = DecimalUtil.getDecimal(times);
                // CompareTo below 1 means the value is zero or negative, so 0 and -2 are refused,
                // as is blank input.
                if (string.IsNullOrEmpty(times) || value.CompareTo(decimal.Zero) < 1)
                {
                    this.etTimes.requestFocus();
                    DialogManage.getInstance().showToast("请输入核销次数", 2);
                    return;
                }
                // A count above the remaining Times is refused; for example, 6 against Times 5
                // shows a toast and keeps the dialog open.
                if (value.CompareTo((decimal)this.data.Times) > 0)
                {
                    this.etTimes.requestFocus();
                    DialogManage.getInstance().showToast("核销次数不能大于剩余次数", 2);
                    return;
                }
            }
            // The dialog closes before the request is sent, and the trimmed text, not the parsed
            // decimal, is what gets sent.
            this.Close();
            HttpAction.verifyMeasuredCard(this.data.RecordId, times);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // Enter goes through PerformClick, so it runs the same checks as the button.
            if (keycode == Keys.Return)
            {
                this.btnSure.PerformClick();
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
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbTitle = new Label();
            this.label1 = new Label();
            this.lbRemain = new Label();
            this.label2 = new Label();
            this.lbTime = new Label();
            this.label3 = new Label();
            this.etTimes = new EditText();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbRemain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etTimes, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.lbTitle, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(402, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new Font("微软雅黑", 12F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Name = "label1";
            this.label1.Text = "剩余：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbRemain
            // 
            this.lbRemain.Dock = DockStyle.Fill;
            this.lbRemain.Font = new Font("微软雅黑", 10F);
            this.lbRemain.Name = "lbRemain";
            this.lbRemain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Name = "label2";
            this.label2.Text = "有效期：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.Dock = DockStyle.Fill;
            this.lbTime.Font = new Font("微软雅黑", 10F);
            this.lbTime.Name = "lbTime";
            this.lbTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Name = "label3";
            this.label3.Text = "核销次数：";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etTimes
            // 
            this.etTimes.Dock = DockStyle.Fill;
            this.etTimes.HintText = "请输入本次核销次数";
            this.etTimes.InputType = EditText.InputTypeEnum.Number;
            this.etTimes.IsDrawBorder = true;
            this.etTimes.Margin = new Padding(0, 10, 0, 10);
            this.etTimes.MaxLength = 6;
            this.etTimes.Name = "etTimes";
            this.etTimes.TabIndex = 1;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Top;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(382, 44);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "核销(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // TimesCardVerifyDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(410, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TimesCardVerifyDialog";
            this.Text = "次卡核销";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
