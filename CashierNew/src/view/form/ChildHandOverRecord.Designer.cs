namespace CashierNew.application.view.form
{
    partial class ChildHandOverRecord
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
            this.flFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.chIndex = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chCreate = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chPrint = new System.Windows.Forms.ColumnHeader();
            this.tpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnBack = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flFilter.SuspendLayout();
            this.tpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flFilter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpBottom, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flFilter
            // 
            this.flFilter.Controls.Add(this.label1);
            this.flFilter.Controls.Add(this.dtStart);
            this.flFilter.Controls.Add(this.label2);
            this.flFilter.Controls.Add(this.dtEnd);
            this.flFilter.Controls.Add(this.btnSearch);
            this.flFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flFilter.Margin = new System.Windows.Forms.Padding(0);
            this.flFilter.Name = "flFilter";
            this.flFilter.Padding = new System.Windows.Forms.Padding(10, 8, 0, 0);
            this.flFilter.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 24);
            this.label1.Text = "开始时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(160, 24);
            this.dtStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 24);
            this.label2.Text = "结束时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(160, 24);
            this.dtEnd.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Margin = new System.Windows.Forms.Padding(8, 1, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvRecord
            // 
            this.lvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIndex,
            this.chName,
            this.chStart,
            this.chEnd,
            this.chCreate,
            this.chAmount,
            this.chPrint});
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRecord.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.TabIndex = 4;
            this.lvRecord.UseCompatibleStateImageBehavior = false;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            // 
            // chIndex
            // 
            this.chIndex.Text = "序号";
            this.chIndex.Width = 50;
            // 
            // chName
            // 
            this.chName.Text = "收银员";
            this.chName.Width = 100;
            // 
            // chStart
            // 
            this.chStart.Text = "开始时间";
            this.chStart.Width = 140;
            // 
            // chEnd
            // 
            this.chEnd.Text = "结束时间";
            this.chEnd.Width = 140;
            // 
            // chCreate
            // 
            this.chCreate.Text = "交班时间";
            this.chCreate.Width = 140;
            // 
            // chAmount
            // 
            this.chAmount.Text = "金额";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 100;
            // 
            // chPrint
            // 
            this.chPrint.Text = "打印次数";
            this.chPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chPrint.Width = 80;
            // 
            // tpBottom
            // 
            this.tpBottom.ColumnCount = 4;
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tpBottom.Controls.Add(this.btnBack, 0, 0);
            this.tpBottom.Controls.Add(this.lbPage, 1, 0);
            this.tpBottom.Controls.Add(this.btnPrev, 2, 0);
            this.tpBottom.Controls.Add(this.btnNext, 3, 0);
            this.tpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tpBottom.Name = "tpBottom";
            this.tpBottom.RowCount = 1;
            this.tpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpBottom.TabIndex = 5;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 30);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lbPage
            // 
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPage.Name = "lbPage";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(68, 30);
            this.btnPrev.TabIndex = 7;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(68, 30);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildHandOverRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChildHandOverRecord";
            this.Text = "交班记录";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flFilter.ResumeLayout(false);
            this.tpBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.ColumnHeader chIndex;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.ColumnHeader chCreate;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.ColumnHeader chPrint;
        private System.Windows.Forms.TableLayoutPanel tpBottom;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
    }
}
