using CashierNew.application.view.widget;

namespace CashierNew.application.view.dialog
{
    partial class MemberChangeBalanceDialog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbRecharge = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.rbConsume = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.lbGiftTitle = new System.Windows.Forms.Label();
            this.etGiftAmount = new CashierNew.application.view.widget.EditText();
            this.label3 = new System.Windows.Forms.Label();
            this.etRemark = new CashierNew.application.view.widget.EditText();
            this.btnSure = new CashierNew.application.view.widget.MxButton();
            this.lbType = new System.Windows.Forms.Label();
            this.etChangeAmount = new CashierNew.application.view.widget.EditText();
            this.lbPwdTitle = new System.Windows.Forms.Label();
            this.etPwd = new CashierNew.application.view.widget.EditText();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbRecharge, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbConsume, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbGiftTitle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etGiftAmount, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etChangeAmount, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbPwdTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etPwd, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 402);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 38);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbRecharge
            // 
            this.rbRecharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbRecharge.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbRecharge.Location = new System.Drawing.Point(92, 13);
            this.rbRecharge.Name = "rbRecharge";
            this.rbRecharge.Size = new System.Drawing.Size(150, 32);
            this.rbRecharge.TabIndex = 0;
            this.rbRecharge.TabStop = true;
            this.rbRecharge.Text = "现金充值";
            this.rbRecharge.UseVisualStyleBackColor = true;
            this.rbRecharge.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbConsume
            // 
            this.rbConsume.AutoSize = true;
            this.rbConsume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbConsume.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbConsume.Location = new System.Drawing.Point(248, 13);
            this.rbConsume.Name = "rbConsume";
            this.rbConsume.Size = new System.Drawing.Size(181, 32);
            this.rbConsume.TabIndex = 1;
            this.rbConsume.TabStop = true;
            this.rbConsume.Text = "手动消费";
            this.rbConsume.UseVisualStyleBackColor = true;
            this.rbConsume.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // lbGiftTitle
            // 
            this.lbGiftTitle.AutoSize = true;
            this.lbGiftTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGiftTitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbGiftTitle.Location = new System.Drawing.Point(10, 100);
            this.lbGiftTitle.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbGiftTitle.Name = "lbGiftTitle";
            this.lbGiftTitle.Size = new System.Drawing.Size(79, 32);
            this.lbGiftTitle.TabIndex = 3;
            this.lbGiftTitle.Text = "赠送金额：";
            this.lbGiftTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etGiftAmount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etGiftAmount, 2);
            this.etGiftAmount.Data = null;
            this.etGiftAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etGiftAmount.GotFocus = null;
            this.etGiftAmount.HintText = "请输入金额......";
            this.etGiftAmount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etGiftAmount.IsDrawBorder = true;
            this.etGiftAmount.IsFocusSelect = false;
            this.etGiftAmount.Location = new System.Drawing.Point(89, 100);
            this.etGiftAmount.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.etGiftAmount.MaxLength = 9;
            this.etGiftAmount.Name = "etGiftAmount";
            this.etGiftAmount.Size = new System.Drawing.Size(343, 32);
            this.etGiftAmount.TabIndex = 3;
            this.etGiftAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etGiftAmount.TextChangeListener = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(10, 184);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 170);
            this.label3.TabIndex = 5;
            this.label3.Text = "备注：";
            // 
            // etRemark
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etRemark, 2);
            this.etRemark.Data = null;
            this.etRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etRemark.GotFocus = null;
            this.etRemark.HintText = "请输入备注......";
            this.etRemark.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.IsFocusSelect = false;
            this.etRemark.Location = new System.Drawing.Point(89, 184);
            this.etRemark.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.etRemark.MaxLength = 32767;
            this.etRemark.Name = "etRemark";
            this.etRemark.Size = new System.Drawing.Size(343, 170);
            this.etRemark.TabIndex = 5;
            this.etRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etRemark.TextChangeListener = null;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 3);
            this.btnSure.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSure.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSure.DownBack = null;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSure.IsDrawGlass = false;
            this.btnSure.IsLimit = true;
            this.btnSure.Location = new System.Drawing.Point(13, 357);
            this.btnSure.MinimumSize = new System.Drawing.Size(0, 32);
            this.btnSure.MouseBack = null;
            this.btnSure.Name = "btnSure";
            this.btnSure.NormlBack = null;
            this.btnSure.PressForeColor = System.Drawing.Color.Empty;
            this.btnSure.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSure.Selectable = false;
            this.btnSure.Size = new System.Drawing.Size(416, 32);
            this.btnSure.TabIndex = 7;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbType.Location = new System.Drawing.Point(10, 58);
            this.lbType.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(79, 32);
            this.lbType.TabIndex = 8;
            this.lbType.Text = "实充金额：";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etChangeAmount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etChangeAmount, 2);
            this.etChangeAmount.Data = null;
            this.etChangeAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etChangeAmount.GotFocus = null;
            this.etChangeAmount.HintText = "请输入金额......";
            this.etChangeAmount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etChangeAmount.IsDrawBorder = true;
            this.etChangeAmount.IsFocusSelect = false;
            this.etChangeAmount.Location = new System.Drawing.Point(89, 58);
            this.etChangeAmount.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.etChangeAmount.MaxLength = 9;
            this.etChangeAmount.Name = "etChangeAmount";
            this.etChangeAmount.Size = new System.Drawing.Size(343, 32);
            this.etChangeAmount.TabIndex = 2;
            this.etChangeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etChangeAmount.TextChangeListener = null;
            // 
            // lbPwdTitle
            // 
            this.lbPwdTitle.AutoSize = true;
            this.lbPwdTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPwdTitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPwdTitle.Location = new System.Drawing.Point(10, 142);
            this.lbPwdTitle.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbPwdTitle.Name = "lbPwdTitle";
            this.lbPwdTitle.Size = new System.Drawing.Size(79, 32);
            this.lbPwdTitle.TabIndex = 10;
            this.lbPwdTitle.Text = "支付密码：";
            this.lbPwdTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etPwd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etPwd, 2);
            this.etPwd.Data = null;
            this.etPwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etPwd.GotFocus = null;
            this.etPwd.HintText = "请输入密码......";
            this.etPwd.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etPwd.IsDrawBorder = true;
            this.etPwd.IsFocusSelect = false;
            this.etPwd.Location = new System.Drawing.Point(89, 142);
            this.etPwd.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.etPwd.MaxLength = 16;
            this.etPwd.Name = "etPwd";
            this.etPwd.Size = new System.Drawing.Size(343, 32);
            this.etPwd.TabIndex = 4;
            this.etPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etPwd.TextChangeListener = null;
            // 
            // MemberChangeBalanceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(450, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberChangeBalanceDialog";
            this.Text = "余额变更";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private MxRadioButton rbRecharge;
        private MxRadioButton rbConsume;
        private System.Windows.Forms.Label lbGiftTitle;
        private EditText etGiftAmount;
        private System.Windows.Forms.Label label3;
        private EditText etRemark;
        private MxButton btnSure;
        private System.Windows.Forms.Label lbType;
        private EditText etChangeAmount;
        private System.Windows.Forms.Label lbPwdTitle;
        private EditText etPwd;
    }
}
