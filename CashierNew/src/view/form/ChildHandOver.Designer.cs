namespace CashierNew.application.view.form
{
    partial class ChildHandOver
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.flSum = new System.Windows.Forms.FlowLayoutPanel();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.flBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnHandOver = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flSum, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flBottom, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lvRecord.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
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
            // flBottom
            // 
            this.flBottom.Controls.Add(this.btnHandOver);
            this.flBottom.Controls.Add(this.btnRecord);
            this.flBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flBottom.Name = "flBottom";
            this.flBottom.Padding = new System.Windows.Forms.Padding(0, 8, 10, 0);
            this.flBottom.TabIndex = 3;
            // 
            // btnHandOver
            // 
            this.btnHandOver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHandOver.Name = "btnHandOver";
            this.btnHandOver.Size = new System.Drawing.Size(120, 34);
            this.btnHandOver.TabIndex = 4;
            this.btnHandOver.Text = "确认交班";
            this.btnHandOver.Click += new System.EventHandler(this.btnHandOver_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(120, 34);
            this.btnRecord.TabIndex = 5;
            this.btnRecord.Text = "交班记录";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // ChildHandOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChildHandOver";
            this.Text = "交班";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.FlowLayoutPanel flSum;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.FlowLayoutPanel flBottom;
        private System.Windows.Forms.Button btnHandOver;
        private System.Windows.Forms.Button btnRecord;
    }
}
