/*
 * Lets the cashier pick the staff member a payment is recorded under. Show fills the list and
 * stores the callback. Confirming by button, double-click or Enter records the chosen user and
 * closes the window, and the FormClosed handler then passes that user to the callback. Closing any
 * other way leaves no chosen user, so the callback is not called.
 */
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 收银员选择弹窗：开启“选择收银员”时，收款前选出本笔的操作员
    /// </summary>
    public partial class OperatorChooseDialog : BaseDialog
    {
        /// <summary>
        /// This callback is set by Show and is called at most once per close, and only after a
        /// confirmed choice.
        /// </summary>
        private Action<UserInfo> action;

        /// <summary>
        /// Set only by btnSure_Click, just before Close.
        /// </summary>
        private UserInfo chooseUser;

        public OperatorChooseDialog()
        {
            InitializeComponent();

            InitUI();

            FormClosed += delegate
            {
                // The choice is read and cleared before the callback runs, so a later close
                // without confirmation cannot resend the previous user.
                UserInfo user = chooseUser;
                chooseUser = null;
                if (user != null)
                {
                    action?.Invoke(user);
                }
            };
        }

        protected override void InitUI()
        {
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            lbUser.Font = MxFont.Default.font_12px;
            lbUser.ForeColor = MxColor.Default.text_1;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        /// <summary>
        /// Lists the shop's staff (CashierPool.userResult, loaded at login); the logged-in user
        /// when that list is empty. The action gets the chosen user after the dialog closed.
        /// </summary>
        public void Show(Action<UserInfo> action)
        {
            this.action = action;
            List<UserInfo> users = CashierPool.userResult?.UserList;
            if (users == null || users.Count == 0)
            {
                users = new List<UserInfo>();
                if (CashierPool.loginResult?.UserInfo != null)
                {
                    users.Add(CashierPool.loginResult.UserInfo);
                }
            }
            lbUser.Items.Clear();
            // The logged-in user is preselected when present; otherwise index 0 is used. For
            // example, with users A, B and C and B logged in, index 1 is selected.
            int select = 0;
            foreach (UserInfo user in users)
            {
                lbUser.Items.Add(new UserItem(user));
                if (CashierPool.loginResult?.UserInfo != null && user.UserId == CashierPool.loginResult.UserInfo.UserId)
                {
                    select = lbUser.Items.Count - 1;
                }
            }
            // An empty list gets no selection, so confirming only shows the toast.
            if (lbUser.Items.Count > 0)
            {
                lbUser.SelectedIndex = select;
            }
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            UserItem item = lbUser.SelectedItem as UserItem;
            // Nothing is selected, so the dialog stays open and the callback is not called.
            if (item == null)
            {
                DialogManage.getInstance().showToast("请选择收银员");
                return;
            }
            chooseUser = item.User;
            this.Close();
        }

        private void lbUser_DoubleClick(object sender, EventArgs e)
        {
            // Double-click shares the button's path, including the toast when nothing is selected.
            btnSure_Click(null, null);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter confirms the same way as the button.
                btnSure_Click(null, null);
            }
        }

        private class UserItem
        {
            public UserInfo User { get; private set; }

            public UserItem(UserInfo user)
            {
                User = user;
            }

            public override string ToString()
            {
                // Shows the real name alone when Number is empty; otherwise it shows
                // "Realname（Number）" with full-width brackets.
                return string.IsNullOrEmpty(User.Number) ? User.Realname : string.Format("{0}（{1}）", User.Realname, User.Number);
            }
        }
    }
}
