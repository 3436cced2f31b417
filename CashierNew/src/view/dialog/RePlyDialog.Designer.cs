namespace CashierNew.application.view.dialog
{
    partial class RePlyDialog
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
            this.lbRemind = new System.Windows.Forms.Label();
            this.flReply = new System.Windows.Forms.FlowLayoutPanel();
            this.tbReply = new System.Windows.Forms.TextBox();
            this.btnConfirm = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbRemind, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flReply, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbReply, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbRemind
            // 
            this.lbRemind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRemind.Name = "lbRemind";
            this.lbRemind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flReply
            // 
            this.flReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flReply.Margin = new System.Windows.Forms.Padding(0);
            this.flReply.Name = "flReply";
            // 
            // tbReply
            // 
            this.tbReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReply.MaxLength = 100;
            this.tbReply.Multiline = true;
            this.tbReply.Name = "tbReply";
            this.tbReply.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new System.Drawing.Size(120, 32);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "回复";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // RePlyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RePlyDialog";
            this.Text = "回复催单";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbRemind;
        private System.Windows.Forms.FlowLayoutPanel flReply;
        private System.Windows.Forms.TextBox tbReply;
        private CashierNew.application.view.widget.MxButton btnConfirm;
    }
}
