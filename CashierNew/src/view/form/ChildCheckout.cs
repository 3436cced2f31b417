/*
 * Collects a checkout amount, an undiscounted amount and a payment code, then builds a PayData and
 * hands it to MainController.checkout. Input arrives from the on-screen keyboard, whose target
 * follows the focused field, from hotkeys through PressEvent, and from messages that reach the
 * public Action-tagged handlers by their numeric codes. initUI styles the controls, wires
 * listeners and applies permission-based visibility, and the constructor runs it once. initData
 * applies shop settings (pre-authorization, point ticket, logo, names) and focuses the starting
 * field. CashierPool is the shared state: it supplies settings and permissions and carries the
 * amounts over to FormMember and back.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.code;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    public partial class ChildCheckout : BaseForm
    {
        /// <summary>
        /// Codes used in the Action attributes below; each code names one public handler of this
        /// form.
        /// </summary>
        public const int REQUEST_CODE = 1;
        public const int REQUEST_AMOUNT = 2;
        public const int CLEAR_EDITEXT = 3;
        public const int GO_CHECKOUT = 4;
        public const int CLEAR_CODE = 5;
        public const int CLEAR_AMOUNT = 6;
        public const int GO_CASH_PAY = 7;
        /// <summary>
        /// Kept so that btnRemark_Click opens no second remark dialog while one is still visible.
        /// </summary>
        private RemarkDialog remarkDialog;
        public ChildCheckout()
        {
            // Must run before initUI, which styles and wires the controls created here.
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            label1.Font = MxFont.Default.font_12px;
            label2.Font = MxFont.Default.font_12px;
            label3.Font = MxFont.Default.font_12px;

            lbSubbranch.Font = MxFont.Default.font_10px;
            lbUserName.Font = MxFont.Default.font_10px;
            lbSubbranch.ForeColor = MxColor.Default.text_1;
            lbUserName.ForeColor = MxColor.Default.text_2;

            tpMenu.BackColor = MxColor.Default.them_4;

            btnWaitFinish.initStyle(ButtonType.raduis32_fill_them2);
            btnRemark.initStyle(ButtonType.raduis32_fill_them2);
            btnQueryMember.initStyle(ButtonType.raduis32_fill_them2);
            btnPoint.initStyle(ButtonType.raduis32_fill_them2);

            etNotDiscount.centerToVertical(15, 15);
            etAmount.centerToVertical(15, 15);
            etCode.centerToVertical(15, 15);

            // Centres the head image horizontally and aligns it to the panel's bottom; with the
            // designer sizes (panel 204x50, image 40x40) it lands at (82, 10).
            imgHead.Location = new System.Drawing.Point((plHead.Width - imgHead.Width) / 2, plHead.Height - imgHead.Height);
            lbVersion.Text = "当前版本V" + UpdateHelper.getVersionName();
            new UiParams<ImgButton>()
                .Add(ibSendCard)
                .Add(ibRecharge)
                .Add(ibGift)
                .Add(ibVerify)
                .Add(ibHandover)
                .Add(ibBusinessReport)
                .Add(ibBackstage)
                .Add(ibSave)
                .updateUI(delegate (ImgButton btn)
                {
                    btn.Font = MxFont.Default.font_10px;
                    btn.Click += ibBtn_Click;
                });

            // The first delegate serves the keyboard's checkout button. The second serves the
            // other button and acts on its current label, set in initData: the pre-auth label runs
            // a pre-authorization checkout, "备注" opens the remark dialog, and any other text does
            // nothing.
            keyBoard1.setClickListener(delegate
            {
                checkout();
            }, delegate
            {
                string text = keyBoard1.OtherButton.Text;
                if (!(text == "押金收款(Y)"))
                {
                    if (text == "备注")
                    {
                        btnRemark_Click(null, null);
                    }
                }
                else
                {
                    checkout(isPreAuth: true);
                }
            });

            etAmount.TextChangeListener = delegate (string amount)
            {
                // Amount edits reach the controller with type 0; code edits below use
                // CashierType.code.
                MainController.textChange(amount, 0);
            };
            etCode.TextChangeListener = delegate (string code)
            {
                MainController.textChange(code, CashierType.code);
            };
            // Restores an amount that was saved to CashierPool before leaving, for example by
            // btnQueryMember_Click.
            etAmount.Text = CashierPool.amount;
            // The code field is cleared only when this form is hidden, never when it is shown. The
            // amount is also cleared then if the checkout setting asks for it. Hidden while FormMain
            // is hidden (Mono raises VisibleChanged for that too) it clears nothing: FormMain cleared
            // it when it hid (message 5), and an amount recognised since then stays.
            VisibleChanged += delegate
            {
                clearCode(Visible || ParentForm?.Visible == false);
            };
            // Each of these buttons is hidden unless the login's permission list holds the
            // matching string.
            if (CashierPool.permissionList.Contains("admin_redirect"))
            {
                ibBackstage.Visible = true;
            }
            else
            {
                ibBackstage.Visible = false;
            }

            if (CashierPool.permissionList.Contains("report_view"))
            {
                ibBusinessReport.Visible = true;
            }
            else
            {
                ibBusinessReport.Visible = false;
            }
        }

        protected override void initData()
        {
            // Asks FormMain to refresh its tab buttons, passing 1.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 1);
            // With UsePreAuth equal to 1 the deposit buttons appear and the keyboard's other
            // button becomes the pre-auth button; any other value hides them and turns it into a
            // remark button.
            if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
            {
                btnWaitFinish.Visible = true;
                btnRemark.Visible = true;
                btnRemark.Visible = true;
                keyBoard1.changeOtherButton(ButtonType.raduis4_fill_green, "押金收款(Y)");
            }
            else
            {
                btnWaitFinish.Visible = false;
                btnRemark.Visible = false;
                btnRemark.Visible = false;
                keyBoard1.changeOtherButton(ButtonType.raduis4_line_gray, "备注");
            }

            // The quick-points button follows the print setting's point-ticket flag.
            btnPoint.Visible = CashierPool.printSetting.IsPointTicket;
            // The logo loads asynchronously, and only when a URL is set; with an empty or null URL
            // no load is started.
            if (!string.IsNullOrEmpty(CashierPool.loginResult.ShopInfo.LogoUrl))
            {
                imgHead.LoadAsync(CashierPool.loginResult.ShopInfo.LogoUrl);
            }
            lbSubbranch.Text = CashierPool.loginResult?.ShopInfo?.ShopName;
            lbUserName.Text = CashierPool.loginResult?.UserInfo?.Realname;
            if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
            {
                // The checkout key's caption switches on the same UsePreAuth flag as above.
                keyBoard1.btnCheckout.Text = "消费\n收款";
            }
            else
            {
                keyBoard1.btnCheckout.Text = "收款";
            }
            // Runs last, after the settings above are applied.
            focusEditText();
        }

        private void focusEditText()
        {
            // The amount field is disabled only when monitoring is on and amount changes are
            // disabled too; either flag off keeps it editable.
            bool enabled = !CashierConfig.getIdentifySetting().IsOpenMonitor || !CashierConfig.getIdentifySetting().IsDisableChangeAmount;
            etAmount.Enabled = enabled;
            EditText editText = etAmount;
            // CursorPosition 1 starts on the undiscounted field, 2 on the code field, and any
            // other value on the amount field.
            switch (CashierPool.checkoutSetting.CursorPosition)
            {
                case 1:
                    editText = etNotDiscount;
                    break;
                case 2:
                    editText = etCode;
                    break;
            }

            // A disabled amount field cannot take focus, so the undiscounted field gets it
            // instead.
            if (editText == etAmount && !enabled)
            {
                etNotDiscount.requestFocus();
            }
            else
            {
                editText.requestFocus();
            }
        }

        [Action(action = GO_CHECKOUT)]
        public void goCheckout(PayParamData payParamData = null)
        {
            // Without a payload this is a plain code checkout; otherwise the payload's pre-auth,
            // cash and HbFqNum values are passed through.
            if (payParamData == null)
            {
                checkout();
            }
            else
            {
                checkout(payParamData.IsPreAuth, payParamData.IsCashPay, payParamData.HbFqNum);
            }
        }

        [Action(action = GO_CASH_PAY)]
        public void goCashPay(bool isPreAuth = false)
        {
            // Always a cash payment; isPreAuth is passed on as given.
            checkout(isPreAuth, true);
        }

        /// <summary>
        /// Amount, PayAmount and ProductAmount all get the amount field's raw text, and
        /// UnDiscountAmount gets the undiscounted field's text; the text is not checked here. A
        /// cash payment sets PayType and leaves AuthCode unset, and any other payment sends the
        /// code field's text as AuthCode.
        /// </summary>
        private void checkout(bool isPreAuth = false, bool isCashPay = false, int hbFqNum = 0)
        {
            PayData payData = new PayData();
            payData.UnDiscountAmount = etNotDiscount.Text;
            payData.Amount = etAmount.Text;
            payData.PayAmount = etAmount.Text;
            payData.ProductAmount = etAmount.Text;
            if (isCashPay)
            {
                payData.PayType = "cash";
            }
            else
            {
                payData.AuthCode = etCode.Text;
            }

            payData.IsAuthorization = isPreAuth;
            payData.HbFqNum = hbFqNum;
            MainController.getInstance().checkout(payData);
        }

        /// <summary>
        /// Wired to GotFocus of all three fields, so keyboard presses go into whichever field was
        /// focused last.
        /// </summary>
        private void etFocusChange(object sender, EventArgs e)
        {
            if (sender == etAmount)
            {
                keyBoard1.TargetEditext = etAmount;
                return;
            }

            if (sender == etNotDiscount)
            {
                keyBoard1.TargetEditext = etNotDiscount;
                return;
            }

            if (sender == etCode)
            {
                keyBoard1.TargetEditext = etCode;
            }
        }

        [Action(action = REQUEST_CODE)]
        public void requestCode(string code)
        {
            // Fills the code field from a message with this action code.
            etCode.Text = code;
        }

        [Action(action = REQUEST_AMOUNT)]
        public void requestAmount(string mount)
        {
            // Fills the amount field from a message with this action code.
            etAmount.Text = mount;
        }

        /// <summary>
        /// Serves all eight image buttons, chosen by sender. Most open a child page inside
        /// FormChild, passing a string, while the report and backstage buttons go through
        /// MainController.
        /// </summary>
        private void ibBtn_Click(object sender, EventArgs e)
        {
            if (sender == ibSendCard)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildSendCard>("member_distribute_card");
                return;
            }

            if (sender == ibRecharge)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildMemberRecharge>("member_recharge");
                return;
            }

            if (sender == ibGift)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildGiftCard>("member_give_card");
                return;
            }

            if (sender == ibVerify)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildVerifyCard>("member_consume");
                return;
            }

            if (sender == ibHandover)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildHandOver>("staff_permission");
                return;
            }

            if (sender == ibBusinessReport)
            {
                MainController.getInstance().BusinessReport();
                return;
            }

            if (sender == ibBackstage)
            {
                MainController.getInstance().ManageBackgroud();
                return;
            }

            if (sender == ibSave)
            {
                MxUiManage.getInstance().showChildForm<FormChild, ChildSave>("deposit_view");
            }
        }

        private void btnWaitFinish_Click(object sender, EventArgs e)
        {
            // Opens the pending-deposit page in FormChild, passing false.
            MxUiManage.getInstance().showChildForm<FormChild, ChildAuthorization>(false);
        }

        private void btnQueryMember_Click(object sender, EventArgs e)
        {
            // Saved so the amounts are still there when checkout is shown again. Hiding this page
            // may clear its amount and CashierPool.amount with it (clearCode), so that is done first.
            string amount = etAmount.Text;
            clearCode(false);
            CashierPool.amount = amount;
            CashierPool.undiscountAmount = etNotDiscount.Text;
            MxUiManage.getInstance().showForm<FormMember>();
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            // A new dialog is made when none exists or the last one is hidden; a visible one is
            // left alone.
            if (remarkDialog == null || !remarkDialog.Visible)
            {
                remarkDialog = new RemarkDialog();
                remarkDialog.Show();
            }
        }
        private void btnPoint_Click(object sender, EventArgs e)
        {
            MemberController.getInstance().memberPointTicketDialog();
        }

        [Action(action = CLEAR_EDITEXT)]
        public void clearEditext()
        {
            // Clears all three fields, unlike clearAmount and clearCode, which clear only part of
            // them.
            etAmount.Text = "";
            etCode.Text = "";
            etNotDiscount.Text = "";
        }

        [Action(action = CLEAR_AMOUNT)]
        public void clearAmount()
        {
            etAmount.Text = "";
        }

        [Action(action = CLEAR_CODE)]
        public void clearCode(bool isVisible)
        {
            // True does nothing. False empties the code, and the amount too when IsClearAmount is
            // set; the undiscounted field is never touched.
            if (!isVisible)
            {
                etCode.Text = "";
                if (CashierPool.checkoutSetting.IsClearAmount)
                {
                    etAmount.Text = "";
                }
            }
        }

        public override void PressEvent(Keys keycode)
        {
            // The base handling runs first, then the keys below are mapped onto the keyboard's
            // buttons.
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    // Enter clicks the checkout key, which runs the first keyboard delegate set in
                    // initUI.
                    keyBoard1.btnCheckout.PerformClick();
                    break;
                case Keys.X:
                    // X clears the text of the keyboard's current target field.
                    keyBoard1.clearText();
                    break;
                case Keys.Y:
                    {
                        // Y works only when pre-authorization is on; then the other button carries
                        // the pre-auth label, so the click starts a pre-authorization checkout.
                        if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
                        {
                            keyBoard1.btnOther.PerformClick();
                        }

                        break;
                    }
                case Keys.Add:
                    // The keypad plus key opens the remark dialog, whatever the pre-auth setting.
                    btnRemark_Click(null, null);
                    break;
            }
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // Ctrl+Tab is not handled here and is passed on to FormMain as an operate-keycode
            // message.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().sendMessage<FormMain>(FormMain.OPERATE_KEYCODE, keycode);
            }
        }
    }
}
