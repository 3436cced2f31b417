using System.Windows.Forms;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// FormClosing hook of the dialogs and the toast: Alt+F4 does not close them. Closes from
    /// code, from their own buttons and from the system (shutdown, task manager) go through.
    /// </summary>
    static class InterceptClose
    {
        public static void FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                e.Cancel = true;
            }
        }
    }
}
