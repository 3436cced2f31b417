namespace CashierNew.application.view.form
{
    partial class ChildGas
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.plLeft = new System.Windows.Forms.TableLayoutPanel();
            this.flCategory = new System.Windows.Forms.FlowLayoutPanel();
            this.flGun = new System.Windows.Forms.FlowLayoutPanel();
            this.lbCategory = new System.Windows.Forms.Label();
            this.lbGunTitle = new System.Windows.Forms.Label();
            this.flRight = new System.Windows.Forms.FlowLayoutPanel();
            this.lbGun = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.etAmount = new System.Windows.Forms.TextBox();
            this.lbMemberTitle = new System.Windows.Forms.Label();
            this.etSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new CashierNew.application.view.widget.MxButton();
            this.btnClearMember = new CashierNew.application.view.widget.MxButton();
            this.lbMember = new System.Windows.Forms.Label();
            this.lbCoupon = new System.Windows.Forms.Label();
            this.cbCoupon = new System.Windows.Forms.ComboBox();
            this.lbDiscount = new System.Windows.Forms.Label();
            this.btnScanPay = new CashierNew.application.view.widget.MxButton();
            this.btnCashPay = new CashierNew.application.view.widget.MxButton();
            this.btnMemberPay = new CashierNew.application.view.widget.MxButton();
            this.btnReset = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.plLeft.SuspendLayout();
            this.flRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 480F));
            this.tableLayoutPanel1.Controls.Add(this.plLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flRight, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // plLeft
            // 
            this.plLeft.ColumnCount = 1;
            this.plLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plLeft.Controls.Add(this.lbCategory, 0, 0);
            this.plLeft.Controls.Add(this.flCategory, 0, 1);
            this.plLeft.Controls.Add(this.lbGunTitle, 0, 2);
            this.plLeft.Controls.Add(this.flGun, 0, 3);
            this.plLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plLeft.Margin = new System.Windows.Forms.Padding(10);
            this.plLeft.Name = "plLeft";
            this.plLeft.RowCount = 4;
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plLeft.TabIndex = 0;
            // 
            // lbCategory
            // 
            this.lbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Text = "油品";
            this.lbCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flCategory
            // 
            this.flCategory.AutoScroll = true;
            this.flCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flCategory.Name = "flCategory";
            // 
            // lbGunTitle
            // 
            this.lbGunTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGunTitle.Name = "lbGunTitle";
            this.lbGunTitle.Text = "油枪";
            this.lbGunTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flGun
            // 
            this.flGun.AutoScroll = true;
            this.flGun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flGun.Name = "flGun";
            // 
            // flRight
            // 
            this.flRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flRight.Margin = new System.Windows.Forms.Padding(0);
            this.flRight.Name = "flRight";
            this.flRight.Padding = new System.Windows.Forms.Padding(10, 16, 10, 10);
            this.flRight.Controls.Add(this.lbGun);
            this.flRight.Controls.Add(this.lbAmount);
            this.flRight.Controls.Add(this.etAmount);
            this.flRight.Controls.Add(this.lbMemberTitle);
            this.flRight.Controls.Add(this.etSearch);
            this.flRight.Controls.Add(this.btnSearch);
            this.flRight.Controls.Add(this.btnClearMember);
            this.flRight.Controls.Add(this.lbMember);
            this.flRight.Controls.Add(this.lbCoupon);
            this.flRight.Controls.Add(this.cbCoupon);
            this.flRight.Controls.Add(this.lbDiscount);
            this.flRight.Controls.Add(this.btnScanPay);
            this.flRight.Controls.Add(this.btnCashPay);
            this.flRight.Controls.Add(this.btnMemberPay);
            this.flRight.Controls.Add(this.btnReset);
            // 
            // lbGun
            // 
            this.lbGun.Name = "lbGun";
            this.lbGun.TabIndex = 1;
            this.lbGun.Text = "请选择油枪";
            this.lbGun.Size = new System.Drawing.Size(380, 40);
            this.lbGun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGun.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbGun.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // lbAmount
            // 
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.TabIndex = 2;
            this.lbAmount.Text = "加油金额（元）";
            this.lbAmount.Size = new System.Drawing.Size(380, 26);
            this.lbAmount.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbAmount.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // etAmount
            // 
            this.etAmount.Name = "etAmount";
            this.etAmount.TabIndex = 3;
            this.etAmount.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.etAmount.Size = new System.Drawing.Size(380, 40);
            this.etAmount.MaxLength = 9;
            this.etAmount.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // lbMemberTitle
            // 
            this.lbMemberTitle.Name = "lbMemberTitle";
            this.lbMemberTitle.TabIndex = 4;
            this.lbMemberTitle.Text = "会员";
            this.lbMemberTitle.Size = new System.Drawing.Size(380, 26);
            this.lbMemberTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbMemberTitle.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // etSearch
            // 
            this.etSearch.Name = "etSearch";
            this.etSearch.TabIndex = 5;
            this.etSearch.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.etSearch.Size = new System.Drawing.Size(200, 30);
            this.etSearch.MaxLength = 30;
            this.etSearch.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查找会员";
            this.btnSearch.Size = new System.Drawing.Size(84, 32);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnClearMember
            // 
            this.btnClearMember.Name = "btnClearMember";
            this.btnClearMember.TabIndex = 7;
            this.btnClearMember.Text = "清除";
            this.btnClearMember.Size = new System.Drawing.Size(70, 32);
            this.btnClearMember.Click += new System.EventHandler(this.btnClearMember_Click);
            this.btnClearMember.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // lbMember
            // 
            this.lbMember.Name = "lbMember";
            this.lbMember.TabIndex = 8;
            this.lbMember.Text = "未选择会员";
            this.lbMember.Size = new System.Drawing.Size(380, 26);
            this.lbMember.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbMember.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // lbCoupon
            // 
            this.lbCoupon.Name = "lbCoupon";
            this.lbCoupon.TabIndex = 9;
            this.lbCoupon.Text = "优惠券";
            this.lbCoupon.Size = new System.Drawing.Size(380, 26);
            this.lbCoupon.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbCoupon.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // cbCoupon
            // 
            this.cbCoupon.Name = "cbCoupon";
            this.cbCoupon.TabIndex = 10;
            this.cbCoupon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCoupon.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cbCoupon.Size = new System.Drawing.Size(380, 30);
            this.cbCoupon.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // lbDiscount
            // 
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.TabIndex = 11;
            this.lbDiscount.Text = "";
            this.lbDiscount.Size = new System.Drawing.Size(380, 30);
            this.lbDiscount.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbDiscount.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnScanPay
            // 
            this.btnScanPay.Name = "btnScanPay";
            this.btnScanPay.TabIndex = 12;
            this.btnScanPay.Text = "扫码收款(Enter)";
            this.btnScanPay.Size = new System.Drawing.Size(185, 48);
            this.btnScanPay.Click += new System.EventHandler(this.btnScanPay_Click);
            this.btnScanPay.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnCashPay
            // 
            this.btnCashPay.Name = "btnCashPay";
            this.btnCashPay.TabIndex = 13;
            this.btnCashPay.Text = "现金收款(F2)";
            this.btnCashPay.Size = new System.Drawing.Size(185, 48);
            this.btnCashPay.Click += new System.EventHandler(this.btnCashPay_Click);
            this.btnCashPay.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnMemberPay
            // 
            this.btnMemberPay.Name = "btnMemberPay";
            this.btnMemberPay.TabIndex = 14;
            this.btnMemberPay.Text = "会员余额收款";
            this.btnMemberPay.Size = new System.Drawing.Size(185, 48);
            this.btnMemberPay.Click += new System.EventHandler(this.btnMemberPay_Click);
            this.btnMemberPay.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "重置";
            this.btnReset.Size = new System.Drawing.Size(185, 48);
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnReset.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            // 
            // ChildGas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 660);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildGas";
            this.Text = "ChildGas";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.plLeft.ResumeLayout(false);
            this.flRight.ResumeLayout(false);
            this.flRight.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel plLeft;
        private System.Windows.Forms.FlowLayoutPanel flCategory;
        private System.Windows.Forms.FlowLayoutPanel flGun;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.Label lbGunTitle;
        private System.Windows.Forms.FlowLayoutPanel flRight;
        private System.Windows.Forms.Label lbGun;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.TextBox etAmount;
        private System.Windows.Forms.Label lbMemberTitle;
        private System.Windows.Forms.TextBox etSearch;
        private CashierNew.application.view.widget.MxButton btnSearch;
        private CashierNew.application.view.widget.MxButton btnClearMember;
        private System.Windows.Forms.Label lbMember;
        private System.Windows.Forms.Label lbCoupon;
        private System.Windows.Forms.ComboBox cbCoupon;
        private System.Windows.Forms.Label lbDiscount;
        private CashierNew.application.view.widget.MxButton btnScanPay;
        private CashierNew.application.view.widget.MxButton btnCashPay;
        private CashierNew.application.view.widget.MxButton btnMemberPay;
        private CashierNew.application.view.widget.MxButton btnReset;
    }
}
