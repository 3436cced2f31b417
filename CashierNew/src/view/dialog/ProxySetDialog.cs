/*
 * Shows a dialog for choosing between no proxy and an HTTP proxy, editing its address, port and
 * optional credentials, testing a connection and saving the choice. InitUI fills the combo box
 * with two ProxyType entries and picks one from the saved config, which fires the selection
 * handler that enables and fills or clears the fields. Test and Save validate the same way and
 * then hand the field values to ProxyController; Save also stores the selected ProxyType under
 * "proxy_type" and re-applies the proxy before closing.
 */
namespace CashierNew.application.view.dialog
{
    using CashierNew.application.app.controller;
    using CashierNew.application.app.manage;
    using CashierNew.application.app.utils;
    using CashierNew.application.model.data;
    using CashierNew.application.view.widget;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProxySetDialog : BaseDialog
    {
        /// <summary>
        /// Owns components created with it, such as the combo box, so Dispose can release them.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        /// <summary>
        /// Index 0 is the entry with no Type (no proxy) and index 1 is the HTTP entry; the click
        /// handlers branch on these indexes.
        /// </summary>
        private MxCombobox cbProxyType;
        private Label label2;
        private EditText etAddress;
        private Label label3;
        private EditText etProt;
        private MxButton btnTest;
        private Label lbResult;
        private MxButton btnSave;
        private Label label4;
        private Label label5;
        private EditText etUsername;
        private EditText etPassword;

        public ProxySetDialog()
        {
            // Controls must exist before InitUI styles them and fills the combo box.
            this.InitializeComponent();
            this.InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            this.etAddress.Font = CashierNew.Properties.MxFont.Default.font_10px;
            this.etAddress.centerToVertical(1, 1);
            this.etProt.Font = CashierNew.Properties.MxFont.Default.font_10px;
            this.etProt.centerToVertical(5, 5);
            this.etUsername.Font = CashierNew.Properties.MxFont.Default.font_10px;
            this.etUsername.centerToVertical(1, 1);
            this.etPassword.Font = CashierNew.Properties.MxFont.Default.font_10px;
            this.etPassword.centerToVertical(5, 5);
            this.etPassword.TextBox.PasswordChar = '*';
            this.btnTest.initStyle(CashierNew.application.view.widget.ButtonType.raduis32_fill);
            this.btnSave.initStyle(CashierNew.application.view.widget.ButtonType.raduis32_fill);
            this.lbResult.Text = "";
            ProxyType item = new ProxyType();
            item.Name = "不使用代理";
            this.cbProxyType.Items.Add(item);
            item = new ProxyType();
            item.Name = "HTTP代理";
            item.Type = "HTTP";
            this.cbProxyType.Items.Add(item);
            // The saved setting only counts as an HTTP proxy when Type, ProxyIp and ProxyPort are
            // all non-empty; otherwise index 0 is chosen.
            ProxyType type2 = CashierConfig.getProxyType();
            if (((string.IsNullOrEmpty(type2.Type) || string.IsNullOrEmpty(type2.ProxyIp)) || string.IsNullOrEmpty(type2.ProxyPort)))
            {
                // Changing SelectedIndex from its initial -1 raises SelectedIndexChanged, so the
                // handler runs here and sets up the text fields.
                this.cbProxyType.SelectedIndex = 0;
            }
            else
            {
                this.cbProxyType.SelectedIndex = 1;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Validation only applies to the HTTP entry; with no proxy the check runs on whatever
            // the cleared fields hold.
            if (this.cbProxyType.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(this.etAddress.Text))
                {
                    this.lbResult.Text = "连接失败，代理地址不能为空";
                    return;
                }
                if (string.IsNullOrEmpty(this.etProt.Text))
                {
                    this.lbResult.Text = "连接失败，代理端口不能为空";
                    return;
                }
                // The port is limited to 65535, e.g. "70000" is rejected here; the field takes
                // numbers up to 5 characters.
                if (int.Parse(this.etProt.Text) > 0xffff)
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("代理端口异常，请重新设置", 2);
                    return;
                }
                // Username and password must be both set or both empty; one without the other
                // stops the test.
                if ((string.IsNullOrEmpty(this.etUsername.Text) && !string.IsNullOrEmpty(this.etPassword.Text)) || (!string.IsNullOrEmpty(this.etUsername.Text) && string.IsNullOrEmpty(this.etPassword.Text)))
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("用户名不能一个为空。必须全部设置或者不设置", 2);
                    return;
                }
            }
            this.lbResult.Text = "正在尝试连接测试";
            // The last argument tells the controller whether no proxy is selected; the callback
            // writes the outcome into lbResult.
            ProxyController.getInstance().check(this.etAddress.Text, this.etProt.Text, this.etUsername.Text, this.etPassword.Text, this.cbProxyType.SelectedIndex == 0, delegate (bool flag) {
                if (flag)
                {
                    this.lbResult.Text = "连接成功";
                }
                else
                {
                    this.lbResult.Text = "连接失败，无法连接到代理服务器";
                }
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.cbProxyType.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(this.etAddress.Text))
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("代理地址不能为空", 2);
                    return;
                }
                if (string.IsNullOrEmpty(this.etProt.Text))
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("代理端口不能为空", 2);
                    return;
                }
                if (int.Parse(this.etProt.Text) > 0xffff)
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("代理端口异常，请重新设置", 2);
                    return;
                }
                if ((string.IsNullOrEmpty(this.etUsername.Text) && !string.IsNullOrEmpty(this.etPassword.Text)) || (!string.IsNullOrEmpty(this.etUsername.Text) && string.IsNullOrEmpty(this.etPassword.Text)))
                {
                    CashierNew.application.app.manage.DialogManage.getInstance().showToast("用户名不能一个为空。必须全部设置或者不设置", 2);
                    return;
                }
            }
            // The combo box item itself is updated, so the in-memory entry keeps these values
            // after saving.
            ProxyType selectedItem = (ProxyType) this.cbProxyType.SelectedItem;
            selectedItem.ProxyIp = this.etAddress.Text.Trim();
            selectedItem.ProxyPort = this.etProt.Text;
            selectedItem.Username = this.etUsername.Text.Trim();
            selectedItem.Password = this.etPassword.Text;
            // The setting is stored before initProxy runs, so the new proxy is applied after this
            // save.
            CashierConfig.SaveSetting("proxy_type", selectedItem);
            ProxyController.getInstance().initProxy();
            CashierNew.application.app.manage.DialogManage.getInstance().showToast("设置成功", 2);
            base.Close();
        }

        /// <summary>
        /// Called whenever the selection changes, including the first assignment in InitUI.
        /// </summary>
        private void cbProxyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxyType selectedItem = (ProxyType) this.cbProxyType.SelectedItem;
            if (string.IsNullOrEmpty(selectedItem.Type))
            {
                // With no proxy the fields are disabled and emptied, so Save then stores an entry
                // with empty address, port and credentials.
                this.etAddress.Enabled = false;
                this.etProt.Enabled = false;
                this.etUsername.Enabled = false;
                this.etPassword.Enabled = false;
                this.etAddress.Text = "";
                this.etProt.Text = "";
                this.etUsername.Text = "";
                this.etPassword.Text = "";
            }
            else if (selectedItem.Type.Contains("HTTP"))
            {
                // Values come from the saved config rather than the combo box item, so switching
                // back to HTTP restores what was last saved.
                selectedItem = CashierConfig.getProxyType();
                this.etAddress.Enabled = true;
                this.etProt.Enabled = true;
                this.etUsername.Enabled = true;
                this.etPassword.Enabled = true;
                this.etAddress.Text = selectedItem.ProxyIp;
                this.etProt.Text = selectedItem.ProxyPort;
                this.etUsername.Text = selectedItem.Username;
                this.etPassword.Text = selectedItem.Password;
            }
        }

        /// <summary>
        /// Pressing Enter saves through the same path as clicking the save button, validation
        /// included.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                this.btnSave.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a six-column grid where column 3 takes the remaining width: row 0 holds type,
        /// address and port, row 1 the credentials, row 2 the test button and result, and row 3 the
        /// save button spanning all columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.cbProxyType = new MxCombobox(this.components);
            this.label2 = new Label();
            this.etAddress = new EditText();
            this.label3 = new Label();
            this.etProt = new EditText();
            this.btnTest = new MxButton();
            this.lbResult = new Label();
            this.btnSave = new MxButton();
            this.label4 = new Label();
            this.label5 = new Label();
            this.etUsername = new EditText();
            this.etPassword = new EditText();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbProxyType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.etAddress, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.etProt, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnTest, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbResult, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.etUsername, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.etPassword, 5, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 0x22);
            this.tableLayoutPanel1.Margin = new Padding(10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(0x23c, 0xde);
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 10f);
            this.label1.Location = new Point(8, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 0x20);
            this.label1.TabIndex = 0;
            this.label1.Text = "类型：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.cbProxyType.BackColor = Color.White;
            this.cbProxyType.Data = null;
            this.cbProxyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProxyType.FlatStyle = FlatStyle.Flat;
            this.cbProxyType.Font = new Font("微软雅黑", 9.75f);
            this.cbProxyType.FormattingEnabled = true;
            this.cbProxyType.Location = new Point(0x3e, 5);
            this.cbProxyType.Margin = new Padding(0);
            this.cbProxyType.Name = "cbProxyType";
            this.cbProxyType.Size = new Size(0x79, 0x1b);
            this.cbProxyType.TabIndex = 1;
            this.cbProxyType.SelectedIndexChanged += new EventHandler(this.cbProxyType_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10f);
            this.label2.Location = new Point(0xba, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 0x20);
            this.label2.TabIndex = 2;
            this.label2.Text = "地   址：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.etAddress.Data = null;
            this.etAddress.GotFocus = null;
            this.etAddress.HintText = null;
            this.etAddress.InputType = EditText.InputTypeEnum.Normal;
            this.etAddress.IsDrawBorder = true;
            this.etAddress.IsFocusSelect = false;
            this.etAddress.IsReport = false;
            this.etAddress.Location = new Point(0xfe, 5);
            this.etAddress.Margin = new Padding(0);
            this.etAddress.MaxLength = 0x1e;
            this.etAddress.Name = "etAddress";
            this.etAddress.Size = new Size(120, 0x20);
            this.etAddress.TabIndex = 3;
            this.etAddress.TextAlign = HorizontalAlignment.Left;
            this.etAddress.TextChangeListener = null;
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 10f);
            this.label3.Location = new Point(0x189, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x33, 0x20);
            this.label3.TabIndex = 4;
            this.label3.Text = "端口：";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.etProt.Data = null;
            this.etProt.GotFocus = null;
            this.etProt.HintText = null;
            this.etProt.InputType = EditText.InputTypeEnum.Number;
            this.etProt.IsDrawBorder = true;
            this.etProt.IsFocusSelect = false;
            this.etProt.IsReport = false;
            this.etProt.Location = new Point(0x1bf, 5);
            this.etProt.Margin = new Padding(0);
            this.etProt.MaxLength = 5;
            this.etProt.Name = "etProt";
            this.etProt.Size = new Size(120, 0x20);
            this.etProt.TabIndex = 5;
            this.etProt.TextAlign = HorizontalAlignment.Left;
            this.etProt.TextChangeListener = null;
            this.btnTest.BackColor = Color.Transparent;
            this.btnTest.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTest.Dock = DockStyle.Fill;
            this.btnTest.DownBack = null;
            this.btnTest.Font = new Font("微软雅黑", 9.75f);
            this.btnTest.IsDrawGlass = false;
            this.btnTest.IsLimit = false;
            this.btnTest.Location = new Point(0x41, 0x52);
            this.btnTest.Margin = new Padding(3, 10, 3, 3);
            this.btnTest.MouseBack = null;
            this.btnTest.Name = "btnTest";
            this.btnTest.NormlBack = null;
            this.btnTest.PressForeColor = Color.Empty;
            this.btnTest.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTest.Selectable = true;
            this.btnTest.Size = new Size(0x73, 0x20);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            this.lbResult.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbResult, 4);
            this.lbResult.Dock = DockStyle.Fill;
            this.lbResult.Font = new Font("微软雅黑", 10f);
            this.lbResult.Location = new Point(0xba, 0x52);
            this.lbResult.Margin = new Padding(3, 10, 3, 0);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new Size(0x17a, 0x23);
            this.lbResult.TabIndex = 7;
            this.lbResult.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSave.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSave, 6);
            this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.DownBack = null;
            this.btnSave.Font = new Font("微软雅黑", 9.75f);
            this.btnSave.IsDrawGlass = false;
            this.btnSave.IsLimit = false;
            this.btnSave.Location = new Point(0xb9, 0x93);
            this.btnSave.Margin = new Padding(180, 30, 180, 30);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.PressForeColor = Color.Empty;
            this.btnSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSave.Selectable = true;
            this.btnSave.Size = new Size(0xca, 0x28);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存(Enter)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("微软雅黑", 10f);
            this.label4.Location = new Point(0xba, 0x2a);
            this.label4.Margin = new Padding(3, 5, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 30);
            this.label4.TabIndex = 9;
            this.label4.Text = "用户名：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new Font("微软雅黑", 10f);
            this.label5.Location = new Point(0x189, 0x2a);
            this.label5.Margin = new Padding(3, 5, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x33, 30);
            this.label5.TabIndex = 10;
            this.label5.Text = "密码：";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.etUsername.Data = null;
            this.etUsername.GotFocus = null;
            this.etUsername.HintText = null;
            this.etUsername.InputType = EditText.InputTypeEnum.Normal;
            this.etUsername.IsDrawBorder = true;
            this.etUsername.IsFocusSelect = false;
            this.etUsername.IsReport = false;
            this.etUsername.Location = new Point(0xfe, 0x2a);
            this.etUsername.Margin = new Padding(0, 5, 0, 0);
            this.etUsername.MaxLength = 30;
            this.etUsername.Name = "etUsername";
            this.etUsername.Size = new Size(120, 30);
            this.etUsername.TabIndex = 11;
            this.etUsername.TextAlign = HorizontalAlignment.Left;
            this.etUsername.TextChangeListener = null;
            this.etPassword.Data = null;
            this.etPassword.GotFocus = null;
            this.etPassword.HintText = null;
            this.etPassword.InputType = EditText.InputTypeEnum.Normal;
            this.etPassword.IsDrawBorder = true;
            this.etPassword.IsFocusSelect = false;
            this.etPassword.IsReport = false;
            this.etPassword.Location = new Point(0x1bf, 0x2a);
            this.etPassword.Margin = new Padding(0, 5, 0, 0);
            this.etPassword.MaxLength = 30;
            this.etPassword.Name = "etPassword";
            this.etPassword.Size = new Size(120, 30);
            this.etPassword.TabIndex = 12;
            this.etPassword.TextAlign = HorizontalAlignment.Left;
            this.etPassword.TextChangeListener = null;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(0x244, 260);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "ProxySetDialog";
            this.Text = "代理服务器设置";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
