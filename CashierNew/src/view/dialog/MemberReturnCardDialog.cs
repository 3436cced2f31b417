/*
 * Collects a reason and the current staff password for an action on one member card, and sends
 * them through a virtual submit step. show() stores the member, fills the member line from the
 * virtual memberText and clears both inputs. The confirm button, or Enter through PerformClick,
 * checks that the password is not blank, sends the member id, remark and password, then closes
 * without waiting for any result. Subclasses change only the texts, memberText and submit, as the
 * report-loss dialog does.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员退卡弹窗
    /// </summary>
    public class MemberReturnCardDialog : BaseDialog
    {
        /// <summary>
        /// Set only by show(); the confirm click sends nothing while it is null.
        /// </summary>
        private MemberData memberData;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// These controls are protected so that a subclass constructor, which runs after this one
        /// has built them, can reword their texts.
        /// </summary>
        protected Label lbMember;
        protected Label label2;
        protected EditText etRemark;
        private Label label3;
        private EditText etPwd;
        protected MxButton btnSure;

        public MemberReturnCardDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.lbMember.Font = MxFont.Default.font_10px;
            this.lbMember.ForeColor = MxColor.Default.text_red;
            this.etRemark.Font = MxFont.Default.font_10px;
            this.etRemark.Multiline();
            this.etRemark.leftToTop();
            this.etPwd.centerToVertical(15, 15);
            this.etPwd.Font = MxFont.Default.font_10px;
            this.etPwd.TextBox.PasswordChar = '*';
            // Splits the spare width evenly to centre a 120-pixel button; for the width of 416 set
            // in InitializeComponent, each side gets (416 - 120) / 2 = 148.
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 展示会员退卡弹窗
        /// </summary>
        public void show(MemberData memberData)
        {
            this.memberData = memberData;
            this.lbMember.Text = memberText(memberData);
            // Both inputs are cleared, so a reused dialog never keeps an earlier reason or
            // password.
            this.etRemark.Text = "";
            this.etPwd.Text = "";
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (this.memberData == null)
            {
                return;
            }
            // Only the password is required; an empty reason is sent as an empty string.
            if (string.IsNullOrEmpty(this.etPwd.Text.Trim()))
            {
                this.etPwd.requestFocus();
                DialogManage.getInstance().showToast("请输入当前员工密码", 2);
                return;
            }
            // The remark goes without slashes, as the other member changes send it.
            submit(this.memberData.MemberId,
                string.IsNullOrEmpty(this.etRemark.Text) ? "" : this.etRemark.Text.Replace("/", ""),
                this.etPwd.Text.Trim());
            this.Close();
        }

        protected virtual string memberText(MemberData memberData)
        {
            return string.Format("会员：{0}（{1}），余额：￥{2}。退卡后该会员卡将不能再使用。", memberData.Nickname, memberData.CardNumber, memberData.RemainAmount);
        }

        protected virtual void submit(long memberId, string remark, string pwd)
        {
            // The base dialog sends a member logout here, and subclasses replace this call with
            // their own request.
            HttpAction.getInstance().logoutMember(memberId, remark, pwd);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                this.btnSure.PerformClick();
            }
        }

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
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbMember = new Label();
            this.label2 = new Label();
            this.etRemark = new EditText();
            this.label3 = new Label();
            this.etPwd = new EditText();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbMember, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etPwd, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.lbMember, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(442, 372);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbMember
            // 
            this.lbMember.Dock = DockStyle.Fill;
            this.lbMember.Font = new Font("微软雅黑", 10F);
            this.lbMember.Name = "lbMember";
            this.lbMember.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Name = "label2";
            this.label2.Text = "退卡原因：";
            // 
            // etRemark
            // 
            this.etRemark.Dock = DockStyle.Fill;
            this.etRemark.HintText = "请输入退卡原因......";
            this.etRemark.InputType = EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.Margin = new Padding(0, 0, 0, 10);
            this.etRemark.Name = "etRemark";
            this.etRemark.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Name = "label3";
            this.label3.Text = "员工密码：";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etPwd
            // 
            this.etPwd.Dock = DockStyle.Fill;
            this.etPwd.HintText = "请输入当前员工登录密码";
            this.etPwd.InputType = EditText.InputTypeEnum.Normal;
            this.etPwd.IsDrawBorder = true;
            this.etPwd.Margin = new Padding(0, 10, 0, 10);
            this.etPwd.MaxLength = 32;
            this.etPwd.Name = "etPwd";
            this.etPwd.TabIndex = 2;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Top;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(416, 44);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定退卡(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // MemberReturnCardDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(450, 410);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberReturnCardDialog";
            this.Text = "会员退卡";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
