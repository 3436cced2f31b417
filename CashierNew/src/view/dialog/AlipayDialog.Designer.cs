namespace CashierNew.application.view.dialog
{
    partial class AlipayDialog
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
            this.lbAmount = new System.Windows.Forms.Label();
            this.gridView = new CashierNew.application.view.widget.MxDataGridView(this.components);
            this.btnSure = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbAmount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbAmount
            // 
            this.lbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.TabIndex = 0;
            this.lbAmount.Text = "分期金额：￥0.00";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridView
            // 
            this.gridView.AutoScroll = true;
            this.gridView.ColumnCount = 3;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.IsAddClickColor = false;
            this.gridView.Margin = new System.Windows.Forms.Padding(0);
            this.gridView.Name = "gridView";
            this.gridView.Spacing = 10;
            this.gridView.TabIndex = 1;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSure.Margin = new System.Windows.Forms.Padding(151, 10, 151, 10);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(120, 32);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // AlipayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AlipayDialog";
            this.Text = "花呗分期";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbAmount;
        private CashierNew.application.view.widget.MxDataGridView gridView;
        private CashierNew.application.view.widget.MxButton btnSure;
    }
}
