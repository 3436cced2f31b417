/*
 * Signs a cashier in by account and password, by scanning a QR code, or by SMS code, and then
 * opens the checkout form. initData loads the saved SettingLogin, fills the account and shop
 * lists, and asks getLoginCode whether the SMS tab and the image captcha apply. The password path
 * runs an optional captcha check, then login, then loginSucceed. The QR path draws a code and lets
 * qrTimer poll until the code is confirmed or expires. The SMS path sends a code and counts down
 * 60 seconds before allowing a resend. All three paths end in loginSucceed, which saves setting
 * and shows the checkout form.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.dialog.Toast;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 登录窗口：账号密码（多门店时选门店、需要时图片验证码）、扫码登录、短信登录
    /// </summary>
    public partial class FormLogin : BaseForm
    {
        /// <summary>
        /// 客显监听控件的宿主（IdentifyUtil 交给 DisplayMonitor）
        /// </summary>
        public static Control.ControlCollection controls;

        /// <summary>
        /// 为 false 时（交班后）不自动登录、不带出密码
        /// </summary>
        public static bool keepLogin = true;

        /// <summary>
        /// Static, so it outlives each FormLogin instance: auto login can fire only on the first
        /// show in the process.
        /// </summary>
        private static bool isFirstShow = true;

        /// <summary>
        /// Loaded in initData, updated by login and loginSucceed, and written back under the key
        /// login_setting.
        /// </summary>
        private SettingLogin setting;

        /// <summary>
        /// Set by both getLoginCode callbacks and read by qrTimer_Tick, where null stops polling.
        /// </summary>
        private LoginCodeResult loginCode;

        /// <summary>
        /// Token of the captcha image last shown; it is replaced on every refresh, so input is
        /// always checked against the newest image.
        /// </summary>
        private string captchaToken;

        /// <summary>
        /// Seconds left before another SMS code may be requested.
        /// </summary>
        private int smsSecond;

        public FormLogin()
        {
            InitializeComponent();
            // Set after InitializeComponent so the shared collection already holds the designer's
            // controls.
            controls = this.Controls;
            initUI();
        }

        protected override void initUI()
        {
            this.title.BackColor = MxColor.Default.them_main;
            this.btnLogin.BackColor = MxColor.Default.them_main;
            this.btnSmsLogin.BackColor = MxColor.Default.them_main;
            base.initUI();
        }

        protected override void initData()
        {
            setting = CashierConfig.getLoginSetting();
            cbAccount.Items.Clear();
            cbAccount.Items.AddRange(setting.AccountList.ToArray());
            cbAccount.Text = setting.Account;
            cbRemember.Checked = setting.RemindPsw;
            cbAutoLogin.Checked = setting.AutoLogin;
            // The password is filled only when it was remembered and keepLogin is still true.
            tbPsw.Text = keepLogin && setting.RemindPsw ? setting.Psw : "";
            refreshShop();
            btnTabPsw.Checked = true;
            // The SMS tab and the captcha stay hidden until the getLoginCode callback reports a
            // value of 1 for each.
            btnTabSms.Visible = false;
            showCaptcha(false);
            HttpAction.getLoginCode(delegate (LoginCodeResult result)
            {
                DialogManage.getInstance().closeLoadingDialog();
                loginCode = result;
                if (result != null)
                {
                    btnTabSms.Visible = result.MobileLoginAuth == 1;
                    showCaptcha(result.VerifyCodeLoginAuth == 1);
                }
            });
            // 只在程序启动时自动登录，注销回来不再自动登录
            if (isFirstShow && keepLogin && setting.AutoLogin && setting.RemindPsw && !string.IsNullOrEmpty(setting.Psw))
            {
                isFirstShow = false;
                // BeginInvoke runs the click after initData returns, so the rest of the setup,
                // including the flag resets below, finishes first.
                BeginInvoke(new Action(() => btnLogin_Click(btnLogin, EventArgs.Empty)));
            }
            // Cleared on every path, so any later show of the login form never auto-logs in.
            isFirstShow = false;
            // A false keepLogin therefore affects only the one show that follows it.
            keepLogin = true;
        }

        private void refreshShop()
        {
            cbShop.Items.Clear();
            // Index 0 is a placeholder meaning no shop, and login sends an empty shop id for it.
            cbShop.Items.Add("默认门店");
            cbShop.Items.AddRange(setting.ShopList.Keys.ToArray());
            cbShop.SelectedIndex = 0;
            // A saved shop is reselected only if it is still a key in ShopList; otherwise the
            // placeholder stays selected.
            if (!string.IsNullOrEmpty(setting.ShopName) && setting.ShopList.ContainsKey(setting.ShopName))
            {
                cbShop.SelectedItem = setting.ShopName;
            }
        }

        private void showCaptcha(bool show)
        {
            // pbCaptcha.Visible is also the flag btnLogin_Click reads to decide whether a captcha
            // is required.
            pbCaptcha.Visible = show;
            tbCaptcha.Visible = show;
            lbCaptcha.Visible = show;
            if (show)
            {
                // Showing the captcha always loads a fresh image and token.
                pbCaptcha_Click(pbCaptcha, EventArgs.Empty);
            }
        }

        private void tab_CheckedChanged(object sender, EventArgs e)
        {
            // The three panels share one location, so only the checked tab's panel is visible.
            pnPsw.Visible = btnTabPsw.Checked;
            pnQr.Visible = btnTabQr.Checked;
            pnSms.Visible = btnTabSms.Checked;
            // Stopping here ends QR polling whenever the user leaves the tab, and returning to the
            // tab fetches a new code.
            qrTimer.Stop();
            // 切换时两个按钮各触发一次，只在扫码按钮选中时取码
            if (btnTabQr.Checked && sender == btnTabQr)
            {
                refreshQrCode();
            }
        }

        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 切换账号时只有当前记住的账号带出密码
            tbPsw.Text = cbAccount.Text == setting.Account && setting.RemindPsw ? setting.Psw : "";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The account is trimmed, but the password is taken as typed.
            string account = cbAccount.Text.Trim();
            string psw = tbPsw.Text;
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(psw))
            {
                DialogManage.getInstance().showToast("请输入账号和密码", DialogToast.TYPE.ERROR);
                return;
            }
            if (pbCaptcha.Visible)
            {
                if (string.IsNullOrEmpty(tbCaptcha.Text.Trim()))
                {
                    DialogManage.getInstance().showToast("请输入图片验证码", DialogToast.TYPE.ERROR);
                    return;
                }
                // The check is asynchronous, so login starts only from its callback, and the
                // return below keeps it from also starting now. On a wrong code only the image is
                // replaced; the typed text stays.
                HttpAction.checkRandomCode(captchaToken, tbCaptcha.Text.Trim(), delegate (bool b)
                {
                    if (b)
                    {
                        login(account, psw);
                    }
                    else
                    {
                        pbCaptcha_Click(pbCaptcha, EventArgs.Empty);
                    }
                });
                return;
            }
            login(account, psw);
        }

        private void login(string account, string psw)
        {
            // With items [默认门店, A, B] and A selected (index 1), shopName is A, isVerifyShopId is
            // true and shopId is ShopList[A] as text. Index 0 sends an empty id and false.
            string shopName = cbShop.SelectedIndex > 0 ? cbShop.SelectedItem.ToString() : "";
            bool isVerifyShopId = shopName.Length > 0;
            string shopId = isVerifyShopId ? setting.ShopList[shopName].ToString() : "";
            // Disabled for the request and re-enabled in the callback on both outcomes, which
            // blocks a second submit in the meantime.
            btnLogin.Enabled = false;
            HttpAction.Login(account, psw, shopId, isVerifyShopId, delegate (bool b)
            {
                btnLogin.Enabled = true;
                if (!b)
                {
                    // 验证码只能用一次，失败后换一张
                    if (pbCaptcha.Visible)
                    {
                        tbCaptcha.Text = "";
                        pbCaptcha_Click(pbCaptcha, EventArgs.Empty);
                    }
                    return;
                }
                setting.Account = account;
                if (!setting.AccountList.Contains(account))
                {
                    // New accounts go to the front of the dropdown list, and known ones keep their
                    // place.
                    setting.AccountList.Insert(0, account);
                }
                setting.RemindPsw = cbRemember.Checked;
                setting.AutoLogin = cbAutoLogin.Checked;
                // The password is stored only when Remember is checked; otherwise it is blanked.
                setting.Psw = cbRemember.Checked ? psw : "";
                loginSucceed();
            });
        }

        /// <summary>
        /// 记住门店后进入收银界面（等 initLogin 加载完设置之后）
        /// </summary>
        private void loginSucceed()
        {
            qrTimer.Stop();
            // Shared by all three login paths. The shop returned by the server is added to
            // ShopList and made the default, so the dropdown offers it next time.
            ShopInfo shop = CashierPool.loginResult?.ShopInfo;
            if (shop != null && !string.IsNullOrEmpty(shop.ShopName))
            {
                setting.ShopList[shop.ShopName] = shop.ShopId;
                setting.ShopName = shop.ShopName;
                setting.ShopId = shop.ShopId;
            }
            CashierConfig.SaveSetting("login_setting", setting);
            // Deferred through BeginInvoke, and skipped when there is no loginResult.
            BeginInvoke(new Action(() =>
            {
                if (CashierPool.loginResult != null)
                {
                    MxUiManage.getInstance().showCheckoutForm();
                }
            }));
        }

        private void pbCaptcha_Click(object sender, EventArgs e)
        {
            HttpAction.getRandomCode(delegate (CheckRandomCodeData data)
            {
                if (data == null || string.IsNullOrEmpty(data.Base64Image))
                {
                    return;
                }
                captchaToken = data.Token;
                // Drops everything up to the first comma. With no comma, IndexOf gives -1 and the
                // +1 makes the start 0, so the whole string is decoded.
                string base64 = data.Base64Image.Substring(data.Base64Image.IndexOf(',') + 1);
                pbCaptcha.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
            });
        }

        private void refreshQrCode()
        {
            // Resets the tip before the request; on failure the tip asks for a click, which
            // pbQr_Click turns into a retry.
            lbQrTips.Text = "请使用商户端扫码登录";
            HttpAction.getLoginCode(delegate (LoginCodeResult result)
            {
                DialogManage.getInstance().closeLoadingDialog();
                loginCode = result;
                if (result == null)
                {
                    lbQrTips.Text = "二维码获取失败，点击刷新";
                    return;
                }
                pbQr.Image = ZxingUtil.CreateQrCode(result.Url, 200, 200, 0);
                // Polling starts only once the new code's image is drawn.
                qrTimer.Start();
            });
        }

        private void pbQr_Click(object sender, EventArgs e)
        {
            // Stops polling of the old code while a new one is fetched.
            qrTimer.Stop();
            refreshQrCode();
        }

        private void qrTimer_Tick(object sender, EventArgs e)
        {
            if (loginCode == null)
            {
                qrTimer.Stop();
                return;
            }
            // minusExpireIn is called twice on every 2000 ms tick. Once ExpireIn reaches 0 or
            // less, polling stops and a click is needed for a new code.
            loginCode.minusExpireIn();
            loginCode.minusExpireIn();
            if (loginCode.ExpireIn <= 0)
            {
                qrTimer.Stop();
                lbQrTips.Text = "二维码已过期，点击刷新";
                return;
            }
            // Each tick starts a new query without waiting for the previous one. A true answer
            // finishes login; anything else shows the awaiting-confirmation tip.
            HttpAction.queryLoginCode(loginCode.CodeNum, delegate (bool b)
            {
                if (b)
                {
                    loginSucceed();
                }
                else
                {
                    lbQrTips.Text = "已扫码，请在手机上确认登录";
                }
            });
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            string mobile = tbMobile.Text.Trim();
            // Only the length is checked: exactly 11 characters, whether digits or not.
            if (mobile.Length != 11)
            {
                DialogManage.getInstance().showToast("请输入正确的手机号", DialogToast.TYPE.ERROR);
                return;
            }
            // The countdown starts only once the code was sent.
            HttpAction.userSendSms(mobile, delegate
            {
                smsSecond = 60;
                btnSendSms.Enabled = false;
                smsTimer.Start();
            });
        }

        private void smsTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms, so the first tick shows 59秒 and the tick that reaches 0 restores
            // the button.
            smsSecond--;
            btnSendSms.Text = smsSecond + "秒";
            if (smsSecond <= 0)
            {
                smsTimer.Stop();
                btnSendSms.Enabled = true;
                btnSendSms.Text = "获取验证码";
            }
        }

        private void btnSmsLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbMobile.Text.Trim()) || string.IsNullOrEmpty(tbSmsCode.Text.Trim()))
            {
                DialogManage.getInstance().showToast("请输入手机号和验证码", DialogToast.TYPE.ERROR);
                return;
            }
            // On failure nothing on the form changes here.
            HttpAction.userSendLogin(tbMobile.Text.Trim(), tbSmsCode.Text.Trim(), delegate (bool b)
            {
                if (b)
                {
                    loginSucceed();
                }
            });
        }

        private void lbProxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened modeless with Show, so the login form stays usable.
            new ProxySetDialog().Show();
        }

        private void lbAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both links open the same dialog and differ only in the flag passed: false here, and
            // true for the disclaimer.
            new AgreementDialog().show(false);
        }

        private void lbDisclaimer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new AgreementDialog().show(true);
        }

        /// <summary>
        /// 登录前没有别的窗口可回：Esc 不隐藏登录窗口
        /// </summary>
        public override void PressEvent(Keys keycode)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the login window exits the program rather than hiding the form.
            Program.Exit(false);
        }
    }
}
