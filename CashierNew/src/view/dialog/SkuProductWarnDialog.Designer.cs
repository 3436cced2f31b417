namespace CashierNew.application.view.dialog
{
    partial class SkuProductWarnDialog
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
            this.lbMsg = new System.Windows.Forms.Label();
            this.btnClear = new CashierNew.application.view.widget.MxButton();
            this.btnAlwaysClear = new CashierNew.application.view.widget.MxButton();
            this.btnNotClear = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel1.Controls.Add(this.lbMsg, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAlwaysClear, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnNotClear, 2, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.lbMsg, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 182);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbMsg
            // 
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMsg.Location = new System.Drawing.Point(10, 10);
            this.lbMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(412, 110);
            this.lbMsg.TabIndex = 0;
            this.lbMsg.Text = "当前已选择微信单品券商品，关闭窗口是否清空已选商品？";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnClear.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(125, 32);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清空(Enter)";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAlwaysClear
            // 
            this.btnAlwaysClear.BackColor = System.Drawing.Color.Transparent;
            this.btnAlwaysClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAlwaysClear.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnAlwaysClear.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnAlwaysClear.Name = "btnAlwaysClear";
            this.btnAlwaysClear.Size = new System.Drawing.Size(125, 32);
            this.btnAlwaysClear.TabIndex = 2;
            this.btnAlwaysClear.Text = "总是清空(A)";
            this.btnAlwaysClear.UseVisualStyleBackColor = false;
            this.btnAlwaysClear.Click += new System.EventHandler(this.btnAlwaysClear_Click);
            // 
            // btnNotClear
            // 
            this.btnNotClear.BackColor = System.Drawing.Color.Transparent;
            this.btnNotClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNotClear.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnNotClear.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.btnNotClear.Name = "btnNotClear";
            this.btnNotClear.Size = new System.Drawing.Size(125, 32);
            this.btnNotClear.TabIndex = 3;
            this.btnNotClear.Text = "不清空(N)";
            this.btnNotClear.UseVisualStyleBackColor = false;
            this.btnNotClear.Click += new System.EventHandler(this.btnNotClear_Click);
            // 
            // SkuProductWarnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 220);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SkuProductWarnDialog";
            this.Text = "温馨提示";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbMsg;
        private CashierNew.application.view.widget.MxButton btnClear;
        private CashierNew.application.view.widget.MxButton btnAlwaysClear;
        private CashierNew.application.view.widget.MxButton btnNotClear;
    }
}
