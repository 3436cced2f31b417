namespace CashierNew.application.view.form
{
    partial class ChildVerifyCard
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.flType = new System.Windows.Forms.FlowLayoutPanel();
            this.rbCoupon = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.rbTimesCard = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.etCode = new CashierNew.application.view.widget.EditText();
            this.btnVerify = new CashierNew.application.view.widget.MxButton();
            this.lbResult = new System.Windows.Forms.Label();
            this.btnRecord = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.etCode, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnVerify, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbResult, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnRecord, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "请扫描或输入券码";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flType
            // 
            this.flType.Controls.Add(this.rbCoupon);
            this.flType.Controls.Add(this.rbTimesCard);
            this.flType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flType.Name = "flType";
            // 
            // rbCoupon
            // 
            this.rbCoupon.Checked = true;
            this.rbCoupon.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbCoupon.Name = "rbCoupon";
            this.rbCoupon.Size = new System.Drawing.Size(120, 30);
            this.rbCoupon.TabIndex = 1;
            this.rbCoupon.TabStop = true;
            this.rbCoupon.Text = "优惠券";
            this.rbCoupon.UseVisualStyleBackColor = true;
            // 
            // rbTimesCard
            // 
            this.rbTimesCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbTimesCard.Name = "rbTimesCard";
            this.rbTimesCard.Size = new System.Drawing.Size(120, 30);
            this.rbTimesCard.TabIndex = 2;
            this.rbTimesCard.Text = "次卡";
            this.rbTimesCard.UseVisualStyleBackColor = true;
            // 
            // etCode
            // 
            this.etCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etCode.HintText = "请输入券码";
            this.etCode.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etCode.IsDrawBorder = true;
            this.etCode.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.etCode.MaxLength = 64;
            this.etCode.Name = "etCode";
            this.etCode.TabIndex = 3;
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.Transparent;
            this.btnVerify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerify.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnVerify.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.TabIndex = 4;
            this.btnVerify.Text = "核销(Enter)";
            this.btnVerify.UseVisualStyleBackColor = false;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // lbResult
            // 
            this.lbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbResult.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbResult.Name = "lbResult";
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRecord.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnRecord.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.TabIndex = 5;
            this.btnRecord.Text = "核销记录";
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // ChildVerifyCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildVerifyCard";
            this.Text = "ChildVerifyCard";
            this.flType.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.FlowLayoutPanel flType;
        private CashierNew.application.view.widget.MxRadioButton rbCoupon;
        private CashierNew.application.view.widget.MxRadioButton rbTimesCard;
        private CashierNew.application.view.widget.EditText etCode;
        private CashierNew.application.view.widget.MxButton btnVerify;
        private System.Windows.Forms.Label lbResult;
        private CashierNew.application.view.widget.MxButton btnRecord;
    }
}
