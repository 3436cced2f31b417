namespace CashierNew.application.view.form
{
    partial class FormMember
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

        private System.Windows.Forms.Label newLabel(string text)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.Font = new System.Drawing.Font("微软雅黑", 10F);
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            return label;
        }

        private CashierNew.application.view.widget.MxButton newButton(string text, int tabIndex)
        {
            CashierNew.application.view.widget.MxButton button = new CashierNew.application.view.widget.MxButton();
            button.BackColor = System.Drawing.Color.Transparent;
            button.Dock = System.Windows.Forms.DockStyle.Fill;
            button.Font = new System.Drawing.Font("微软雅黑", 10F);
            button.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = this.newLabel("会员：");
            this.etSearch = new CashierNew.application.view.widget.EditText();
            this.btnSearch = this.newButton("查找会员", 2);
            this.lbMember = new System.Windows.Forms.Label();
            this.label2 = this.newLabel("收款金额：");
            this.etAmount = new CashierNew.application.view.widget.EditText();
            this.label3 = this.newLabel("不打折金额：");
            this.etUnDiscount = new CashierNew.application.view.widget.EditText();
            this.lbDiscount = new System.Windows.Forms.Label();
            this.tpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = this.newButton("清空", 7);
            this.btnMemberPay = this.newButton("会员余额支付", 5);
            this.btnScanPay = this.newButton("扫码收款(Enter)", 6);
            this.tpTitle.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpTitle
            // 
            this.tpTitle.ColumnCount = 2;
            this.tpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tpTitle.Controls.Add(this.lbTitle, 0, 0);
            this.tpTitle.Controls.Add(this.lbClose, 1, 0);
            this.tpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tpTitle.Name = "tpTitle";
            this.tpTitle.RowCount = 1;
            this.tpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpTitle.Size = new System.Drawing.Size(560, 40);
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbTitle.Text = "会员收款";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbClose
            // 
            this.lbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbClose.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lbClose.ForeColor = System.Drawing.Color.White;
            this.lbClose.Name = "lbClose";
            this.lbClose.Text = "×";
            this.lbClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.etSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMember, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etAmount, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etUnDiscount, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbDiscount, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tpButtons, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.lbMember, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lbDiscount, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.tpButtons, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(560, 340);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // etSearch
            // 
            this.etSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etSearch.HintText = "会员手机号/会员卡号/付款码";
            this.etSearch.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etSearch.IsDrawBorder = true;
            this.etSearch.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.etSearch.MaxLength = 32;
            this.etSearch.Name = "etSearch";
            this.etSearch.TabIndex = 1;
            // 
            // lbMember
            // 
            this.lbMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMember.Name = "lbMember";
            this.lbMember.Text = "未选择会员";
            this.lbMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etAmount
            // 
            this.etAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etAmount.HintText = "0.00";
            this.etAmount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etAmount.IsDrawBorder = true;
            this.etAmount.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.etAmount.MaxLength = 10;
            this.etAmount.Name = "etAmount";
            this.etAmount.TabIndex = 3;
            // 
            // etUnDiscount
            // 
            this.etUnDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etUnDiscount.HintText = "0.00";
            this.etUnDiscount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etUnDiscount.IsDrawBorder = true;
            this.etUnDiscount.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.etUnDiscount.MaxLength = 10;
            this.etUnDiscount.Name = "etUnDiscount";
            this.etUnDiscount.TabIndex = 4;
            // 
            // lbDiscount
            // 
            this.lbDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDiscount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpButtons
            // 
            this.tpButtons.ColumnCount = 3;
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tpButtons.Controls.Add(this.btnClear, 0, 0);
            this.tpButtons.Controls.Add(this.btnMemberPay, 1, 0);
            this.tpButtons.Controls.Add(this.btnScanPay, 2, 0);
            this.tpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tpButtons.Name = "tpButtons";
            this.tpButtons.RowCount = 1;
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnMemberPay.Click += new System.EventHandler(this.btnMemberPay_Click);
            this.btnScanPay.Click += new System.EventHandler(this.btnScanPay_Click);
            // 
            // FormMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tpTitle);
            this.Name = "FormMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员收款";
            this.tpTitle.ResumeLayout(false);
            this.tpButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tpTitle;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private CashierNew.application.view.widget.EditText etSearch;
        private CashierNew.application.view.widget.MxButton btnSearch;
        private System.Windows.Forms.Label lbMember;
        private System.Windows.Forms.Label label2;
        private CashierNew.application.view.widget.EditText etAmount;
        private System.Windows.Forms.Label label3;
        private CashierNew.application.view.widget.EditText etUnDiscount;
        private System.Windows.Forms.Label lbDiscount;
        private System.Windows.Forms.TableLayoutPanel tpButtons;
        private CashierNew.application.view.widget.MxButton btnClear;
        private CashierNew.application.view.widget.MxButton btnMemberPay;
        private CashierNew.application.view.widget.MxButton btnScanPay;
    }
}
