/*
 * Sets a new payment password for a member. The constructor colours the required-field asterisks
 * red, gives the captions the shared font and colour, and masks all three inputs. show(member)
 * stores the member and opens the dialog. The confirm button, also reached with Enter, validates
 * the entries in order. On success it sends the member id, the trimmed payment password twice and
 * the trimmed operator password to HttpAction.resetWalletPwd, then closes.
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
using CashierNew.application.app.utils;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员，设置会员支付密码弹窗
    /// </summary>
    public class MemberResetPayPwdDialog : BaseDialog
    {
        /// <summary>
        /// Set only by show(); the confirm click refuses to send anything while it is null.
        /// </summary>
        private MemberData memberData;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private EditText etPwd;
        private MxButton btnConfirm;
        private Label label2;
        private Label label3;
        private EditText etLoginPwd;
        private EditText etNewPwd;
        private Label label4;
        private Label label5;
        private Label label6;

        public MemberResetPayPwdDialog()
        {
            this.InitializeComponent();
            //设置提示文字颜色
            new UiParams<Label>().Add(this.label2).Add(this.label3).Add(this.label5).updateUI(lb =>
            {
                lb.ForeColor = MxColor.Default.text_red;
            });
            new UiParams<Label>().Add(this.label1).Add(this.label4).Add(this.label6).updateUI(lb =>
            {
                lb.Font = MxFont.Default.font_10px;
                lb.ForeColor = MxColor.Default.text_1;
            });
            new UiParams<EditText>().Add(this.etPwd).Add(this.etNewPwd).Add(this.etLoginPwd).updateUI(et =>
            {
                et.centerToVertical(5, 5);
                et.Font = MxFont.Default.font_10px;
                // All three fields are masked, including the operator's own password.
                et.TextBox.PasswordChar = '*';
            });
            this.btnConfirm.initStyle(ButtonType.raduis32_fill);
            // Base dialog setup runs last, after every control has been styled.
            this.InitUI();
        }

        /// <summary>
        /// Adds nothing to the base setup.
        /// </summary>
        protected override void InitUI()
        {
            base.InitUI();
        }

        /// <summary>
        /// 展示弹窗
        /// </summary>
        /// <param name="memberData"></param>
        public void show(MemberData memberData)
        {
            this.memberData = memberData;
            Show();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    // Mapping Enter to PerformClick makes the keyboard path run every check in
                    // btnConfirm_Click.
                    this.btnConfirm.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure focuses its field and stops: payment
        /// password, its length, confirmation, match, operator password, then whitespace-only
        /// operator password.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Without a member there is no id to send, so the operator gets a retry message
            // instead of a request.
            if (this.memberData == null)
            {
                DialogManage.getInstance().showToast("会员数据异常，请重试", 2);
                return;
            }
            if (string.IsNullOrEmpty(this.etPwd.Text))
            {
                    this.etPwd.requestFocus();
                    DialogManage.getInstance().showToast("请输入支付密码", 2);
                    return;
            }
            // Together with MaxLength 16 this gives the 6 to 16 length shown in the hint; the
            // length is measured before trimming.
            if (this.etPwd.Text.Length < 6)
            {
                this.etPwd.requestFocus();
                    DialogManage.getInstance().showToast("支付密码不能小于6位数", 2);
                    return;
            }
            // The confirmation needs no length check of its own: it must then match the first
            // entry after trimming, and that entry already passed the length check.
            if (string.IsNullOrEmpty(this.etNewPwd.Text))
            {
                this.etNewPwd.requestFocus();
                    DialogManage.getInstance().showToast("请输入确认支付密码", 2);
                    return;
            }
            // Both sides are trimmed before comparing, so "123456 " and "123456" count as
            // matching.
            if (!this.etNewPwd.Text.Trim().Equals(this.etPwd.Text.Trim()))
            {
                this.etNewPwd.requestFocus();
                    DialogManage.getInstance().showToast("输入两次支付密码不一致", 2);
                    return;
            }
            // The operator's password is checked only after both payment entries agree.
            if (string.IsNullOrEmpty(this.etLoginPwd.Text))
            {
                    this.etLoginPwd.requestFocus();
                    DialogManage.getInstance().showToast("请输入当前员工密码", 2);
                    return;
            }
            // A password of only spaces passes the empty check above and is caught here.
            if (string.IsNullOrEmpty(this.etLoginPwd.Text.Trim()))
            {
                this.etLoginPwd.requestFocus();
                    DialogManage.getInstance().showToast("当前员工密码不能输入空格", 2);
                    return;
            }
            // Trimmed values are sent, so leading or trailing spaces never reach the server.
            HttpAction.getInstance().resetWalletPwd(memberData.MemberId, etPwd.Text.Trim(), etNewPwd.Text.Trim(), etLoginPwd.Text.Trim());
            // Closing (not disposing) ends the modal loop, so the page under it is enabled again.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns (asterisk, caption, field) across three input rows. The fourth
        /// row takes the remaining height and holds the confirm button, which spans all columns and
        /// is anchored to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.etLoginPwd = new EditText();
            this.etNewPwd = new EditText();
            this.label1 = new Label();
            this.etPwd = new EditText();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.btnConfirm = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.etLoginPwd, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.etNewPwd, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.etPwd, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(30, 30, 30, 10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(442, 392);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // etLoginPwd
            // 
            this.etLoginPwd.Data = null;
            this.etLoginPwd.Dock = DockStyle.Fill;
            this.etLoginPwd.GotFocus = null;
            this.etLoginPwd.HintText = "请输入当前账号的员工密码";
            this.etLoginPwd.InputType = EditText.InputTypeEnum.Normal;
            this.etLoginPwd.IsDrawBorder = true;
            this.etLoginPwd.IsFocusSelect = false;
            this.etLoginPwd.IsReport = false;
            this.etLoginPwd.Location = new Point(133, 124);
            this.etLoginPwd.Margin = new Padding(0, 0, 10, 0);
            this.etLoginPwd.MaxLength = 30;
            this.etLoginPwd.Name = "etLoginPwd";
            this.etLoginPwd.Padding = new Padding(1);
            this.etLoginPwd.Size = new Size(269, 32);
            this.etLoginPwd.TabIndex = 9;
            this.etLoginPwd.TextAlign = HorizontalAlignment.Left;
            this.etLoginPwd.TextChangeListener = null;
            // 
            // etNewPwd
            // 
            this.etNewPwd.Data = null;
            this.etNewPwd.Dock = DockStyle.Fill;
            this.etNewPwd.GotFocus = null;
            this.etNewPwd.HintText = "请输入支付密码，6-16位数字";
            this.etNewPwd.InputType = EditText.InputTypeEnum.Number;
            this.etNewPwd.IsDrawBorder = true;
            this.etNewPwd.IsFocusSelect = false;
            this.etNewPwd.IsReport = false;
            this.etNewPwd.Location = new Point(133, 77);
            this.etNewPwd.Margin = new Padding(0, 15, 10, 15);
            this.etNewPwd.MaxLength = 16;
            this.etNewPwd.Name = "etNewPwd";
            this.etNewPwd.Padding = new Padding(1);
            this.etNewPwd.Size = new Size(269, 32);
            this.etNewPwd.TabIndex = 6;
            this.etNewPwd.TextAlign = HorizontalAlignment.Left;
            this.etNewPwd.TextChangeListener = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(41, 30);
            this.label1.Margin = new Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "支 付 密  码：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etPwd
            // 
            this.etPwd.Data = null;
            this.etPwd.Dock = DockStyle.Fill;
            this.etPwd.GotFocus = null;
            this.etPwd.HintText = "请输入支付密码，6-16位数字";
            this.etPwd.InputType = EditText.InputTypeEnum.Number;
            this.etPwd.IsDrawBorder = true;
            this.etPwd.IsFocusSelect = false;
            this.etPwd.IsReport = false;
            this.etPwd.Location = new Point(133, 30);
            this.etPwd.Margin = new Padding(0, 0, 10, 0);
            this.etPwd.MaxLength = 16;
            this.etPwd.Name = "etPwd";
            this.etPwd.Padding = new Padding(1);
            this.etPwd.Size = new Size(269, 32);
            this.etPwd.TabIndex = 1;
            this.etPwd.TextAlign = HorizontalAlignment.Left;
            this.etPwd.TextChangeListener = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(30, 35);
            this.label2.Margin = new Padding(0, 5, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 27);
            this.label2.TabIndex = 3;
            this.label2.Text = "*";
            this.label2.TextAlign = ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(30, 82);
            this.label3.Margin = new Padding(0, 20, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 42);
            this.label3.TabIndex = 4;
            this.label3.Text = "*";
            this.label3.TextAlign = ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(41, 62);
            this.label4.Margin = new Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 62);
            this.label4.TabIndex = 5;
            this.label4.Text = "确认支付密码：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(30, 129);
            this.label5.Margin = new Padding(0, 5, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 27);
            this.label5.TabIndex = 7;
            this.label5.Text = "*";
            this.label5.TextAlign = ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new Point(41, 124);
            this.label6.Margin = new Padding(0, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(89, 32);
            this.label6.TabIndex = 8;
            this.label6.Text = "操  作 密 码：";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = AnchorStyles.Bottom;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnConfirm, 3);
            this.btnConfirm.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnConfirm.DownBack = null;
            this.btnConfirm.Font = new Font("微软雅黑", 9.75F);
            this.btnConfirm.IsDrawGlass = false;
            this.btnConfirm.IsLimit = false;
            this.btnConfirm.Location = new Point(161, 350);
            this.btnConfirm.Margin = new Padding(0);
            this.btnConfirm.MouseBack = null;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.NormlBack = null;
            this.btnConfirm.PressForeColor = Color.Empty;
            this.btnConfirm.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnConfirm.Selectable = false;
            this.btnConfirm.Size = new Size(120, 32);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // MemberResetPayPwdDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 430);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberResetPayPwdDialog";
            this.Text = "重置支付密码";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
