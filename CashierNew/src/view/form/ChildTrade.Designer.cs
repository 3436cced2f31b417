namespace CashierNew.application.view.form
{
    partial class ChildTrade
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
            this.flFilter1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cbStaff = new System.Windows.Forms.ComboBox();
            this.flFilter2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbPayStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSpu = new System.Windows.Forms.ComboBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.tpHead = new System.Windows.Forms.TableLayoutPanel();
            this.tpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lbSum = new System.Windows.Forms.Label();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flFilter1.SuspendLayout();
            this.flFilter2.SuspendLayout();
            this.tpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flFilter1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flFilter2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpHead, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tpBottom, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flFilter1
            // 
            this.flFilter1.Controls.Add(this.label1);
            this.flFilter1.Controls.Add(this.dtStart);
            this.flFilter1.Controls.Add(this.label2);
            this.flFilter1.Controls.Add(this.dtEnd);
            this.flFilter1.Controls.Add(this.label3);
            this.flFilter1.Controls.Add(this.cbStaff);
            this.flFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flFilter1.Margin = new System.Windows.Forms.Padding(0);
            this.flFilter1.Name = "flFilter1";
            this.flFilter1.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.flFilter1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 24);
            this.label1.Text = "开始时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(140, 24);
            this.dtStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 24);
            this.label2.Text = "结束时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(140, 24);
            this.dtEnd.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 24);
            this.label3.Text = "收银员";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStaff
            // 
            this.cbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStaff.Name = "cbStaff";
            this.cbStaff.Size = new System.Drawing.Size(120, 24);
            this.cbStaff.TabIndex = 3;
            // 
            // flFilter2
            // 
            this.flFilter2.Controls.Add(this.label4);
            this.flFilter2.Controls.Add(this.cbPayType);
            this.flFilter2.Controls.Add(this.label5);
            this.flFilter2.Controls.Add(this.cbPayStatus);
            this.flFilter2.Controls.Add(this.label6);
            this.flFilter2.Controls.Add(this.cbSpu);
            this.flFilter2.Controls.Add(this.tbSearch);
            this.flFilter2.Controls.Add(this.btnSearch);
            this.flFilter2.Controls.Add(this.btnReset);
            this.flFilter2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flFilter2.Margin = new System.Windows.Forms.Padding(0);
            this.flFilter2.Name = "flFilter2";
            this.flFilter2.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.flFilter2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 24);
            this.label4.Text = "支付方式";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(80, 24);
            this.cbPayType.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 24);
            this.label5.Text = "支付状态";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPayStatus
            // 
            this.cbPayStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayStatus.Name = "cbPayStatus";
            this.cbPayStatus.Size = new System.Drawing.Size(80, 24);
            this.cbPayStatus.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 24);
            this.label6.Text = "类型";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSpu
            // 
            this.cbSpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpu.Name = "cbSpu";
            this.cbSpu.Size = new System.Drawing.Size(80, 24);
            this.cbSpu.TabIndex = 6;
            // 
            // tbSearch
            // 
            this.tbSearch.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(100, 24);
            this.tbSearch.TabIndex = 7;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(48, 28);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(48, 28);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tpHead
            // 
            this.tpHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpHead.Margin = new System.Windows.Forms.Padding(0);
            this.tpHead.Name = "tpHead";
            this.tpHead.RowCount = 1;
            this.tpHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpHead.TabIndex = 2;
            // 
            // tpBottom
            // 
            this.tpBottom.ColumnCount = 4;
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tpBottom.Controls.Add(this.lbSum, 0, 0);
            this.tpBottom.Controls.Add(this.lbPage, 1, 0);
            this.tpBottom.Controls.Add(this.btnPrev, 2, 0);
            this.tpBottom.Controls.Add(this.btnNext, 3, 0);
            this.tpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tpBottom.Name = "tpBottom";
            this.tpBottom.RowCount = 1;
            this.tpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpBottom.TabIndex = 3;
            // 
            // lbSum
            // 
            this.lbSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSum.Name = "lbSum";
            this.lbSum.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnPrev.TabIndex = 10;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(68, 30);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChildTrade";
            this.Text = "交易流水";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flFilter1.ResumeLayout(false);
            this.flFilter2.ResumeLayout(false);
            this.flFilter2.PerformLayout();
            this.tpBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flFilter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbStaff;
        private System.Windows.Forms.FlowLayoutPanel flFilter2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPayType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbPayStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbSpu;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TableLayoutPanel tpHead;
        private System.Windows.Forms.TableLayoutPanel tpBottom;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
    }
}
