namespace CashierNew.application.view.form
{
    partial class ChildGet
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flCode = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnTake = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.flFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.tpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flCode.SuspendLayout();
            this.flFilter.SuspendLayout();
            this.tpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flFilter, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tpBottom, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flCode
            // 
            this.flCode.Controls.Add(this.label1);
            this.flCode.Controls.Add(this.tbCode);
            this.flCode.Controls.Add(this.btnTake);
            this.flCode.Controls.Add(this.btnSave);
            this.flCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flCode.Margin = new System.Windows.Forms.Padding(0);
            this.flCode.Name = "flCode";
            this.flCode.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            // 
            // label1
            // 
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 32);
            this.label1.Text = "取物码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCode
            // 
            this.tbCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbCode.MaxLength = 500;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(260, 25);
            this.tbCode.TabIndex = 0;
            // 
            // btnTake
            // 
            this.btnTake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTake.Name = "btnTake";
            this.btnTake.Size = new System.Drawing.Size(90, 30);
            this.btnTake.TabIndex = 1;
            this.btnTake.Text = "取物(Enter)";
            this.btnTake.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "寄存列表";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // flFilter
            // 
            this.flFilter.Controls.Add(this.label2);
            this.flFilter.Controls.Add(this.dtStart);
            this.flFilter.Controls.Add(this.label3);
            this.flFilter.Controls.Add(this.dtEnd);
            this.flFilter.Controls.Add(this.btnSearch);
            this.flFilter.Controls.Add(this.btnCancel);
            this.flFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flFilter.Margin = new System.Windows.Forms.Padding(0);
            this.flFilter.Name = "flFilter";
            // 
            // label2
            // 
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 32);
            this.label2.Text = "取物时间：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(160, 25);
            this.dtStart.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 32);
            this.label3.Text = "至";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtEnd
            // 
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(160, 25);
            this.dtEnd.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 30);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消取物";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvRecord
            // 
            this.lvRecord.Columns.Add("物品", 150);
            this.lvRecord.Columns.Add("取出", 60);
            this.lvRecord.Columns.Add("剩余", 60);
            this.lvRecord.Columns.Add("手机号", 100);
            this.lvRecord.Columns.Add("仓库", 80);
            this.lvRecord.Columns.Add("包厢号", 70);
            this.lvRecord.Columns.Add("操作员", 80);
            this.lvRecord.Columns.Add("取物时间", 140);
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.GridLines = true;
            this.lvRecord.HideSelection = false;
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.TabIndex = 7;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            // 
            // tpBottom
            // 
            this.tpBottom.ColumnCount = 3;
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tpBottom.Controls.Add(this.lbPage, 0, 0);
            this.tpBottom.Controls.Add(this.btnPrev, 1, 0);
            this.tpBottom.Controls.Add(this.btnNext, 2, 0);
            this.tpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tpBottom.Name = "tpBottom";
            this.tpBottom.RowCount = 1;
            this.tpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbPage
            // 
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPage.Name = "lbPage";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrev
            // 
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 30);
            this.btnPrev.TabIndex = 8;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 30);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildGet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildGet";
            this.Text = "寄存取物";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flCode.ResumeLayout(false);
            this.flCode.PerformLayout();
            this.flFilter.ResumeLayout(false);
            this.tpBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Button btnTake;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.FlowLayoutPanel flFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.TableLayoutPanel tpBottom;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
    }
}
