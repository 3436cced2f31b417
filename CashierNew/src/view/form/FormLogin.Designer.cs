using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    partial class FormLogin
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
            this.title = new Panel();
            this.lbTitle = new Label();
            this.btnClose = new Label();
            this.btnTabPsw = new RadioButton();
            this.btnTabQr = new RadioButton();
            this.btnTabSms = new RadioButton();
            this.pnPsw = new Panel();
            this.cbAccount = new ComboBox();
            this.tbPsw = new TextBox();
            this.cbShop = new ComboBox();
            this.pbCaptcha = new PictureBox();
            this.tbCaptcha = new TextBox();
            this.cbRemember = new CheckBox();
            this.cbAutoLogin = new CheckBox();
            this.btnLogin = new Button();
            this.pnQr = new Panel();
            this.pbQr = new PictureBox();
            this.lbQrTips = new Label();
            this.pnSms = new Panel();
            this.tbMobile = new TextBox();
            this.btnSendSms = new Button();
            this.tbSmsCode = new TextBox();
            this.btnSmsLogin = new Button();
            this.lbProxy = new LinkLabel();
            this.lbAgreement = new LinkLabel();
            this.lbDisclaimer = new LinkLabel();
            this.lbAccount = new Label();
            this.lbPsw = new Label();
            this.lbShop = new Label();
            this.lbCaptcha = new Label();
            this.lbMobile = new Label();
            this.lbSmsCode = new Label();
            this.qrTimer = new Timer(this.components);
            this.smsTimer = new Timer(this.components);
            this.SuspendLayout();
            // title
            this.title.Dock = DockStyle.Top;
            this.title.Height = 40;
            this.title.Controls.Add(this.lbTitle);
            this.title.Controls.Add(this.btnClose);
            this.title.MouseMove += new MouseEventHandler(this.title_MouseMove);
            this.lbTitle.Text = "收银台登录";
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(12, 10);
            this.lbTitle.AutoSize = true;
            this.lbTitle.MouseMove += new MouseEventHandler(this.title_MouseMove);
            this.btnClose.Text = "×";
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Font = new Font(this.Font.FontFamily, 14F);
            this.btnClose.Location = new Point(350, 6);
            this.btnClose.Size = new Size(30, 28);
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // tabs
            this.btnTabPsw.Appearance = Appearance.Button;
            this.btnTabPsw.Text = "账号登录";
            this.btnTabPsw.TextAlign = ContentAlignment.MiddleCenter;
            this.btnTabPsw.Location = new Point(20, 52);
            this.btnTabPsw.Size = new Size(116, 30);
            this.btnTabPsw.CheckedChanged += new System.EventHandler(this.tab_CheckedChanged);
            this.btnTabQr.Appearance = Appearance.Button;
            this.btnTabQr.Text = "扫码登录";
            this.btnTabQr.TextAlign = ContentAlignment.MiddleCenter;
            this.btnTabQr.Location = new Point(142, 52);
            this.btnTabQr.Size = new Size(116, 30);
            this.btnTabQr.CheckedChanged += new System.EventHandler(this.tab_CheckedChanged);
            this.btnTabSms.Appearance = Appearance.Button;
            this.btnTabSms.Text = "短信登录";
            this.btnTabSms.TextAlign = ContentAlignment.MiddleCenter;
            this.btnTabSms.Location = new Point(264, 52);
            this.btnTabSms.Size = new Size(116, 30);
            this.btnTabSms.CheckedChanged += new System.EventHandler(this.tab_CheckedChanged);
            // password login
            this.pnPsw.Location = new Point(20, 92);
            this.pnPsw.Size = new Size(360, 300);
            this.pnPsw.Controls.AddRange(new Control[] { this.cbAccount, this.tbPsw, this.cbShop, this.pbCaptcha, this.tbCaptcha, this.cbRemember, this.cbAutoLogin, this.btnLogin });
            this.cbAccount.Location = new Point(60, 10);
            this.cbAccount.Size = new Size(300, 28);
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            this.tbPsw.Location = new Point(60, 52);
            this.tbPsw.Size = new Size(300, 28);
            this.tbPsw.PasswordChar = '*';
            this.cbShop.Location = new Point(60, 94);
            this.cbShop.Size = new Size(300, 28);
            this.cbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pbCaptcha.Location = new Point(240, 136);
            this.pbCaptcha.Size = new Size(120, 32);
            this.pbCaptcha.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbCaptcha.Cursor = Cursors.Hand;
            this.pbCaptcha.Click += new System.EventHandler(this.pbCaptcha_Click);
            this.tbCaptcha.Location = new Point(60, 138);
            this.tbCaptcha.Size = new Size(170, 28);
            this.cbRemember.Text = "记住密码";
            this.cbRemember.Location = new Point(0, 180);
            this.cbRemember.AutoSize = true;
            this.cbAutoLogin.Text = "自动登录";
            this.cbAutoLogin.Location = new Point(180, 180);
            this.cbAutoLogin.AutoSize = true;
            this.btnLogin.Text = "登 录";
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.Location = new Point(0, 220);
            this.btnLogin.Size = new Size(360, 40);
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // QR-code login
            this.pnQr.Location = new Point(20, 92);
            this.pnQr.Size = new Size(360, 300);
            this.pnQr.Controls.Add(this.pbQr);
            this.pnQr.Controls.Add(this.lbQrTips);
            this.pbQr.Location = new Point(80, 10);
            this.pbQr.Size = new Size(200, 200);
            this.pbQr.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbQr.Cursor = Cursors.Hand;
            this.pbQr.Click += new System.EventHandler(this.pbQr_Click);
            this.lbQrTips.Location = new Point(0, 220);
            this.lbQrTips.Size = new Size(360, 40);
            this.lbQrTips.TextAlign = ContentAlignment.MiddleCenter;
            // SMS login
            this.pnSms.Location = new Point(20, 92);
            this.pnSms.Size = new Size(360, 300);
            this.pnSms.Controls.AddRange(new Control[] { this.tbMobile, this.btnSendSms, this.tbSmsCode, this.btnSmsLogin });
            this.tbMobile.Location = new Point(60, 10);
            this.tbMobile.Size = new Size(180, 28);
            this.btnSendSms.Text = "获取验证码";
            this.btnSendSms.Location = new Point(250, 8);
            this.btnSendSms.Size = new Size(110, 30);
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            this.tbSmsCode.Location = new Point(60, 52);
            this.tbSmsCode.Size = new Size(300, 28);
            this.btnSmsLogin.Text = "登 录";
            this.btnSmsLogin.ForeColor = Color.White;
            this.btnSmsLogin.FlatStyle = FlatStyle.Flat;
            this.btnSmsLogin.Location = new Point(0, 220);
            this.btnSmsLogin.Size = new Size(360, 40);
            this.btnSmsLogin.Click += new System.EventHandler(this.btnSmsLogin_Click);
            // links
            this.lbProxy.Text = "代理设置";
            this.lbProxy.Location = new Point(20, 410);
            this.lbProxy.AutoSize = true;
            this.lbProxy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbProxy_LinkClicked);
            this.lbAgreement.Text = "用户协议";
            this.lbAgreement.Location = new Point(220, 410);
            this.lbAgreement.AutoSize = true;
            this.lbAgreement.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbAgreement_LinkClicked);
            this.lbDisclaimer.Text = "免责声明";
            this.lbDisclaimer.Location = new Point(300, 410);
            this.lbDisclaimer.AutoSize = true;
            this.lbDisclaimer.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbDisclaimer_LinkClicked);
            // labels
            this.lbAccount.Text = "账号";
            this.lbAccount.Location = new Point(0, 14);
            this.lbAccount.AutoSize = true;
            this.pnPsw.Controls.Add(this.lbAccount);
            this.lbPsw.Text = "密码";
            this.lbPsw.Location = new Point(0, 56);
            this.lbPsw.AutoSize = true;
            this.pnPsw.Controls.Add(this.lbPsw);
            this.lbShop.Text = "门店";
            this.lbShop.Location = new Point(0, 98);
            this.lbShop.AutoSize = true;
            this.pnPsw.Controls.Add(this.lbShop);
            this.lbCaptcha.Text = "验证码";
            this.lbCaptcha.Location = new Point(0, 142);
            this.lbCaptcha.AutoSize = true;
            this.pnPsw.Controls.Add(this.lbCaptcha);
            this.lbMobile.Text = "手机号";
            this.lbMobile.Location = new Point(0, 14);
            this.lbMobile.AutoSize = true;
            this.pnSms.Controls.Add(this.lbMobile);
            this.lbSmsCode.Text = "验证码";
            this.lbSmsCode.Location = new Point(0, 56);
            this.lbSmsCode.AutoSize = true;
            this.pnSms.Controls.Add(this.lbSmsCode);
            // timers
            this.qrTimer.Interval = 2000;
            this.qrTimer.Tick += new System.EventHandler(this.qrTimer_Tick);
            this.smsTimer.Interval = 1000;
            this.smsTimer.Tick += new System.EventHandler(this.smsTimer_Tick);
            // FormLogin
            this.ClientSize = new Size(400, 440);
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收银台登录";
            this.Controls.Add(this.pnPsw);
            this.Controls.Add(this.pnQr);
            this.Controls.Add(this.pnSms);
            this.Controls.Add(this.btnTabPsw);
            this.Controls.Add(this.btnTabQr);
            this.Controls.Add(this.btnTabSms);
            this.Controls.Add(this.lbProxy);
            this.Controls.Add(this.lbAgreement);
            this.Controls.Add(this.lbDisclaimer);
            this.Controls.Add(this.title);
            this.ResumeLayout(false);
        }

        private Panel title;
        private Label lbTitle;
        private Label btnClose;
        private RadioButton btnTabPsw;
        private RadioButton btnTabQr;
        private RadioButton btnTabSms;
        private Panel pnPsw;
        private ComboBox cbAccount;
        private TextBox tbPsw;
        private ComboBox cbShop;
        private PictureBox pbCaptcha;
        private TextBox tbCaptcha;
        private CheckBox cbRemember;
        private CheckBox cbAutoLogin;
        private Button btnLogin;
        private Panel pnQr;
        private PictureBox pbQr;
        private Label lbQrTips;
        private Panel pnSms;
        private TextBox tbMobile;
        private Button btnSendSms;
        private TextBox tbSmsCode;
        private Button btnSmsLogin;
        private LinkLabel lbProxy;
        private LinkLabel lbAgreement;
        private LinkLabel lbDisclaimer;
        private Label lbAccount;
        private Label lbPsw;
        private Label lbShop;
        private Label lbCaptcha;
        private Label lbMobile;
        private Label lbSmsCode;
        private Timer qrTimer;
        private Timer smsTimer;
    }
}
