namespace CashierNew.application.view.dialog
{
    partial class DeliverDialog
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
            this.rbExpress = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbExpressNo = new System.Windows.Forms.TextBox();
            this.rbSelf = new System.Windows.Forms.RadioButton();
            this.rbThird = new System.Windows.Forms.RadioButton();
            this.btnConfirm = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rbExpress, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbCompany, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbExpressNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbSelf, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.rbThird, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.rbExpress, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.rbSelf, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.rbThird, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.btnConfirm, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(352, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbExpress
            // 
            this.rbExpress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbExpress.Name = "rbExpress";
            this.rbExpress.TabIndex = 0;
            this.rbExpress.Text = "快递发货";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "快递公司：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCompany
            // 
            this.cbCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "快递单号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbExpressNo
            // 
            this.tbExpressNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExpressNo.MaxLength = 40;
            this.tbExpressNo.Name = "tbExpressNo";
            this.tbExpressNo.TabIndex = 2;
            // 
            // rbSelf
            // 
            this.rbSelf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbSelf.Name = "rbSelf";
            this.rbSelf.TabIndex = 3;
            this.rbSelf.Text = "商家自配送";
            // 
            // rbThird
            // 
            this.rbThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbThird.Name = "rbThird";
            this.rbThird.TabIndex = 4;
            this.rbThird.Text = "第三方配送（呼叫骑手）";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new System.Drawing.Size(120, 32);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "确定发货(Enter)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // DeliverDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DeliverDialog";
            this.Text = "发货";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rbExpress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbExpressNo;
        private System.Windows.Forms.RadioButton rbSelf;
        private System.Windows.Forms.RadioButton rbThird;
        private CashierNew.application.view.widget.MxButton btnConfirm;
    }
}
