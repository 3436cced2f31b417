using System;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Label that can be clicked from code, as the template dialogs do for arrow-key navigation.
    /// </summary>
    public class ClickLabel : Label
    {
        public ClickLabel()
        {
            this.Cursor = Cursors.Hand;
            this.Margin = new Padding(0);
        }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }
    }
}
