namespace CashierNew.application.view.dialog
{
    partial class PrintOrderDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.clPrinter = new System.Windows.Forms.CheckedListBox();
            this.cbCate = new System.Windows.Forms.CheckBox();
            this.btnConfirm = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clPrinter, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbCate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(312, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "请选择打印机：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clPrinter
            // 
            this.clPrinter.CheckOnClick = true;
            this.clPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clPrinter.IntegralHeight = false;
            this.clPrinter.Name = "clPrinter";
            this.clPrinter.TabIndex = 0;
            // 
            // cbCate
            // 
            this.cbCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCate.Name = "cbCate";
            this.cbCate.TabIndex = 1;
            this.cbCate.Text = "按后厨分单打印";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new System.Drawing.Size(120, 32);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "打印(Enter)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // PrintOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PrintOrderDialog";
            this.Text = "打印订单";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clPrinter;
        private System.Windows.Forms.CheckBox cbCate;
        private CashierNew.application.view.widget.MxButton btnConfirm;
    }
}
