namespace CashierNew.application.view.dialog
{
    partial class OpenInvoiceDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbTradeId = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbIncome = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFee = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbCate = new System.Windows.Forms.ComboBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.flButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelf = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbTradeId, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbIncome, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbFee, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbCate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbResult, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flButton, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.lbResult, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.flButton, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 6, 10, 0);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(412, 332);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "流水号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTradeId
            // 
            this.lbTradeId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTradeId.Name = "lbTradeId";
            this.lbTradeId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "实收金额";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbIncome
            // 
            this.lbIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIncome.Name = "lbIncome";
            this.lbIncome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "开票金额";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFee
            // 
            this.tbFee.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbFee.Name = "tbFee";
            this.tbFee.Size = new System.Drawing.Size(200, 24);
            this.tbFee.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "开票类目";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCate
            // 
            this.cbCate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCate.Name = "cbCate";
            this.cbCate.Size = new System.Drawing.Size(200, 24);
            this.cbCate.TabIndex = 2;
            // 
            // lbResult
            // 
            this.lbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbResult.Name = "lbResult";
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // flButton
            // 
            this.flButton.Controls.Add(this.btnApply);
            this.flButton.Controls.Add(this.btnSelf);
            this.flButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flButton.Name = "flButton";
            this.flButton.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flButton.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(110, 34);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "开具发票";
            this.btnApply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnSelf
            // 
            this.btnSelf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelf.Name = "btnSelf";
            this.btnSelf.Size = new System.Drawing.Size(150, 34);
            this.btnSelf.TabIndex = 5;
            this.btnSelf.Text = "打印自助开票二维码";
            this.btnSelf.Click += new System.EventHandler(this.btn_Click);
            // 
            // OpenInvoiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 370);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OpenInvoiceDialog";
            this.Padding = new System.Windows.Forms.Padding(4, 34, 4, 4);
            this.Text = "开发票";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTradeId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbIncome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbFee;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbCate;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.FlowLayoutPanel flButton;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnSelf;
    }
}
