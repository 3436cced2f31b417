using System.Windows.Forms;
using CashierNew.application.app.utils;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// A window shown over the one the cashier works in that must not keep the keyboard (the toast,
    /// the loading dialog, the push notice). As a popup without a caption (WS_POPUP) Mono shows it
    /// past the window manager, which would stack it, shown without activation, under the window
    /// that has the keyboard, or map it again after a hide right after the show. Mono focuses a form
    /// it shows, ShowWithoutActivation or not, and hiding it gives the keyboard back to no one: the
    /// window hands it straight back to the control that had it.
    /// </summary>
    public class PopupForm : Form
    {
        private const int WS_POPUP = unchecked((int)0x80000000);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_POPUP;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            Control had = m.Msg == MsgWparam.WM_SETFOCUS ? Control.FromHandle(m.WParam) : null;
            if (had != null)
            {
                had.Focus();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
