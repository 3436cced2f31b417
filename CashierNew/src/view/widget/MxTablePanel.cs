using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Double-buffered TableLayoutPanel, so rows with many cells repaint without flicker.
    /// </summary>
    public class MxTablePanel : TableLayoutPanel
    {
        public MxTablePanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
