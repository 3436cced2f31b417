namespace CashierNew.application.view.form
{
    partial class ChildSendCard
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

        private System.Windows.Forms.Label newLabel(string text)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.Font = new System.Drawing.Font("微软雅黑", 10F);
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            return label;
        }

        private CashierNew.application.view.widget.EditText newEdit(string name, string hint, int maxLength, int tabIndex)
        {
            CashierNew.application.view.widget.EditText et = new CashierNew.application.view.widget.EditText();
            et.Dock = System.Windows.Forms.DockStyle.Fill;
            et.HintText = hint;
            et.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            et.IsDrawBorder = true;
            et.Margin = new System.Windows.Forms.Padding(6, 5, 0, 5);
            et.MaxLength = maxLength;
            et.Name = name;
            et.TabIndex = tabIndex;
            return et;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = this.newLabel("手机号：");
            this.etCellphone = this.newEdit("etCellphone", "请输入会员手机号", 11, 1);
            this.btnQuery = new CashierNew.application.view.widget.MxButton();
            this.lbState = new System.Windows.Forms.Label();
            this.label2 = this.newLabel("实体卡号：");
            this.etEntityCard = this.newEdit("etEntityCard", "请输入或刷实体卡号", 32, 2);
            this.label3 = this.newLabel("芯片号：");
            this.etChip = this.newEdit("etChip", "选填", 32, 3);
            this.label4 = this.newLabel("昵称：");
            this.etNickname = this.newEdit("etNickname", "请输入会员昵称", 20, 4);
            this.label5 = this.newLabel("性别：");
            this.flSex = new System.Windows.Forms.FlowLayoutPanel();
            this.rbMale = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.rbFemale = new CashierNew.application.view.widget.MxRadioButton(this.components);
            this.label6 = this.newLabel("生日：");
            this.etBirthday = this.newEdit("etBirthday", "例如 1990-01-01，选填", 10, 5);
            this.label7 = this.newLabel("会员等级：");
            this.cbLevel = new System.Windows.Forms.ComboBox();
            this.label8 = this.newLabel("工本费：");
            this.etCost = this.newEdit("etCost", "0.00", 8, 7);
            this.label9 = this.newLabel("押金：");
            this.etPledge = this.newEdit("etPledge", "0.00", 8, 8);
            this.label10 = this.newLabel("支付密码：");
            this.etWalletPwd = this.newEdit("etWalletPwd", "6-16位，选填", 16, 9);
            this.label11 = this.newLabel("备注：");
            this.etRemark = this.newEdit("etRemark", "选填", 100, 10);
            this.btnIssue = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flSex.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.etCellphone, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnQuery, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbState, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etEntityCard, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.etChip, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etNickname, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.flSex, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etBirthday, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbLevel, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.etCost, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.etPledge, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.etWalletPwd, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnIssue, 1, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.etRemark, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.btnIssue, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel1.RowCount = 9;
            for (int i = 0; i < 7; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            }
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(10, 8, 0, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询会员";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lbState
            // 
            this.lbState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbState.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbState.Name = "lbState";
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flSex
            // 
            this.flSex.Controls.Add(this.rbMale);
            this.flSex.Controls.Add(this.rbFemale);
            this.flSex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flSex.Name = "flSex";
            // 
            // rbMale
            // 
            this.rbMale.Checked = true;
            this.rbMale.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbMale.Name = "rbMale";
            this.rbMale.Size = new System.Drawing.Size(70, 30);
            this.rbMale.TabStop = true;
            this.rbMale.Text = "男";
            this.rbMale.UseVisualStyleBackColor = true;
            // 
            // rbFemale
            // 
            this.rbFemale.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.Size = new System.Drawing.Size(70, 30);
            this.rbFemale.Text = "女";
            this.rbFemale.UseVisualStyleBackColor = true;
            // 
            // cbLevel
            // 
            this.cbLevel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLevel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cbLevel.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.TabIndex = 6;
            // 
            // btnIssue
            // 
            this.btnIssue.BackColor = System.Drawing.Color.Transparent;
            this.btnIssue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIssue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnIssue.Margin = new System.Windows.Forms.Padding(40, 12, 40, 6);
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.TabIndex = 12;
            this.btnIssue.Text = "发卡(Enter)";
            this.btnIssue.UseVisualStyleBackColor = false;
            this.btnIssue.Click += new System.EventHandler(this.btnIssue_Click);
            // 
            // ChildSendCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildSendCard";
            this.Text = "ChildSendCard";
            this.flSex.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private CashierNew.application.view.widget.EditText etCellphone;
        private CashierNew.application.view.widget.MxButton btnQuery;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.Label label2;
        private CashierNew.application.view.widget.EditText etEntityCard;
        private System.Windows.Forms.Label label3;
        private CashierNew.application.view.widget.EditText etChip;
        private System.Windows.Forms.Label label4;
        private CashierNew.application.view.widget.EditText etNickname;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flSex;
        private CashierNew.application.view.widget.MxRadioButton rbMale;
        private CashierNew.application.view.widget.MxRadioButton rbFemale;
        private System.Windows.Forms.Label label6;
        private CashierNew.application.view.widget.EditText etBirthday;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbLevel;
        private System.Windows.Forms.Label label8;
        private CashierNew.application.view.widget.EditText etCost;
        private System.Windows.Forms.Label label9;
        private CashierNew.application.view.widget.EditText etPledge;
        private System.Windows.Forms.Label label10;
        private CashierNew.application.view.widget.EditText etWalletPwd;
        private System.Windows.Forms.Label label11;
        private CashierNew.application.view.widget.EditText etRemark;
        private CashierNew.application.view.widget.MxButton btnIssue;
    }
}
