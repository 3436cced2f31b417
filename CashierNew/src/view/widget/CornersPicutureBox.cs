/*
 * Clips a zooming PictureBox to a rounded rectangle. The clip region is rebuilt whenever the
 * radius or the size changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// PictureBox with rounded corners of radius Randus.
    /// </summary>
    public class CornersPicutureBox : PictureBox
    {
        /// <summary>
        /// The default radius is 6, which gives 12 px corner arcs.
        /// </summary>
        private int randus = 6;

        public CornersPicutureBox()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public int Randus
        {
            get { return this.randus; }
            set
            {
                this.randus = value;
                this.refreshRegion();
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            this.refreshRegion();
        }

        private void refreshRegion()
        {
            // The corner diameter cannot exceed the shorter side. With radius 6 on a 100×8 box, d
            // = min(12, 8) = 8, so the ends become half circles.
            int d = System.Math.Min(this.randus * 2, System.Math.Min(this.Width, this.Height));
            // A zero size or a radius of 0 or less gives d ≤ 0. In that case the clip is removed
            // and the box stays a plain rectangle.
            if (d <= 0)
            {
                this.Region = null;
                return;
            }
            GraphicsPath path = new GraphicsPath();
            // The arcs run clockwise from the top-left corner, and CloseFigure joins the last arc
            // back to the first.
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(this.Width - d, 0, d, d, 270, 90);
            path.AddArc(this.Width - d, this.Height - d, d, d, 0, 90);
            path.AddArc(0, this.Height - d, d, d, 90, 90);
            path.CloseFigure();
            // A control's Region limits both its painting and where it receives mouse input.
            this.Region = new Region(path);
        }
    }
}
