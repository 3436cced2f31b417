namespace CashierNew.application.view.form
{
    partial class ChildMemberRecharge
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
            this.tpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.etMember = new CashierNew.application.view.widget.EditText();
            this.btnFindMember = new CashierNew.application.view.widget.MxButton();
            this.lbMember = new System.Windows.Forms.Label();
            this.tpWallet = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWallet = new System.Windows.Forms.ComboBox();
            this.gridView = new CashierNew.application.view.widget.MxDataGridView(this.components);
            this.lbSelect = new System.Windows.Forms.Label();
            this.flButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPay = new CashierNew.application.view.widget.MxButton();
            this.btnRemark = new CashierNew.application.view.widget.MxButton();
            this.btnCustom = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.tpWallet.SuspendLayout();
            this.flButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tpSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMember, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpWallet, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridView, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbSelect, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flButtons, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tpSearch
            // 
            this.tpSearch.ColumnCount = 2;
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tpSearch.Controls.Add(this.etMember, 0, 0);
            this.tpSearch.Controls.Add(this.btnFindMember, 1, 0);
            this.tpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.RowCount = 1;
            this.tpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // etMember
            // 
            this.etMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etMember.HintText = "请输入会员手机号/会员卡号";
            this.etMember.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etMember.IsDrawBorder = true;
            this.etMember.Margin = new System.Windows.Forms.Padding(0, 6, 10, 6);
            this.etMember.MaxLength = 32;
            this.etMember.Name = "etMember";
            this.etMember.TabIndex = 1;
            // 
            // btnFindMember
            // 
            this.btnFindMember.BackColor = System.Drawing.Color.Transparent;
            this.btnFindMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFindMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnFindMember.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnFindMember.Name = "btnFindMember";
            this.btnFindMember.TabIndex = 2;
            this.btnFindMember.Text = "查找会员";
            this.btnFindMember.UseVisualStyleBackColor = false;
            this.btnFindMember.Click += new System.EventHandler(this.btnFindMember_Click);
            // 
            // lbMember
            // 
            this.lbMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbMember.Name = "lbMember";
            this.lbMember.Text = "请先查找要充值的会员";
            this.lbMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpWallet
            // 
            this.tpWallet.ColumnCount = 2;
            this.tpWallet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpWallet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpWallet.Controls.Add(this.label1, 0, 0);
            this.tpWallet.Controls.Add(this.cbWallet, 1, 0);
            this.tpWallet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpWallet.Margin = new System.Windows.Forms.Padding(0);
            this.tpWallet.Name = "tpWallet";
            this.tpWallet.RowCount = 1;
            this.tpWallet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Name = "label1";
            this.label1.Text = "储值卡：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbWallet
            // 
            this.cbWallet.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbWallet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallet.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cbWallet.Name = "cbWallet";
            this.cbWallet.TabIndex = 3;
            this.cbWallet.SelectedIndexChanged += new System.EventHandler(this.cbWallet_SelectedIndexChanged);
            // 
            // gridView
            // 
            this.gridView.AutoScroll = true;
            this.gridView.ColumnCount = 3;
            this.gridView.DataGridViewItem = null;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.Name = "gridView";
            this.gridView.TabIndex = 4;
            // 
            // lbSelect
            // 
            this.lbSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSelect.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flButtons
            // 
            this.flButtons.Controls.Add(this.btnPay);
            this.flButtons.Controls.Add(this.btnRemark);
            this.flButtons.Controls.Add(this.btnCustom);
            this.flButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flButtons.Name = "flButtons";
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.Transparent;
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnPay.Margin = new System.Windows.Forms.Padding(10, 8, 0, 8);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(140, 34);
            this.btnPay.TabIndex = 7;
            this.btnPay.Text = "扫码收款(Enter)";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnRemark
            // 
            this.btnRemark.BackColor = System.Drawing.Color.Transparent;
            this.btnRemark.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnRemark.Margin = new System.Windows.Forms.Padding(10, 8, 0, 8);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(100, 34);
            this.btnRemark.TabIndex = 6;
            this.btnRemark.Text = "备注";
            this.btnRemark.UseVisualStyleBackColor = false;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // btnCustom
            // 
            this.btnCustom.BackColor = System.Drawing.Color.Transparent;
            this.btnCustom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCustom.Margin = new System.Windows.Forms.Padding(10, 8, 0, 8);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(120, 34);
            this.btnCustom.TabIndex = 5;
            this.btnCustom.Text = "自定义金额";
            this.btnCustom.UseVisualStyleBackColor = false;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // ChildMemberRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildMemberRecharge";
            this.Text = "ChildMemberRecharge";
            this.tpSearch.ResumeLayout(false);
            this.tpWallet.ResumeLayout(false);
            this.flButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tpSearch;
        private CashierNew.application.view.widget.EditText etMember;
        private CashierNew.application.view.widget.MxButton btnFindMember;
        private System.Windows.Forms.Label lbMember;
        private System.Windows.Forms.TableLayoutPanel tpWallet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbWallet;
        private CashierNew.application.view.widget.MxDataGridView gridView;
        private System.Windows.Forms.Label lbSelect;
        private System.Windows.Forms.FlowLayoutPanel flButtons;
        private CashierNew.application.view.widget.MxButton btnPay;
        private CashierNew.application.view.widget.MxButton btnRemark;
        private CashierNew.application.view.widget.MxButton btnCustom;
    }
}
