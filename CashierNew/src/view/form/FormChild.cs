using CashierNew.application.app.manage;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// Window of the pages opened with MxUiManage.showChildForm&lt;FormChild, X&gt;: a title bar
    /// with the page's Title, back and close. Back (and Escape) returns to the window that was
    /// shown before this one; close only hides it.
    /// </summary>
    public partial class FormChild : BaseForm
    {
        /// <summary>
        /// The window to go back to: the one that was current when this window was shown.
        /// </summary>
        private BaseForm backForm;

        public FormChild()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            title.BackColor = MxColor.Default.them_main;
            BackColor = MxColor.Default.them_main;
            childContainer = childPanel;
            VisibleChanged += delegate
            {
                BaseForm last = MxUiManage.getInstance().lastForm;
                if (Visible && last != null && last != this && !last.IsDisposed)
                {
                    backForm = last;
                }
            };
            base.initUI();
        }

        public override void initTitle(string title)
        {
            lbTitle.Text = title;
        }

        protected override void title_MouseMove(object sender, MouseEventArgs e)
        {
            base.title_MouseMove(sender, e);
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            goBack();
        }

        private void lbClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Shows the previous window again through MxUiManage.showForm, and makes its page the
        /// current page again: hidden before the window shows and shown after, the page loads its
        /// data (BaseForm.SetVisibleCore). Without a previous window this one is only hidden.
        /// </summary>
        private void goBack()
        {
            if (backForm == null || backForm.IsDisposed)
            {
                Hide();
                return;
            }
            MxUiManage manage = MxUiManage.getInstance();
            backForm.currChildForm?.Hide();
            typeof(MxUiManage).GetMethod("showForm").MakeGenericMethod(backForm.GetType()).Invoke(manage, null);
            if (backForm.currChildForm != null)
            {
                // The page may have been moved into this window meanwhile: it goes back first.
                manage.moveChildForm(backForm, backForm.currChildForm);
                manage.currChildForm = backForm.currChildForm;
                backForm.currChildForm.Show();
            }
        }

        /// <summary>
        /// Escape goes back; other keys go to the page.
        /// </summary>
        public override void PressEvent(Keys keycode)
        {
            if (keycode == Keys.Escape)
            {
                goBack();
                return;
            }
            currChildForm?.PressEvent(keycode);
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            currChildForm?.ConbindPressEvent(conbind, keycode);
        }
    }
}
