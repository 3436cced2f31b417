using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Scrolling TableLayoutPanel. Callers add their rows and then call refreshScroll.
    /// </summary>
    public class TableLayoutScrollPanel : TableLayoutPanel
    {
        public TableLayoutScrollPanel()
        {
            this.DoubleBuffered = true;
            this.AutoScroll = true;
        }

        public void refreshScroll()
        {
            this.PerformLayout();
            this.Invalidate(true);
        }
    }
}
