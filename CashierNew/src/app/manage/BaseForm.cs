using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// Borderless base of every window and page that MxUiManage shows. A window draws its own
    /// title bar and drags through title_MouseMove. A page (IsChildForm) is embedded in the
    /// childContainer of its parent window. initData runs each time a window becomes visible and
    /// each time a page is shown;
    /// keys from every child control reach PressEvent or ConbindPressEvent.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Pages embedded in this window, in the order they were first shown.
        /// </summary>
        public List<BaseForm> childForms = new List<BaseForm>();

        /// <summary>
        /// Where pages are embedded. A window without one shows no pages.
        /// </summary>
        public Control childContainer;

        /// <summary>
        /// The page this window shows now.
        /// </summary>
        public BaseForm currChildForm;

        /// <summary>
        /// Optional timer of a window that keeps itself on top; dialogs stop it while they show.
        /// </summary>
        public Timer topTimer;

        private bool isChildForm;

        public BaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            VisibleChanged += new EventHandler(BaseForm_VisibleChanged);
        }

        /// <summary>
        /// The page title given to the parent window when this page is shown.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// True while this window is the active one.
        /// </summary>
        public bool IsActivated { get; private set; }

        /// <summary>
        /// Setting it true turns the form into a page: no top-level window, filling the
        /// container it is added to.
        /// </summary>
        public bool IsChildForm
        {
            get
            {
                return isChildForm;
            }
            set
            {
                isChildForm = value;
                if (value)
                {
                    TopLevel = false;
                    FormBorderStyle = FormBorderStyle.None;
                    ShowInTaskbar = false;
                    Dock = DockStyle.Fill;
                }
            }
        }

        private void BaseForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !IsChildForm)
            {
                initData();
            }
        }

        /// <summary>
        /// A page loads its data when it is shown, and only then: not when its window shows it
        /// along, and also after a move into another window, where Mono raises no VisibleChanged.
        /// It takes the keyboard at its first control, as on its first show, unless initData gives
        /// it to another: Mono gave it back to the control the page had last, often a list row's
        /// button that the reload removes, and then to no one (Ctrl+Tab, Esc lost until a click).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            bool load = value && IsChildForm && !Visible;
            base.SetVisibleCore(value);
            if (load)
            {
                SelectNextControl(null, true, true, true, false);
                initData();
            }
        }

        /// <summary>
        /// Drops the windows of this page and of its controls; showing it makes them anew. Mono
        /// remakes at once the windows of a page added to another window, and leaves the old
        /// windows of its shown controls mapped inside the new ones, with no control behind them:
        /// rows that a list removed later stayed drawn there and took the clicks.
        /// </summary>
        public void dropWindows()
        {
            DestroyHandle();
        }

        protected override void OnActivated(EventArgs e)
        {
            IsActivated = true;
            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            IsActivated = false;
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Called by the subclass constructor after InitializeComponent.
        /// </summary>
        protected virtual void initUI()
        {
            addPressEvent(Controls);
        }

        /// <summary>
        /// Runs each time the form becomes visible.
        /// </summary>
        protected virtual void initData()
        {
        }

        /// <summary>
        /// Shows the title of the current page. A window with its own title bar overrides it.
        /// </summary>
        public virtual void initTitle(string title)
        {
            Text = title;
        }

        /// <summary>
        /// Escape hides a window. In a page it goes to the window holding the page.
        /// </summary>
        public virtual void PressEvent(Keys keycode)
        {
            if (keycode != Keys.Escape)
            {
                return;
            }
            if (IsChildForm)
            {
                (ParentForm as BaseForm)?.PressEvent(keycode);
            }
            else
            {
                Hide();
            }
        }

        public virtual void ConbindPressEvent(Keys conbind, Keys keycode)
        {
        }

        /// <summary>
        /// Moving with the left button held drags the window.
        /// </summary>
        protected virtual void title_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                CommonLib.DllUtil.DrogForm(this);
            }
        }

        /// <summary>
        /// Routes the keys of these controls and their children to PressEvent and
        /// ConbindPressEvent. Running it again on the same controls adds no second handler.
        /// </summary>
        public void addPressEvent(Control.ControlCollection controls)
        {
            PreviewKeyDown -= new PreviewKeyDownEventHandler(P_PreviewKeyDown);
            PreviewKeyDown += new PreviewKeyDownEventHandler(P_PreviewKeyDown);
            foreach (Control v in controls)
            {
                v.PreviewKeyDown -= new PreviewKeyDownEventHandler(P_PreviewKeyDown);
                v.PreviewKeyDown += new PreviewKeyDownEventHandler(P_PreviewKeyDown);
                if (v.HasChildren)
                {
                    addPressEvent(v.Controls);
                }
            }
        }

        private void P_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // No modifier or exactly one modifier is dispatched, as in BaseDialog.
            if (!e.Alt && !e.Control && !e.Shift)
            {
                PressEvent(e.KeyCode);
            }
            else if (e.Alt && !e.Control && !e.Shift)
            {
                ConbindPressEvent(Keys.Alt, e.KeyCode);
            }
            else if (e.Control && !e.Alt && !e.Shift)
            {
                ConbindPressEvent(Keys.Control, e.KeyCode);
                // Ctrl+Tab has switched the page: Mono would still take the Tab as a move to the
                // next control, away from the focus the new page gave.
                e.IsInputKey = e.KeyCode == Keys.Tab;
            }
            else if (e.Shift && !e.Alt && !e.Control)
            {
                ConbindPressEvent(Keys.Shift, e.KeyCode);
            }
        }
    }
}
