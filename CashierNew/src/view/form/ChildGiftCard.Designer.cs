namespace CashierNew.application.view.form
{
    partial class ChildGiftCard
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
            this.lvCard = new System.Windows.Forms.ListView();
            this.tpRight = new System.Windows.Forms.TableLayoutPanel();
            this.lbCardTitle = new System.Windows.Forms.Label();
            this.pbQr = new System.Windows.Forms.PictureBox();
            this.btnFreshQr = new CashierNew.application.view.widget.MxButton();
            this.etMember = new CashierNew.application.view.widget.EditText();
            this.btnFindMember = new CashierNew.application.view.widget.MxButton();
            this.lbMember = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.btnGive = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.lvCard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tpRight, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lvCard
            // 
            this.lvCard.Columns.Add("卡券名称", 170);
            this.lvCard.Columns.Add("类型", 80);
            this.lvCard.Columns.Add("有效期", 150);
            this.lvCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvCard.FullRowSelect = true;
            this.lvCard.HideSelection = false;
            this.lvCard.MultiSelect = false;
            this.lvCard.Name = "lvCard";
            this.lvCard.TabIndex = 1;
            this.lvCard.View = System.Windows.Forms.View.Details;
            this.lvCard.SelectedIndexChanged += new System.EventHandler(this.lvCard_SelectedIndexChanged);
            // 
            // tpRight
            // 
            this.tpRight.ColumnCount = 2;
            this.tpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tpRight.Controls.Add(this.lbCardTitle, 0, 0);
            this.tpRight.Controls.Add(this.pbQr, 0, 1);
            this.tpRight.Controls.Add(this.btnFreshQr, 0, 2);
            this.tpRight.Controls.Add(this.etMember, 0, 3);
            this.tpRight.Controls.Add(this.btnFindMember, 1, 3);
            this.tpRight.Controls.Add(this.lbMember, 0, 4);
            this.tpRight.Controls.Add(this.label1, 0, 5);
            this.tpRight.Controls.Add(this.nudCount, 1, 5);
            this.tpRight.Controls.Add(this.btnGive, 0, 6);
            this.tpRight.SetColumnSpan(this.lbCardTitle, 2);
            this.tpRight.SetColumnSpan(this.pbQr, 2);
            this.tpRight.SetColumnSpan(this.btnFreshQr, 2);
            this.tpRight.SetColumnSpan(this.lbMember, 2);
            this.tpRight.SetColumnSpan(this.btnGive, 2);
            this.tpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpRight.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tpRight.Name = "tpRight";
            this.tpRight.RowCount = 8;
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbCardTitle
            // 
            this.lbCardTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCardTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbCardTitle.Name = "lbCardTitle";
            this.lbCardTitle.Text = "请选择要赠送的优惠券";
            this.lbCardTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbQr
            // 
            this.pbQr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbQr.Name = "pbQr";
            this.pbQr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbQr.TabStop = false;
            // 
            // btnFreshQr
            // 
            this.btnFreshQr.BackColor = System.Drawing.Color.Transparent;
            this.btnFreshQr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFreshQr.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnFreshQr.Margin = new System.Windows.Forms.Padding(40, 6, 40, 6);
            this.btnFreshQr.Name = "btnFreshQr";
            this.btnFreshQr.TabIndex = 2;
            this.btnFreshQr.Text = "刷新领券码";
            this.btnFreshQr.UseVisualStyleBackColor = false;
            this.btnFreshQr.Click += new System.EventHandler(this.btnFreshQr_Click);
            // 
            // etMember
            // 
            this.etMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etMember.HintText = "会员手机号/卡号";
            this.etMember.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etMember.IsDrawBorder = true;
            this.etMember.Margin = new System.Windows.Forms.Padding(0, 6, 6, 6);
            this.etMember.MaxLength = 32;
            this.etMember.Name = "etMember";
            this.etMember.TabIndex = 3;
            // 
            // btnFindMember
            // 
            this.btnFindMember.BackColor = System.Drawing.Color.Transparent;
            this.btnFindMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFindMember.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnFindMember.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnFindMember.Name = "btnFindMember";
            this.btnFindMember.TabIndex = 4;
            this.btnFindMember.Text = "查找";
            this.btnFindMember.UseVisualStyleBackColor = false;
            this.btnFindMember.Click += new System.EventHandler(this.btnFindMember_Click);
            // 
            // lbMember
            // 
            this.lbMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMember.Name = "lbMember";
            this.lbMember.Text = "未选择会员";
            this.lbMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Name = "label1";
            this.label1.Text = "赠送张数：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudCount
            // 
            this.nudCount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudCount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudCount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.TabIndex = 5;
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnGive
            // 
            this.btnGive.BackColor = System.Drawing.Color.Transparent;
            this.btnGive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGive.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnGive.Margin = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.btnGive.Name = "btnGive";
            this.btnGive.TabIndex = 6;
            this.btnGive.Text = "赠送给会员";
            this.btnGive.UseVisualStyleBackColor = false;
            this.btnGive.Click += new System.EventHandler(this.btnGive_Click);
            // 
            // ChildGiftCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildGiftCard";
            this.Text = "ChildGiftCard";
            ((System.ComponentModel.ISupportInitialize)(this.pbQr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.tpRight.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView lvCard;
        private System.Windows.Forms.TableLayoutPanel tpRight;
        private System.Windows.Forms.Label lbCardTitle;
        private System.Windows.Forms.PictureBox pbQr;
        private CashierNew.application.view.widget.MxButton btnFreshQr;
        private CashierNew.application.view.widget.EditText etMember;
        private CashierNew.application.view.widget.MxButton btnFindMember;
        private System.Windows.Forms.Label lbMember;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudCount;
        private CashierNew.application.view.widget.MxButton btnGive;
    }
}
