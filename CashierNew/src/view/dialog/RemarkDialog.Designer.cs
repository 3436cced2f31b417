namespace CashierNew.application.view.dialog
{
    partial class RemarkDialog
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
            this.etRemark = new System.Windows.Forms.TextBox();
            this.flTags = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flTags, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // etRemark
            // 
            this.etRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.etRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etRemark.Location = new System.Drawing.Point(10, 10);
            this.etRemark.Margin = new System.Windows.Forms.Padding(0);
            this.etRemark.MaxLength = 255;
            this.etRemark.Multiline = true;
            this.etRemark.Name = "etRemark";
            this.etRemark.Size = new System.Drawing.Size(422, 150);
            this.etRemark.TabIndex = 0;
            // 
            // flTags
            // 
            this.flTags.AutoSize = true;
            this.flTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flTags.Location = new System.Drawing.Point(10, 160);
            this.flTags.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flTags.Name = "flTags";
            this.flTags.Size = new System.Drawing.Size(422, 40);
            this.flTags.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.Location = new System.Drawing.Point(161, 210);
            this.btnSave.Margin = new System.Windows.Forms.Padding(151, 10, 151, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确定(Enter)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RemarkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RemarkDialog";
            this.Text = "收款备注";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox etRemark;
        private System.Windows.Forms.FlowLayoutPanel flTags;
        private CashierNew.application.view.widget.MxButton btnSave;
    }
}
