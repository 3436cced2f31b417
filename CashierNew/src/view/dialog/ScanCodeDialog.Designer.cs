namespace CashierNew.application.view.dialog
{
    partial class ScanCodeDialog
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
            this.etCode = new System.Windows.Forms.TextBox();
            this.lbTips = new System.Windows.Forms.Label();
            this.flButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCash = new CashierNew.application.view.widget.MxButton();
            this.btnMember = new CashierNew.application.view.widget.MxButton();
            this.btnHuabei = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbAmountTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAmount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etCode, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbTips, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flButtons, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 252);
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
            // etCode
            // 
            this.etCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.etCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.etCode.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.etCode.MaxLength = 40;
            this.etCode.Name = "etCode";
            this.etCode.TabIndex = 2;
            this.etCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Margin = new System.Windows.Forms.Padding(0);
            this.lbTips.Name = "lbTips";
            this.lbTips.TabIndex = 3;
            this.lbTips.Text = "请扫描顾客付款码";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flButtons
            // 
            this.flButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flButtons.AutoSize = true;
            this.flButtons.Controls.Add(this.btnCash);
            this.flButtons.Controls.Add(this.btnMember);
            this.flButtons.Controls.Add(this.btnHuabei);
            this.flButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flButtons.Name = "flButtons";
            this.flButtons.TabIndex = 4;
            this.flButtons.WrapContents = false;
            // 
            // btnCash
            // 
            this.btnCash.BackColor = System.Drawing.Color.Transparent;
            this.btnCash.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnCash.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(120, 32);
            this.btnCash.TabIndex = 5;
            this.btnCash.TabStop = false;
            this.btnCash.Text = "现金(F1)";
            this.btnCash.UseVisualStyleBackColor = false;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // btnMember
            // 
            this.btnMember.BackColor = System.Drawing.Color.Transparent;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnMember.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(120, 32);
            this.btnMember.TabIndex = 6;
            this.btnMember.TabStop = false;
            this.btnMember.Text = "会员(F2)";
            this.btnMember.UseVisualStyleBackColor = false;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // btnHuabei
            // 
            this.btnHuabei.BackColor = System.Drawing.Color.Transparent;
            this.btnHuabei.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnHuabei.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnHuabei.Name = "btnHuabei";
            this.btnHuabei.Size = new System.Drawing.Size(120, 32);
            this.btnHuabei.TabIndex = 7;
            this.btnHuabei.TabStop = false;
            this.btnHuabei.Text = "花呗分期(F3)";
            this.btnHuabei.UseVisualStyleBackColor = false;
            this.btnHuabei.Click += new System.EventHandler(this.btnHuabei_Click);
            // 
            // ScanCodeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 290);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ScanCodeDialog";
            this.Text = "扫码收款";
            this.flButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbAmountTitle;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.TextBox etCode;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.FlowLayoutPanel flButtons;
        private CashierNew.application.view.widget.MxButton btnCash;
        private CashierNew.application.view.widget.MxButton btnMember;
        private CashierNew.application.view.widget.MxButton btnHuabei;
    }
}
