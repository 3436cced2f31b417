using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Double-buffered panel. FormMain uses it as the container its child pages are embedded in.
    /// </summary>
    public class MxPanel : Panel
    {
        public MxPanel()
        {
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
        }
    }
}
