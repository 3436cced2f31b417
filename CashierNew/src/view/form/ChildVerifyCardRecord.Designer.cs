namespace CashierNew.application.view.form
{
    partial class ChildVerifyCardRecord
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
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new CashierNew.application.view.widget.MxButton();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.tpPage = new System.Windows.Forms.TableLayoutPanel();
            this.lbTips = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpPage, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tpSearch
            // 
            this.tpSearch.ColumnCount = 4;
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tpSearch.Controls.Add(this.etSearch, 0, 0);
            this.tpSearch.Controls.Add(this.dtStart, 1, 0);
            this.tpSearch.Controls.Add(this.dtEnd, 2, 0);
            this.tpSearch.Controls.Add(this.btnSearch, 3, 0);
            this.tpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.RowCount = 1;
            this.tpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // etSearch
            // 
            this.etSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etSearch.HintText = "卡券名称/会员手机号";
            this.etSearch.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etSearch.IsDrawBorder = true;
            this.etSearch.Margin = new System.Windows.Forms.Padding(0, 6, 10, 6);
            this.etSearch.MaxLength = 32;
            this.etSearch.Name = "etSearch";
            this.etSearch.TabIndex = 1;
            // 
            // dtStart
            // 
            this.dtStart.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtStart.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Name = "dtStart";
            this.dtStart.TabIndex = 2;
            // 
            // dtEnd
            // 
            this.dtEnd.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(10, 8, 0, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvRecord
            // 
            this.lvRecord.Columns.Add("卡券名称", 160);
            this.lvRecord.Columns.Add("类型", 90);
            this.lvRecord.Columns.Add("会员", 100);
            this.lvRecord.Columns.Add("手机号", 110);
            this.lvRecord.Columns.Add("核销时间", 150);
            this.lvRecord.Columns.Add("门店", 110);
            this.lvRecord.Columns.Add("操作员", 90);
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecord.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.HideSelection = false;
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.TabIndex = 1;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            this.lvRecord.ItemActivate += new System.EventHandler(this.lvRecord_ItemActivate);
            // 
            // tpPage
            // 
            this.tpPage.ColumnCount = 4;
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.Controls.Add(this.lbTips, 0, 0);
            this.tpPage.Controls.Add(this.btnPrev, 1, 0);
            this.tpPage.Controls.Add(this.lbPage, 2, 0);
            this.tpPage.Controls.Add(this.btnNext, 3, 0);
            this.tpPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPage.Margin = new System.Windows.Forms.Padding(0);
            this.tpPage.Name = "tpPage";
            this.tpPage.RowCount = 1;
            this.tpPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTips.Name = "lbTips";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabIndex = 5;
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
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildVerifyCardRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildVerifyCardRecord";
            this.Text = "ChildVerifyCardRecord";
            this.tpSearch.ResumeLayout(false);
            this.tpPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tpSearch;
        private CashierNew.application.view.widget.EditText etSearch;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private CashierNew.application.view.widget.MxButton btnSearch;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.TableLayoutPanel tpPage;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnNext;
    }
}
