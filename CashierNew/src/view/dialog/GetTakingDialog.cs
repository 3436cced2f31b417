/*
 * Runs the dialog for taking out a deposited item. The item comes either from parsed QR data
 * (`TakeQrData`) or from a raw scan string alone. The constructor styles the labels and inputs,
 * then `InitUI` uses the login's deposit settings and the presence of data to choose which rows to
 * show. `btnConfirm_Click` checks the take count and the box number against those visible rows
 * before it calls `HttpAction.takeOrderProduct` and closes. The Enter key reaches the same confirm
 * path only once the `time` guard has passed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.view.widget;
using CashierNew.application.app.utils;
using CashierNew.Properties;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CommonLib;
using CCWin.SkinClass;

namespace CashierNew.application.view.dialog
{
    public class GetTakingDialog : BaseDialog
    {
        /// <summary>
        /// Sent as the item code only when `data` is null; otherwise `data.Code` is used.
        /// </summary>
        private string scanResult;
        private TakeQrData data;
        /// <summary>
        /// Set by `getTimestamp` at the end of the constructor; `PressEvent` ignores Enter until
        /// the timestamp has advanced by more than 1000 from this value.
        /// </summary>
        private long time;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label lbTakeCount;
        private TableLayoutPanel tpTop;
        private Label lbName;
        private Label lbCount;
        private Label label6;
        private MxButton btnConfirm;
        private EditText etBoxNum;
        private EditText etTakeCount;
        private Label lbUnit;

        public GetTakingDialog(string scanResult, TakeQrData data = null)
        {
            this.data = data;
            this.scanResult = scanResult;
            InitializeComponent();
            new UiParams<Label>().Add(label1).Add(label2).Add(lbUnit).Add(lbCount).Add(label6).updateUI(lb =>
            {
                lb.Font = MxFont.Default.font_10px;
                lb.ForeColor = MxColor.Default.text_1;
            });
            label1.ForeColor = MxColor.Default.text_red;
            lbName.Font = MxFont.Default.font_12px_bold;

            etBoxNum.centerToVertical(5, 5);
            etTakeCount.centerToVertical(5, 5);
            etBoxNum.Font = MxFont.Default.font_10px;
            etTakeCount.Font = MxFont.Default.font_10px;

            tpTop.BackColor = MxColor.Default.line_2px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);

            InitUI();
            // Taken after `InitUI`, so the Enter guard starts counting once the dialog's rows are
            // settled.
            this.time = DateTimeUtil.getTimestamp();
        }

        protected override void InitUI()
        {
            base.InitUI();
            // The red star's visibility doubles as the flag that makes the box number mandatory in
            // `btnConfirm_Click`.
            label1.Visible = CashierPool.loginResult.DepositInfo.IsInBoxName == 1;

            // Without QR data there is no product to show, so the top panel is hidden; the
            // take-count row also stays only when `IsNewQrcode` is 1, and its visibility decides
            // whether a count is parsed at all.
            if (this.data == null)
            {
                tpTop.Visible = false;
                if (CashierPool.loginResult.DepositInfo.IsNewQrcode != 1)
                {
                    lbTakeCount.Visible = false;
                    etTakeCount.Visible = false;
                }
                return;
            }

            lbName.Text = unicodeToCn(this.data.Product_name);
            lbUnit.Text = unicodeToCn(this.data.Unit);
            // Count is the number followed directly by the decoded unit, e.g. Num 3 and unit "box"
            // gives "3box".
            lbCount.Text = this.data.Num.ToString() + lbUnit.Text;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Stays 0 when the take-count row is hidden, and 0 is what gets sent then.
            int count = 0;
            if (etTakeCount.Visible)
            {
                try
                {
                    // Empty or non-numeric text makes `int.Parse` throw; the catch below shows the
                    // same prompt as a zero count.
                    count = int.Parse(etTakeCount.Text);
                    if (count <= 0)
                    {
                        DialogManage.getInstance().showToast("请输入提取数量", 2);
                        etTakeCount.Focus();
                        return;
                    }

                    // The upper bound exists only with QR data, e.g. Num 3 rejects 5; with a raw
                    // scan any positive count passes.
                    if (this.data != null && count > this.data.Num)
                    {
                        DialogManage.getInstance().showToast("提取数量不能大于" + this.data.Num, 2);
                        etTakeCount.Focus();
                        return;
                    }
                }
                catch
                {
                    DialogManage.getInstance().showToast("请输入提取数量", 2);
                    etTakeCount.Focus();
                    return;
                }
            }

            // The box number is required only when the star is shown, i.e. when `IsInBoxName` is
            // 1.
            if (label1.Visible && String.IsNullOrEmpty(etBoxNum.Text))
            {
                DialogManage.getInstance().showToast("请输入包厢号", 2);
                return;
            }

            // QR data's code takes priority over the raw scan; the dialog closes right after the
            // request call.
            HttpAction.getInstance().takeOrderProduct(this.data != null?this.data.Code: this.scanResult, count, etBoxNum.Text);
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return && DateTimeUtil.getTimestamp() - this.time > 1000)
            {
                this.btnConfirm.PerformClick();
            }
        }

        /// <summary>
        /// Splits on "&amp;#" (case-insensitive) and parses each non-blank piece as a decimal
        /// character code, e.g. "&amp;#65&amp;#66" splits into "", "65", "66" and yields "AB". A
        /// piece with any other text, such as a trailing ";", or a null input throws, and the whole
        /// result becomes "".
        /// </summary>
        private static string unicodeToCn(string str)
        {
            try
            {
                string[] strlist = System.Text.RegularExpressions.Regex.Split(str, "&#", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                StringBuilder retStr = new StringBuilder();
                foreach (string s in strlist)
                {
                    if (!string.IsNullOrEmpty(s.Trim()))
                    {
                        int charCode = int.Parse(s);
                        retStr.Append((char)charCode);
                    }
                }
                return retStr.ToString();
            }
            catch
            {
                return "";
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbTakeCount = new Label();
            this.tpTop = new TableLayoutPanel();
            this.lbName = new Label();
            this.lbCount = new Label();
            this.label6 = new Label();
            this.btnConfirm = new MxButton();
            this.etBoxNum = new EditText();
            this.etTakeCount = new EditText();
            this.lbUnit = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbTakeCount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etBoxNum, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.etTakeCount, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbUnit, 3, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10, 0, 10, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 48F));
            this.tableLayoutPanel1.Size = new Size(286, 232);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(13, 119);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "*";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(30, 119);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "包厢号：";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbTakeCount
            // 
            this.lbTakeCount.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbTakeCount, 2);
            this.lbTakeCount.Dock = DockStyle.Fill;
            this.lbTakeCount.Location = new Point(13, 67);
            this.lbTakeCount.Name = "lbTakeCount";
            this.lbTakeCount.Size = new Size(70, 52);
            this.lbTakeCount.TabIndex = 2;
            this.lbTakeCount.Text = "提取数量：";
            this.lbTakeCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tpTop
            // 
            this.tpTop.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tpTop, 4);
            this.tpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tpTop.Controls.Add(this.lbName, 0, 0);
            this.tpTop.Controls.Add(this.lbCount, 0, 1);
            this.tpTop.Controls.Add(this.label6, 1, 1);
            this.tpTop.Dock = DockStyle.Fill;
            this.tpTop.Location = new Point(13, 3);
            this.tpTop.Name = "tpTop";
            this.tpTop.RowCount = 2;
            this.tpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tpTop.Size = new Size(260, 61);
            this.tpTop.TabIndex = 3;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.tpTop.SetColumnSpan(this.lbName, 2);
            this.lbName.Dock = DockStyle.Fill;
            this.lbName.Location = new Point(3, 0);
            this.lbName.Name = "lbName";
            this.lbName.Padding = new Padding(10, 0, 0, 0);
            this.lbName.Size = new Size(254, 30);
            this.lbName.TabIndex = 0;
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Dock = DockStyle.Fill;
            this.lbCount.Location = new Point(3, 30);
            this.lbCount.Name = "lbCount";
            this.lbCount.Padding = new Padding(10, 0, 0, 0);
            this.lbCount.Size = new Size(124, 31);
            this.lbCount.TabIndex = 1;
            this.lbCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new Point(133, 30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(124, 31);
            this.label6.TabIndex = 2;
            this.label6.Text = "寄存中";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = AnchorStyles.Bottom;
            this.btnConfirm.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnConfirm, 4);
            this.btnConfirm.ControlState = ControlState.Normal;
            this.btnConfirm.DownBack = null;
            this.btnConfirm.Font = new Font("微软雅黑", 9.75F);
            this.btnConfirm.IsDrawGlass = false;
            this.btnConfirm.IsLimit = false;
            this.btnConfirm.Location = new Point(83, 190);
            this.btnConfirm.Margin = new Padding(3, 3, 3, 10);
            this.btnConfirm.MouseBack = null;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.NormlBack = null;
            this.btnConfirm.PressForeColor = Color.Empty;
            this.btnConfirm.RoundStyle = RoundStyle.All;
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new Size(120, 32);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // etBoxNum
            // 
            this.etBoxNum.Data = null;
            this.etBoxNum.Dock = DockStyle.Fill;
            this.etBoxNum.GotFocus = null;
            this.etBoxNum.HintText = null;
            this.etBoxNum.ImeMode = ImeMode.NoControl;
            this.etBoxNum.InputType = EditText.InputTypeEnum.Normal;
            this.etBoxNum.IsDrawBorder = true;
            this.etBoxNum.IsFocusSelect = false;
            this.etBoxNum.IsReport = false;
            this.etBoxNum.Location = new Point(86, 119);
            this.etBoxNum.Margin = new Padding(0);
            this.etBoxNum.MaxLength = 15;
            this.etBoxNum.Name = "etBoxNum";
            this.etBoxNum.Padding = new Padding(1);
            this.etBoxNum.Size = new Size(140, 32);
            this.etBoxNum.TabIndex = 1;
            this.etBoxNum.TextAlign = HorizontalAlignment.Left;
            this.etBoxNum.TextChangeListener = null;
            // 
            // etTakeCount
            // 
            this.etTakeCount.Data = null;
            this.etTakeCount.Dock = DockStyle.Fill;
            this.etTakeCount.GotFocus = null;
            this.etTakeCount.HintText = null;
            this.etTakeCount.InputType = EditText.InputTypeEnum.Number;
            this.etTakeCount.IsDrawBorder = true;
            this.etTakeCount.IsFocusSelect = false;
            this.etTakeCount.IsReport = false;
            this.etTakeCount.Location = new Point(86, 77);
            this.etTakeCount.Margin = new Padding(0, 10, 0, 10);
            this.etTakeCount.MaxLength = 4;
            this.etTakeCount.Name = "etTakeCount";
            this.etTakeCount.Padding = new Padding(1);
            this.etTakeCount.Size = new Size(140, 32);
            this.etTakeCount.TabIndex = 0;
            this.etTakeCount.TextAlign = HorizontalAlignment.Left;
            this.etTakeCount.TextChangeListener = null;
            // 
            // lbUnit
            // 
            this.lbUnit.AutoSize = true;
            this.lbUnit.Dock = DockStyle.Fill;
            this.lbUnit.Location = new Point(229, 67);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new Size(44, 52);
            this.lbUnit.TabIndex = 7;
            this.lbUnit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // GetTakingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(294, 270);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GetTakingDialog";
            this.Text = "提取";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tpTop.ResumeLayout(false);
            this.tpTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
