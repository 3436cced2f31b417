namespace CashierNew.application.view.form
{
    partial class ChildSettle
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
            this.label3 = new System.Windows.Forms.Label();
            this.cbStaff = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.flSum = new System.Windows.Forms.FlowLayoutPanel();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.flFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flFilter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flSum, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flFilter
            // 
            this.flFilter.Controls.Add(this.label1);
            this.flFilter.Controls.Add(this.dtStart);
            this.flFilter.Controls.Add(this.label2);
            this.flFilter.Controls.Add(this.dtEnd);
            this.flFilter.Controls.Add(this.label3);
            this.flFilter.Controls.Add(this.cbStaff);
            this.flFilter.Controls.Add(this.btnSearch);
            this.flFilter.Controls.Add(this.btnPrint);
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
            this.label1.Size = new System.Drawing.Size(56, 24);
            this.label1.Text = "开始时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(133, 24);
            this.dtStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.Text = "结束时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(133, 24);
            this.dtEnd.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 24);
            this.label3.Text = "收银员";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStaff
            // 
            this.cbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStaff.Name = "cbStaff";
            this.cbStaff.Size = new System.Drawing.Size(100, 24);
            this.cbStaff.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Margin = new System.Windows.Forms.Padding(8, 1, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(48, 28);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(48, 28);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // flSum
            // 
            this.flSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flSum.Margin = new System.Windows.Forms.Padding(0);
            this.flSum.Name = "flSum";
            this.flSum.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.flSum.TabIndex = 1;
            // 
            // lvRecord
            // 
            this.lvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chCount,
            this.chAmount});
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRecord.Margin = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.TabIndex = 2;
            this.lvRecord.UseCompatibleStateImageBehavior = false;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            // 
            // chTitle
            // 
            this.chTitle.Text = "项目";
            this.chTitle.Width = 300;
            // 
            // chCount
            // 
            this.chCount.Text = "笔数";
            this.chCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chCount.Width = 180;
            // 
            // chAmount
            // 
            this.chAmount.Text = "金额";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 260;
            // 
            // ChildSettle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChildSettle";
            this.Text = "结算";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbStaff;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.FlowLayoutPanel flSum;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ColumnHeader chAmount;
    }
}
