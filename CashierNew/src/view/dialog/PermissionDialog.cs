/*
 * Lets another staff member authorise an operation that the logged-in staff member is not
 * permitted to do. Show stores the permission and callback, looks up a readable title, lists the
 * other staff and opens the form without blocking. Confirm checks the input, marks the dialog as
 * submitted, closes it and passes the permission, callback and credentials to
 * HttpAction.verifyUserPermission, which delivers the result. Every other way of closing reports
 * false through the FormClosed handler.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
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
    /// 权限授权弹窗：当前员工没有某项操作权限时，由另一位有权限的员工输入账号和密码授权本次操作。
    /// </summary>
    public class PermissionDialog : BaseDialog
    {
        /// <summary>
        /// Receives true when the authoriser passes the server check. A cancelled dialog reports
        /// false once.
        /// </summary>
        public delegate void PassDeledate(bool isPass);

        /// <summary>
        /// Set by Show and read again on confirm and on close, so Show must run before the form is
        /// used.
        /// </summary>
        private string permission;
        private PassDeledate callBack;
        /// <summary>
        /// Set once the authoriser's name and password went to the server, so closing the dialog
        /// afterwards does not report a refusal.
        /// </summary>
        private bool isSubmit = false;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTips;
        private Label label1;
        private ComboBox cbUser;
        private Label label2;
        private EditText etPwd;
        private MxButton btnSure;

        public PermissionDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.lbTips.Font = MxFont.Default.font_10px;
            this.lbTips.ForeColor = MxColor.Default.text_red;
            this.cbUser.Font = MxFont.Default.font_12px;
            this.etPwd.centerToVertical(15, 15);
            this.etPwd.Font = MxFont.Default.font_10px;
            this.etPwd.TextBox.PasswordChar = '*';
            // The side margins centre a 120-pixel style inside the button's width; with the
            // designer width of 382, each side gets (382 - 120) / 2 = 131.
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
            // Subscribed once here, so the handler runs once per close whichever path closed the
            // form.
            this.FormClosed += PermissionDialog_FormClosed;
        }

        /// <summary>
        /// 展示授权弹窗
        /// </summary>
        /// <param name="permission">需要授权的权限</param>
        /// <param name="callBack">授权结果</param>
        public void Show(string permission, PassDeledate callBack)
        {
            this.permission = permission;
            this.callBack = callBack;
            // Falls back to the raw permission key when no entry matches or the matching entry has
            // an empty title; the first matching key wins.
            string title = permission;
            if (CashierPool.permissionResult != null && CashierPool.permissionResult.PermissionList != null)
            {
                foreach (PermissionData permissionData in CashierPool.permissionResult.PermissionList)
                {
                    if (permissionData.Key != null && permissionData.Key.Equals(permission))
                    {
                        title = string.IsNullOrEmpty(permissionData.Title) ? permission : permissionData.Title;
                        break;
                    }
                }
            }
            this.lbTips.Text = string.Format("当前员工没有【{0}】权限，请由有权限的员工输入账号和密码授权本次操作。", title);
            // Cleared so that showing the same instance again does not duplicate names.
            this.cbUser.Items.Clear();
            if (CashierPool.userResult != null && CashierPool.userResult.UserList != null)
            {
                foreach (UserInfo user in CashierPool.userResult.UserList)
                {
                    // The logged-in staff lacks the permission, so only the others are offered.
                    if (CashierPool.loginResult?.UserInfo != null && user.Username == CashierPool.loginResult.UserInfo.Username)
                    {
                        continue;
                    }
                    this.cbUser.Items.Add(user.Username);
                }
            }
            this.cbUser.Text = "";
            this.etPwd.Text = "";
            // Calls the parameterless Form.Show, so this method returns at once and the outcome
            // arrives only through the callback.
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // The name is trimmed and the password is sent exactly as typed.
            string username = this.cbUser.Text.Trim();
            if (string.IsNullOrEmpty(username))
            {
                this.cbUser.Focus();
                DialogManage.getInstance().showToast("请输入授权员工账号", 2);
                return;
            }
            if (string.IsNullOrEmpty(this.etPwd.Text))
            {
                this.etPwd.requestFocus();
                DialogManage.getInstance().showToast("请输入授权员工密码", 2);
                return;
            }
            UserInfo authUser = new UserInfo();
            authUser.Username = username;
            authUser.Password = this.etPwd.Text;
            // Close raises FormClosed synchronously, so the flag has to be set first, or the close
            // handler would report false before the server check starts.
            this.isSubmit = true;
            this.Close();
            // With an explicit user the gate always asks the server. A pass calls back with true;
            // a refusal shows the server's tip and opens a new authorisation dialog.
            HttpAction.verifyUserPermission(this.permission, this.callBack, authUser);
        }

        private void PermissionDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or the window's close button reach here with isSubmit false and report a
            // refusal.
            if (!this.isSubmit)
            {
                this.callBack?.Invoke(false);
            }
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // PerformClick sends Enter through the same checks as a mouse click.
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

        /// <summary>
        /// Four rows: the tip and the button span both columns; the user and password rows pair a
        /// label with an input. The DropDown style also accepts a name typed in by hand that is not
        /// in the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbTips = new Label();
            this.label1 = new Label();
            this.cbUser = new ComboBox();
            this.label2 = new Label();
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
            this.tableLayoutPanel1.Controls.Add(this.lbTips, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbUser, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etPwd, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.lbTips, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(402, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTips
            // 
            this.lbTips.Dock = DockStyle.Fill;
            this.lbTips.Font = new Font("微软雅黑", 10F);
            this.lbTips.Name = "lbTips";
            this.lbTips.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Name = "label1";
            this.label1.Text = "授权员工：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbUser
            // 
            this.cbUser.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbUser.Font = new Font("微软雅黑", 12F);
            this.cbUser.Name = "cbUser";
            this.cbUser.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Name = "label2";
            this.label2.Text = "授权密码：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etPwd
            // 
            this.etPwd.Dock = DockStyle.Fill;
            this.etPwd.HintText = "请输入授权员工的登录密码";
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
            this.btnSure.Size = new Size(382, 44);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "授权(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // PermissionDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(410, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PermissionDialog";
            this.Text = "权限授权";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
