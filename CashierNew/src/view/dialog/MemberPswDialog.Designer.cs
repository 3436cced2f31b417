namespace CashierNew.application.view.dialog
{
    partial class MemberPswDialog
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
            this.lbTips = new System.Windows.Forms.Label();
            this.etPsw = new System.Windows.Forms.TextBox();
            this.btnSure = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTips, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.etPsw, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(372, 162);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Margin = new System.Windows.Forms.Padding(0);
            this.lbTips.Name = "lbTips";
            this.lbTips.TabIndex = 0;
            this.lbTips.Text = "请顾客输入会员支付密码";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etPsw
            // 
            this.etPsw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.etPsw.Dock = System.Windows.Forms.DockStyle.Top;
            this.etPsw.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.etPsw.MaxLength = 20;
            this.etPsw.Name = "etPsw";
            this.etPsw.TabIndex = 1;
            this.etPsw.UseSystemPasswordChar = true;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSure.Margin = new System.Windows.Forms.Padding(106, 10, 106, 10);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(120, 32);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // MemberPswDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberPswDialog";
            this.Text = "会员支付密码";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.TextBox etPsw;
        private CashierNew.application.view.widget.MxButton btnSure;
    }
}
