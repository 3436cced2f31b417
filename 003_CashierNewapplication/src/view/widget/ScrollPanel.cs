using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Scrolling panel. Callers fill it and then call refreshScroll so the scroll range follows
    /// the new content.
    /// </summary>
    public class ScrollPanel : Panel
    {
        public ScrollPanel()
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
