using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.view.suspend;
using CashierNew.application.view.dialog;
using CashierNew.application.view.dialog.Toast;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// Toasts, tips, the loading, confirm and message dialogs, the main menu and the floating
    /// windows. Every call may come from any thread: the work runs on the UI thread of the
    /// current form.
    /// </summary>
    class DialogManage
    {
        private static DialogManage instance;

        private Toast toast;

        private Toast tipsToast;

        private LoadingDialog loadingDialog;

        private SuspendWindow suspendWindow;

        private SuspendTipsWindow suspendTipsWindow;

        private ContextMenuStrip menu;

        public static DialogManage getInstance()
        {
            if (instance == null)
            {
                instance = new DialogManage();
            }
            return instance;
        }

        /// <summary>
        /// True while a confirm dialog is open.
        /// </summary>
        public bool isShowConfirm { get; private set; }

        /// <summary>
        /// Runs action on the UI thread of the current form and waits for it.
        /// </summary>
        private void runOnUi(Action action)
        {
            Form form = MxUiManage.getInstance().currForm;
            if (form != null && !form.IsDisposed && form.IsHandleCreated && form.InvokeRequired)
            {
                form.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Shows a dialog modally over the current form.
        /// </summary>
        private void showDialog(BaseDialog dialog)
        {
            if (MxUiManage.getInstance().currForm == null)
            {
                ((Form)dialog).ShowDialog();
            }
            else
            {
                dialog.Show();
            }
        }

        public void showToast(string msg)
        {
            showToast(msg, 2);
        }

        /// <summary>
        /// second is in seconds; a negative value means 10 seconds.
        /// </summary>
        public void showToast(string msg, int second)
        {
            showToast("", msg, second);
        }

        public void showToast(string msg, DialogToast.TYPE type)
        {
            showToast(DialogToast.getTitle(type), msg, type == DialogToast.TYPE.SUCCESS ? 2 : 3);
        }

        private void showToast(string title, string msg, int second)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            runOnUi(() =>
            {
                toast = forCurrentForm(toast);
                toast.Show(title, msg, second);
            });
        }

        /// <summary>
        /// The toast to show over the current form: one shown over an earlier current form is not
        /// re-shown with a new owner (Mono loses such a form), the current form gets a new one.
        /// </summary>
        private static Toast forCurrentForm(Toast shown)
        {
            if (shown == null || shown.IsDisposed || shown.Owner != MxUiManage.getInstance().currForm)
            {
                shown?.Dispose();
                shown = new Toast();
            }
            return shown;
        }

        /// <summary>
        /// A titled notice that stays for second seconds (10 by default), apart from the toasts
        /// so that a following toast does not replace it.
        /// </summary>
        public void showTips(string title, string msg, int second = -1)
        {
            runOnUi(() =>
            {
                tipsToast = forCurrentForm(tipsToast);
                tipsToast.Show(title, msg, second);
            });
        }

        /// <summary>
        /// Shows the waiting window with tips, then runs action. It stays until
        /// closeLoadingDialog; a second call while it shows only changes the tips.
        /// </summary>
        public void showLoadingDialog(string tips, Action action)
        {
            runOnUi(() =>
            {
                if (loadingDialog == null || loadingDialog.IsDisposed)
                {
                    loadingDialog = new LoadingDialog();
                }
                loadingDialog.Tips = tips;
                if (!loadingDialog.Visible)
                {
                    Form owner = MxUiManage.getInstance().currForm;
                    if (owner != null && owner.Visible && owner != loadingDialog)
                    {
                        loadingDialog.StartPosition = FormStartPosition.Manual;
                        loadingDialog.Location = new Point(owner.Left + (owner.Width - loadingDialog.Width) / 2, owner.Top + (owner.Height - loadingDialog.Height) / 2);
                    }
                    else
                    {
                        loadingDialog.StartPosition = FormStartPosition.CenterScreen;
                    }
                    loadingDialog.Show();
                }
                loadingDialog.Refresh();
            });
            action?.Invoke();
        }

        public void closeLoadingDialog()
        {
            runOnUi(() =>
            {
                if (loadingDialog != null && !loadingDialog.IsDisposed && loadingDialog.Visible)
                {
                    loadingDialog.Hide();
                }
            });
        }

        /// <summary>
        /// Asks msg with confirm and cancel; callback gets true for confirm, false otherwise.
        /// isTopMost false lets other top-most windows cover the dialog.
        /// </summary>
        public void showConfirmDialog(string msg, Action<bool> callback, bool isTopMost = true)
        {
            runOnUi(() =>
            {
                closeLoadingDialog();
                bool result = false;
                isShowConfirm = true;
                try
                {
                    ConfirmDialog dialog = new ConfirmDialog(msg);
                    dialog.TopMost = isTopMost;
                    showDialog(dialog);
                    result = dialog.IsConfirm;
                    dialog.Dispose();
                }
                finally
                {
                    isShowConfirm = false;
                }
                callback?.Invoke(result);
            });
        }

        public void showMessageDialog(string msg, string title = "温馨提示")
        {
            runOnUi(() =>
            {
                closeLoadingDialog();
                MessageDialog dialog = new MessageDialog(msg, title);
                showDialog(dialog);
                dialog.Dispose();
            });
        }

        public void showErrorDialog(string msg)
        {
            runOnUi(() =>
            {
                closeLoadingDialog();
                MessageDialog dialog = new MessageDialog(msg, "错误提示", true);
                showDialog(dialog);
                dialog.Dispose();
            });
        }

        /// <summary>
        /// The main menu at the mouse: proxy settings, agreement, disclaimer, update check, log
        /// upload, log out and exit. isLogin (the login window) leaves out log upload and log out.
        /// </summary>
        public void showMenu(bool isLogin)
        {
            runOnUi(() =>
            {
                if (menu != null)
                {
                    menu.Dispose();
                }
                menu = new ContextMenuStrip();
                menu.Font = new Font("微软雅黑", 10.5F);
                menu.Items.Add("代理设置", null, delegate { new ProxySetDialog().Show(); });
                menu.Items.Add("商户合作协议", null, delegate { new AgreementDialog().show(false); });
                menu.Items.Add("免责声明", null, delegate { new AgreementDialog().show(true); });
                menu.Items.Add("检查更新", null, delegate { UpdateHelper.CheckUpdate(); });
                if (!isLogin)
                {
                    menu.Items.Add("订单管理", null, delegate { MxUiManage.getInstance().showOrderForm(); });
                    menu.Items.Add("上传日志", null, delegate
                    {
                        showToast("日志上传中...", 2);
                        UploadFileAction.uploadLogFile();
                    });
                    menu.Items.Add(new ToolStripSeparator());
                    menu.Items.Add("注销登录", null, delegate { Program.logout(false, false); });
                }
                menu.Items.Add("退出", null, delegate { Program.Exit(false); });
                menu.Show(Cursor.Position);
            });
        }

        public void showSuspendWindow()
        {
            runOnUi(() =>
            {
                if (suspendWindow == null || suspendWindow.IsDisposed)
                {
                    suspendWindow = new SuspendWindow();
                }
                if (!suspendWindow.Visible)
                {
                    suspendWindow.Show();
                }
            });
        }

        public void hideSuspendWindow()
        {
            runOnUi(() =>
            {
                if (suspendWindow != null && !suspendWindow.IsDisposed)
                {
                    suspendWindow.Hide();
                }
                if (suspendTipsWindow != null && !suspendTipsWindow.IsDisposed)
                {
                    suspendTipsWindow.Hide();
                }
            });
        }

        /// <summary>
        /// The amount shown in the floating window; empty clears it.
        /// </summary>
        public void setWindowAmount(string amount)
        {
            runOnUi(() =>
            {
                if (suspendWindow != null && !suspendWindow.IsDisposed)
                {
                    suspendWindow.setAmount(amount);
                }
            });
        }

        /// <summary>
        /// The corner notice of a payment (amount, checkout text, gun, content, payType) or, with
        /// isOrder, of a new order (amount is the heading, checkout the line below), shown for
        /// windowTime seconds.
        /// </summary>
        public void showTipsSuspend(string amount, string checkout, string gunName, string content, string payType, bool isOrder, int windowTime, bool isGas = false, bool isCheckout = false)
        {
            if (windowTime <= 0)
            {
                return;
            }
            runOnUi(() =>
            {
                if (suspendTipsWindow == null || suspendTipsWindow.IsDisposed)
                {
                    suspendTipsWindow = new SuspendTipsWindow();
                }
                suspendTipsWindow.show(amount, checkout, gunName, content, payType, isOrder, windowTime, isGas, isCheckout);
            });
        }
    }
}
