namespace CashierNew.application.view.adapter
{
    partial class PayCardAdapter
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
            this.lbCoupon = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbDesc = new System.Windows.Forms.Label();
            this.lbState = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lbCoupon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbState, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbDesc, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lbTitle, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lbDesc, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(214, 84);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbCoupon
            // 
            this.lbCoupon.AutoEllipsis = true;
            this.lbCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.lbCoupon.Name = "lbCoupon";
            this.lbCoupon.TabIndex = 0;
            this.lbCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbState.Margin = new System.Windows.Forms.Padding(0);
            this.lbState.Name = "lbState";
            this.lbState.TabIndex = 1;
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 2;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDesc
            // 
            this.lbDesc.AutoEllipsis = true;
            this.lbDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDesc.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.TabIndex = 3;
            this.lbDesc.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // PayCardAdapter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PayCardAdapter";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(216, 86);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbCoupon;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbDesc;
        private System.Windows.Forms.Label lbState;
    }
}
