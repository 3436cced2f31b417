namespace CashierNew.application.view.form
{
    partial class ChildMember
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
            this.etSearch = new CashierNew.application.view.widget.EditText();
            this.btnSearch = new CashierNew.application.view.widget.MxButton();
            this.lvMember = new System.Windows.Forms.ListView();
            this.lbNone = new System.Windows.Forms.Label();
            this.tpPage = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.tpPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tpSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbNone, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lvMember, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tpPage, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(837, 540);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tpSearch
            // 
            this.tpSearch.ColumnCount = 2;
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tpSearch.Controls.Add(this.etSearch, 0, 0);
            this.tpSearch.Controls.Add(this.btnSearch, 1, 0);
            this.tpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.RowCount = 1;
            this.tpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // etSearch
            // 
            this.etSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etSearch.HintText = "请输入会员手机号/会员卡号/昵称";
            this.etSearch.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etSearch.IsDrawBorder = true;
            this.etSearch.Margin = new System.Windows.Forms.Padding(0, 8, 10, 8);
            this.etSearch.MaxLength = 32;
            this.etSearch.Name = "etSearch";
            this.etSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询(Enter)";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbNone
            // 
            this.lbNone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNone.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbNone.Name = "lbNone";
            this.lbNone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvMember
            // 
            this.lvMember.Columns.Add("昵称", 120);
            this.lvMember.Columns.Add("手机号", 120);
            this.lvMember.Columns.Add("会员卡号", 140);
            this.lvMember.Columns.Add("等级", 90);
            this.lvMember.Columns.Add("余额", 90);
            this.lvMember.Columns.Add("积分", 80);
            this.lvMember.Columns.Add("注册时间", 150);
            this.lvMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvMember.FullRowSelect = true;
            this.lvMember.HideSelection = false;
            this.lvMember.MultiSelect = false;
            this.lvMember.Name = "lvMember";
            this.lvMember.TabIndex = 3;
            this.lvMember.View = System.Windows.Forms.View.Details;
            this.lvMember.ItemActivate += new System.EventHandler(this.lvMember_ItemActivate);
            // 
            // tpPage
            // 
            this.tpPage.ColumnCount = 5;
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpPage.Controls.Add(this.btnPrev, 1, 0);
            this.tpPage.Controls.Add(this.lbPage, 2, 0);
            this.tpPage.Controls.Add(this.btnNext, 3, 0);
            this.tpPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPage.Margin = new System.Windows.Forms.Padding(0);
            this.tpPage.Name = "tpPage";
            this.tpPage.RowCount = 1;
            this.tpPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lbPage
            // 
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbPage.Name = "lbPage";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(837, 540);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildMember";
            this.Text = "ChildMember";
            this.tpSearch.ResumeLayout(false);
            this.tpPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tpSearch;
        private CashierNew.application.view.widget.EditText etSearch;
        private CashierNew.application.view.widget.MxButton btnSearch;
        private System.Windows.Forms.Label lbNone;
        private System.Windows.Forms.ListView lvMember;
        private System.Windows.Forms.TableLayoutPanel tpPage;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnNext;
    }
}
