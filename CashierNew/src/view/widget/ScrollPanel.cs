using System;
using System.Drawing;
using System.Linq;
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

        /// <summary>
        /// Mono measures a top-docked auto-sized table without wrapping its rows, so it came out
        /// shorter than its content: it is grown to its content's bottom, and the scroll range with it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control c in Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Top && c.AutoSize && c.Controls.Count > 0))
            {
                int bottom = c.Controls.Cast<Control>().Where(x => x.Visible).Select(x => x.Bottom + x.Margin.Bottom).DefaultIfEmpty(0).Max() + c.Padding.Bottom;
                c.Height = Math.Max(c.Height, bottom);
                AutoScrollMinSize = new Size(0, c.Height);
            }
        }
    }
}
