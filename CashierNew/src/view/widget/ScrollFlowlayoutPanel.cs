using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Scrolling FlowLayoutPanel. Callers add their controls and then call refreshScroll.
    /// </summary>
    public class ScrollFlowlayoutPanel : FlowLayoutPanel
    {
        public ScrollFlowlayoutPanel()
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
