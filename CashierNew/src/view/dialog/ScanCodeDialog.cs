using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 扫码收款弹窗：收款时没有付款码时弹出。顾客付款码由扫码枪扫入（或在此录入），
    /// 也可选现金（type 1）、花呗分期（type 2）或查找会员用会员钱包支付（type 0 + 会员）。
    /// A scanned code reaches MainController.requestCode, which closes this dialog and goes on in
    /// its FormClosed; the choices here reach the caller's callback after the dialog has closed.
    /// </summary>
    public partial class ScanCodeDialog : BaseDialog
    {
        public const int TYPE_MEMBER = 0;
        public const int TYPE_CASH = 1;
        public const int TYPE_HUABEI = 2;

        /// <summary>
        /// The window in front when the dialog opened (the quick-checkout hot key may come from
        /// another program); quick-checkout payments report back to it.
        /// </summary>
        public static IntPtr lastIntPtr = IntPtr.Zero;

        private bool isPreAuth;

        private bool isQuickCheckout;

        private Action<int, MemberData> callback;

        private int chooseType = -1;

        private MemberData chooseMember;

        private bool isClosing;

        public ScanCodeDialog()
        {
            InitializeComponent();

            InitUI();

            FormClosed += delegate
            {
                int type = chooseType;
                chooseType = -1;
                if (type >= 0)
                {
                    callback?.Invoke(type, chooseMember);
                }
            };
        }

        protected override void InitUI()
        {
            lbAmountTitle.Font = MxFont.Default.font_12px;
            lbAmountTitle.ForeColor = MxColor.Default.text_2;
            lbAmount.Font = MxFont.Default.font_20px_common;
            lbAmount.ForeColor = MxColor.Default.text_red;
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            etCode.Font = MxFont.Default.font_14px;
            btnCash.initStyle(ButtonType.raduis32_line_them);
            btnMember.initStyle(ButtonType.raduis32_line_them);
            btnHuabei.initStyle(ButtonType.raduis32_line_them);

            base.InitUI();
        }

        /// <summary>
        /// isOnlyCode: only a pay code is taken (no cash, no member), e.g. a recharge.
        /// isQuickCheckout: cash is preselected, so Enter on an empty code pays cash.
        /// isHideHuabei: no instalments (gas, non-Alipay).
        /// Blocks until the dialog closes.
        /// </summary>
        public void showAmount(string amount, bool isPreAuth, bool isOnlyCode, bool isQuickCheckout, Action<int, MemberData> callback, bool isHideHuabei = false)
        {
            this.isPreAuth = isPreAuth;
            this.isQuickCheckout = isQuickCheckout;
            this.callback = callback;

            Text = isPreAuth ? "押金收款" : "扫码收款";
            lbAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(DecimalUtil.getDecimal(amount)));

            btnCash.Visible = !isOnlyCode;
            btnMember.Visible = !isOnlyCode;
            btnHuabei.Visible = !isHideHuabei && CashierPool.loginResult?.Huabei?.HbFqNums != null && CashierPool.loginResult.Huabei.HbFqNums.Count > 0;
            lbTips.Text = isOnlyCode ? "请扫描顾客付款码" : "请扫描顾客付款码，或输入会员手机号/卡号后按F2";
            if (isQuickCheckout && !isOnlyCode)
            {
                btnCash.initStyle(ButtonType.raduis32_fill);
                lbTips.Text = "按Enter现金收款，或扫描顾客付款码";
            }

            // 设置了刷脸设备串口时，金额发到刷脸设备；顾客刷脸后付款码经 FaceController 回调进入收款
            if (!isOnlyCode && !string.IsNullOrEmpty((CashierConfig.getUserConfig().getValue("face_setting") ?? "{}").parseObject<SettingFace>().PortName))
            {
                FaceController.getInstance().sendData(FunctionId.PAY, amount);
            }

            lastIntPtr = DllUtil.GetForegroundWindow();
            Shown += delegate
            {
                etCode.Focus();
            };
            this.Show();
        }

        public bool IsPreAuth()
        {
            return isPreAuth;
        }

        public bool IsQuickCheckout()
        {
            return isQuickCheckout;
        }

        /// <summary>
        /// Closes once, after the current message: MainController.requestCode calls Close and then
        /// adds its FormClosed handler, which must still run (Mono raises FormClosed of a modal
        /// dialog inside Close).
        /// </summary>
        public new void Close()
        {
            if (isClosing)
            {
                return;
            }
            isClosing = true;
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(() => base.Close()));
            }
            else
            {
                base.Close();
            }
        }

        private void choose(int type, MemberData member = null)
        {
            chooseType = type;
            chooseMember = member;
            this.Close();
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            if (btnCash.Visible)
            {
                choose(TYPE_CASH);
            }
        }

        private void btnHuabei_Click(object sender, EventArgs e)
        {
            if (btnHuabei.Visible)
            {
                choose(TYPE_HUABEI);
            }
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            if (!btnMember.Visible)
            {
                return;
            }
            string search = etCode.Text.Trim();
            if (string.IsNullOrEmpty(search))
            {
                DialogManage.getInstance().showToast("请输入会员手机号或卡号");
                etCode.Focus();
                return;
            }
            HttpAction.getInstance().searchMemberList(search, delegate (MemberData member)
            {
                if (member != null)
                {
                    choose(TYPE_MEMBER, member);
                }
            });
        }

        /// <summary>
        /// A typed pay code goes the same way as a scanned one.
        /// </summary>
        private void inputCode()
        {
            if (isClosing)
            {
                return;
            }
            string code = etCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                if (isQuickCheckout && btnCash.Visible)
                {
                    choose(TYPE_CASH);
                    return;
                }
                DialogManage.getInstance().showToast("请扫描顾客付款码");
                return;
            }
            if (!PayTypeUtil.IsPayCode(code))
            {
                if (btnMember.Visible)
                {
                    btnMember_Click(null, null);
                    return;
                }
                DialogManage.getInstance().showToast("请扫正确的付款码");
                return;
            }
            MainController.requestCode(Device.scanner.Code_Type.STRING_CODE, code);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    inputCode();
                    break;
                case Keys.F1:
                    btnCash_Click(null, null);
                    break;
                case Keys.F2:
                    btnMember_Click(null, null);
                    break;
                case Keys.F3:
                    btnHuabei_Click(null, null);
                    break;
            }
        }
    }
}
