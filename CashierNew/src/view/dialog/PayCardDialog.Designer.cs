namespace CashierNew.application.view.dialog
{
    partial class PayCardDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayCardDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.amountPane = new System.Windows.Forms.TableLayoutPanel();
            this.lbProductAmount = new System.Windows.Forms.Label();
            this.lbProductAmount_ = new System.Windows.Forms.Label();
            this.pointPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lbPoint = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbPoint = new CashierNew.application.view.widget.MxCombobox(this.components);
            this.checkUsePoint = new CashierNew.application.view.widget.MxCheckBox(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbIncomeAmount = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCoupon = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbCard_ = new System.Windows.Forms.Label();
            this.lbCard = new System.Windows.Forms.Label();
            this.lbMember_ = new System.Windows.Forms.Label();
            this.lbMember = new System.Windows.Forms.Label();
            this.memberPayPane = new System.Windows.Forms.TableLayoutPanel();
            this.boxUseMemberPay = new CashierNew.application.view.widget.MxCheckBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.lbMemberRemainAmount = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.gridView = new CashierNew.application.view.widget.MxDataGridView(this.components);
            this.btnPay = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.amountPane.SuspendLayout();
            this.pointPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.memberPayPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.amountPane, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnPay, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(462, 462);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // amountPane
            // 
            this.amountPane.AutoSize = true;
            this.amountPane.ColumnCount = 6;
            this.tableLayoutPanel1.SetColumnSpan(this.amountPane, 2);
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.amountPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amountPane.Controls.Add(this.lbProductAmount, 5, 4);
            this.amountPane.Controls.Add(this.lbProductAmount_, 4, 4);
            this.amountPane.Controls.Add(this.pointPanel, 3, 5);
            this.amountPane.Controls.Add(this.pictureBox2, 0, 0);
            this.amountPane.Controls.Add(this.label1, 1, 0);
            this.amountPane.Controls.Add(this.lbIncomeAmount, 2, 0);
            this.amountPane.Controls.Add(this.pictureBox3, 3, 0);
            this.amountPane.Controls.Add(this.label3, 4, 0);
            this.amountPane.Controls.Add(this.lbAmount, 5, 1);
            this.amountPane.Controls.Add(this.label2, 1, 1);
            this.amountPane.Controls.Add(this.lbCoupon, 2, 1);
            this.amountPane.Controls.Add(this.label6, 4, 1);
            this.amountPane.Controls.Add(this.lbCard_, 4, 2);
            this.amountPane.Controls.Add(this.lbCard, 5, 2);
            this.amountPane.Controls.Add(this.lbMember_, 4, 3);
            this.amountPane.Controls.Add(this.lbMember, 5, 3);
            this.amountPane.Controls.Add(this.memberPayPane, 0, 2);
            this.amountPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amountPane.Location = new System.Drawing.Point(10, 10);
            this.amountPane.Margin = new System.Windows.Forms.Padding(0);
            this.amountPane.Name = "amountPane";
            this.amountPane.Padding = new System.Windows.Forms.Padding(10);
            this.amountPane.RowCount = 6;
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.amountPane.Size = new System.Drawing.Size(442, 148);
            this.amountPane.TabIndex = 0;
            // 
            // lbProductAmount
            // 
            this.lbProductAmount.AutoSize = true;
            this.lbProductAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProductAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbProductAmount.Location = new System.Drawing.Point(329, 94);
            this.lbProductAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbProductAmount.Name = "lbProductAmount";
            this.lbProductAmount.Size = new System.Drawing.Size(103, 20);
            this.lbProductAmount.TabIndex = 19;
            this.lbProductAmount.Text = "￥0.00";
            // 
            // lbProductAmount_
            // 
            this.lbProductAmount_.AutoSize = true;
            this.lbProductAmount_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProductAmount_.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbProductAmount_.Location = new System.Drawing.Point(250, 94);
            this.lbProductAmount_.Margin = new System.Windows.Forms.Padding(0);
            this.lbProductAmount_.Name = "lbProductAmount_";
            this.lbProductAmount_.Size = new System.Drawing.Size(79, 20);
            this.lbProductAmount_.TabIndex = 18;
            this.lbProductAmount_.Text = "分时优惠：";
            // 
            // pointPanel
            // 
            this.pointPanel.ColumnCount = 4;
            this.amountPane.SetColumnSpan(this.pointPanel, 3);
            this.pointPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pointPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pointPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pointPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pointPanel.Controls.Add(this.lbPoint, 3, 0);
            this.pointPanel.Controls.Add(this.label23, 2, 0);
            this.pointPanel.Controls.Add(this.cbPoint, 1, 0);
            this.pointPanel.Controls.Add(this.checkUsePoint, 0, 0);
            this.pointPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointPanel.Location = new System.Drawing.Point(226, 114);
            this.pointPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pointPanel.Name = "pointPanel";
            this.pointPanel.RowCount = 1;
            this.pointPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pointPanel.Size = new System.Drawing.Size(206, 24);
            this.pointPanel.TabIndex = 17;
            // 
            // lbPoint
            // 
            this.lbPoint.AutoSize = true;
            this.lbPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPoint.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lbPoint.Location = new System.Drawing.Point(149, 0);
            this.lbPoint.Margin = new System.Windows.Forms.Padding(0);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(57, 24);
            this.lbPoint.TabIndex = 6;
            this.lbPoint.Text = "-￥888.88";
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label23.Location = new System.Drawing.Point(97, 0);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 24);
            this.label23.TabIndex = 5;
            this.label23.Text = "积分抵扣";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPoint
            // 
            this.cbPoint.BackColor = System.Drawing.Color.White;
            this.cbPoint.Data = null;
            this.cbPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPoint.DropDownHeight = 260;
            this.cbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPoint.DropDownWidth = 89;
            this.cbPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPoint.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbPoint.FormattingEnabled = true;
            this.cbPoint.IntegralHeight = false;
            this.cbPoint.Location = new System.Drawing.Point(49, 0);
            this.cbPoint.Margin = new System.Windows.Forms.Padding(0);
            this.cbPoint.Name = "cbPoint";
            this.cbPoint.Size = new System.Drawing.Size(48, 27);
            this.cbPoint.TabIndex = 2;
            this.cbPoint.SelectedIndexChanged += new System.EventHandler(this.cbPoint_SelectedIndexChanged);
            // 
            // checkUsePoint
            // 
            this.checkUsePoint.AutoSize = true;
            this.checkUsePoint.Data = null;
            this.checkUsePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkUsePoint.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.checkUsePoint.Location = new System.Drawing.Point(0, 0);
            this.checkUsePoint.Margin = new System.Windows.Forms.Padding(0);
            this.checkUsePoint.Name = "checkUsePoint";
            this.checkUsePoint.Size = new System.Drawing.Size(49, 24);
            this.checkUsePoint.TabIndex = 1;
            this.checkUsePoint.Text = "使用";
            this.checkUsePoint.UseVisualStyleBackColor = true;
            this.checkUsePoint.CheckedChanged += new System.EventHandler(this.checkUsePoint_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::CashierNew.Properties.Resources.cash_icon;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(10, 10);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.Location = new System.Drawing.Point(34, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "实收金额：";
            // 
            // lbIncomeAmount
            // 
            this.lbIncomeAmount.AutoSize = true;
            this.lbIncomeAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIncomeAmount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbIncomeAmount.Location = new System.Drawing.Point(124, 10);
            this.lbIncomeAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbIncomeAmount.Name = "lbIncomeAmount";
            this.lbIncomeAmount.Size = new System.Drawing.Size(102, 24);
            this.lbIncomeAmount.TabIndex = 2;
            this.lbIncomeAmount.Text = "￥0.01";
            this.lbIncomeAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::CashierNew.Properties.Resources.money_gray_icon;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Location = new System.Drawing.Point(226, 10);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(250, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "优惠明细";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbAmount.Location = new System.Drawing.Point(329, 34);
            this.lbAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(103, 20);
            this.lbAmount.TabIndex = 5;
            this.lbAmount.Text = "￥0.00";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(34, 34);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "优惠合计：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCoupon
            // 
            this.lbCoupon.AutoSize = true;
            this.lbCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCoupon.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCoupon.Location = new System.Drawing.Point(124, 34);
            this.lbCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.lbCoupon.Name = "lbCoupon";
            this.lbCoupon.Size = new System.Drawing.Size(102, 20);
            this.lbCoupon.TabIndex = 7;
            this.lbCoupon.Text = "￥0.00";
            this.lbCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.Location = new System.Drawing.Point(250, 34);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "应收金额：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCard_
            // 
            this.lbCard_.AutoSize = true;
            this.lbCard_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCard_.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCard_.Location = new System.Drawing.Point(250, 54);
            this.lbCard_.Margin = new System.Windows.Forms.Padding(0);
            this.lbCard_.Name = "lbCard_";
            this.lbCard_.Size = new System.Drawing.Size(79, 20);
            this.lbCard_.TabIndex = 9;
            this.lbCard_.Text = "优 惠  券：";
            this.lbCard_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCard
            // 
            this.lbCard.AutoSize = true;
            this.lbCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCard.Location = new System.Drawing.Point(329, 54);
            this.lbCard.Margin = new System.Windows.Forms.Padding(0);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(103, 20);
            this.lbCard.TabIndex = 10;
            this.lbCard.Text = "￥0.00";
            this.lbCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMember_
            // 
            this.lbMember_.AutoSize = true;
            this.lbMember_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMember_.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMember_.Location = new System.Drawing.Point(250, 74);
            this.lbMember_.Margin = new System.Windows.Forms.Padding(0);
            this.lbMember_.Name = "lbMember_";
            this.lbMember_.Size = new System.Drawing.Size(79, 20);
            this.lbMember_.TabIndex = 11;
            this.lbMember_.Text = "会员折扣：";
            // 
            // lbMember
            // 
            this.lbMember.AutoSize = true;
            this.lbMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMember.Location = new System.Drawing.Point(329, 74);
            this.lbMember.Margin = new System.Windows.Forms.Padding(0);
            this.lbMember.Name = "lbMember";
            this.lbMember.Size = new System.Drawing.Size(103, 20);
            this.lbMember.TabIndex = 12;
            this.lbMember.Text = "￥0.00";
            // 
            // memberPayPane
            // 
            this.memberPayPane.AutoSize = true;
            this.memberPayPane.ColumnCount = 3;
            this.amountPane.SetColumnSpan(this.memberPayPane, 3);
            this.memberPayPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.memberPayPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.memberPayPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.memberPayPane.Controls.Add(this.boxUseMemberPay, 0, 0);
            this.memberPayPane.Controls.Add(this.label8, 1, 1);
            this.memberPayPane.Controls.Add(this.lbMemberRemainAmount, 2, 1);
            this.memberPayPane.Dock = System.Windows.Forms.DockStyle.Top;
            this.memberPayPane.Location = new System.Drawing.Point(10, 54);
            this.memberPayPane.Margin = new System.Windows.Forms.Padding(0);
            this.memberPayPane.Name = "memberPayPane";
            this.memberPayPane.RowCount = 2;
            this.amountPane.SetRowSpan(this.memberPayPane, 4);
            this.memberPayPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.memberPayPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.memberPayPane.Size = new System.Drawing.Size(216, 48);
            this.memberPayPane.TabIndex = 15;
            // 
            // boxUseMemberPay
            // 
            this.boxUseMemberPay.AutoSize = true;
            this.memberPayPane.SetColumnSpan(this.boxUseMemberPay, 3);
            this.boxUseMemberPay.Data = null;
            this.boxUseMemberPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boxUseMemberPay.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.boxUseMemberPay.Location = new System.Drawing.Point(5, 0);
            this.boxUseMemberPay.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.boxUseMemberPay.Name = "boxUseMemberPay";
            this.boxUseMemberPay.Size = new System.Drawing.Size(211, 24);
            this.boxUseMemberPay.TabIndex = 0;
            this.boxUseMemberPay.Text = "会员钱包(H)";
            this.boxUseMemberPay.UseVisualStyleBackColor = true;
            this.boxUseMemberPay.Click += new System.EventHandler(this.boxUseMemberPay_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.Location = new System.Drawing.Point(20, 24);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 24);
            this.label8.TabIndex = 2;
            this.label8.Text = "余额：";
            // 
            // lbMemberRemainAmount
            // 
            this.lbMemberRemainAmount.AutoSize = true;
            this.lbMemberRemainAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMemberRemainAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMemberRemainAmount.Location = new System.Drawing.Point(71, 24);
            this.lbMemberRemainAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbMemberRemainAmount.Name = "lbMemberRemainAmount";
            this.lbMemberRemainAmount.Size = new System.Drawing.Size(145, 24);
            this.lbMemberRemainAmount.TabIndex = 3;
            this.lbMemberRemainAmount.Text = "￥0.00";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CashierNew.Properties.Resources.vip_gray_icon;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(10, 158);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbName.Location = new System.Drawing.Point(34, 168);
            this.lbName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(418, 20);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "某某的优惠券";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridView
            // 
            this.gridView.AddSource = null;
            this.gridView.AutoScroll = true;
            this.gridView.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.gridView, 2);
            this.gridView.DataGridViewItem = null;
            this.gridView.DataSource = null;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.IsAddClickColor = true;
            this.gridView.IsInvalidatedMonitor = false;
            this.gridView.IsInverse = true;
            this.gridView.Location = new System.Drawing.Point(10, 198);
            this.gridView.Margin = new System.Windows.Forms.Padding(0);
            this.gridView.Name = "gridView";
            this.gridView.SelectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(237)))));
            this.gridView.SelectIndex = -1;
            this.gridView.Size = new System.Drawing.Size(442, 222);
            this.gridView.Source = ((System.Collections.Generic.List<object>)(resources.GetObject("gridView.Source")));
            this.gridView.Spacing = 10;
            this.gridView.TabIndex = 3;
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnPay, 2);
            this.btnPay.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPay.DownBack = null;
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnPay.IsDrawGlass = false;
            this.btnPay.IsLimit = false;
            this.btnPay.Location = new System.Drawing.Point(10, 420);
            this.btnPay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPay.MouseBack = null;
            this.btnPay.Name = "btnPay";
            this.btnPay.NormlBack = null;
            this.btnPay.PressForeColor = System.Drawing.Color.Empty;
            this.btnPay.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnPay.Selectable = false;
            this.btnPay.Size = new System.Drawing.Size(442, 32);
            this.btnPay.TabIndex = 4;
            this.btnPay.Text = "立即支付(Enter)";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // PayCardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(470, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PayCardDialog";
            this.Text = "选择优惠券";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.amountPane.ResumeLayout(false);
            this.amountPane.PerformLayout();
            this.pointPanel.ResumeLayout(false);
            this.pointPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.memberPayPane.ResumeLayout(false);
            this.memberPayPane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel amountPane;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbName;
        private CashierNew.application.view.widget.MxDataGridView gridView;
        private CashierNew.application.view.widget.MxButton btnPay;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbIncomeAmount;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbCoupon;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbCard_;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.Label lbMember_;
        private System.Windows.Forms.Label lbMember;
        private System.Windows.Forms.TableLayoutPanel memberPayPane;
        private CashierNew.application.view.widget.MxCheckBox boxUseMemberPay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbMemberRemainAmount;
        private System.Windows.Forms.TableLayoutPanel pointPanel;
        private CashierNew.application.view.widget.MxCheckBox checkUsePoint;
        private CashierNew.application.view.widget.MxCombobox cbPoint;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.Label lbProductAmount;
        private System.Windows.Forms.Label lbProductAmount_;
    }
}
