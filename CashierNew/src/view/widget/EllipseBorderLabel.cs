/*
 * Draws the label text inside a pill-shaped outline in MainColor. The outline is two half-circles,
 * each as wide as the label's height, joined by straight lines.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Label inside a pill-shaped border drawn in MainColor, as a small tag.
    /// </summary>
    public class EllipseBorderLabel : Label
    {
        private Color mainColor = Color.Gray;

        public EllipseBorderLabel()
        {
            this.TextAlign = ContentAlignment.MiddleCenter;
            // The side padding keeps the text clear of the rounded ends.
            this.Padding = new Padding(6, 0, 6, 0);
        }

        /// <summary>
        /// Registers the label with a designer container.
        /// </summary>
        public EllipseBorderLabel(IContainer container) : this()
        {
            container.Add(this);
        }

        public Color MainColor
        {
            get { return this.mainColor; }
            // Invalidate forces a repaint, so a new colour shows at once.
            set { this.mainColor = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel is subtracted so the right and bottom edges of the pen stay inside the
            // client area.
            int w = this.Width - 1;
            int h = this.Height - 1;
            // For a 60×20 label, w = 59, h = 19 and d = 19. The left half-circle spans x 0–19 and
            // the right one spans x 40–59.
            int d = System.Math.Min(h, w);
            // A zero-size label gets no outline.
            if (d <= 0)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(this.mainColor))
            {
                path.AddArc(0, 0, d, d, 90, 180);
                path.AddArc(w - d, 0, d, d, 270, 180);
                path.CloseFigure();
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
