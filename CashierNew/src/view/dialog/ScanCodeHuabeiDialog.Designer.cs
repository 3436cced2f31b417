namespace CashierNew.application.view.dialog
{
    partial class ScanCodeHuabeiDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbAmountTitle = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbPeriods = new System.Windows.Forms.Label();
            this.etCode = new System.Windows.Forms.TextBox();
            this.lbTips = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbAmountTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAmount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbPeriods, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etCode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbTips, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 222);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbAmountTitle
            // 
            this.lbAmountTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbAmountTitle.Name = "lbAmountTitle";
            this.lbAmountTitle.TabIndex = 0;
            this.lbAmountTitle.Text = "收款金额";
            this.lbAmountTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbAmount
            // 
            this.lbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.TabIndex = 1;
            this.lbAmount.Text = "￥0.00";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPeriods
            // 
            this.lbPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPeriods.Margin = new System.Windows.Forms.Padding(0);
            this.lbPeriods.Name = "lbPeriods";
            this.lbPeriods.TabIndex = 2;
            this.lbPeriods.Text = "花呗分期";
            this.lbPeriods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etCode
            // 
            this.etCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.etCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.etCode.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.etCode.MaxLength = 40;
            this.etCode.Name = "etCode";
            this.etCode.TabIndex = 3;
            this.etCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Margin = new System.Windows.Forms.Padding(0);
            this.lbTips.Name = "lbTips";
            this.lbTips.TabIndex = 4;
            this.lbTips.Text = "请扫描顾客支付宝付款码";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScanCodeHuabeiDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ScanCodeHuabeiDialog";
            this.Text = "花呗分期收款";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbAmountTitle;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbPeriods;
        private System.Windows.Forms.TextBox etCode;
        private System.Windows.Forms.Label lbTips;
    }
}
