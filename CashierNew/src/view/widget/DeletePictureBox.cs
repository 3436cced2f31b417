/*
 * Draws a picture thumbnail and, while CloseVisible is true, paints a round dark mark with a white
 * cross in the top-right corner. The mark is only drawn: this class handles no clicks on it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Picture thumbnail with a small round delete mark in its top-right corner while
    /// CloseVisible is set. The owner decides what a click does.
    /// </summary>
    public class DeletePictureBox : PictureBox
    {
        /// <summary>
        /// True by default, so a new box shows the mark until the owner turns it off.
        /// </summary>
        private bool closeVisible = true;

        public DeletePictureBox()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
            this.BackColor = MxColor.Default.line_under;
            this.Cursor = Cursors.Hand;
        }

        public bool CloseVisible
        {
            get { return this.closeVisible; }
            // Invalidate forces a repaint, so the mark appears or disappears at once.
            set { this.closeVisible = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The image is painted first, so the mark always lies on top of it.
            base.OnPaint(pe);
            if (!this.closeVisible)
            {
                return;
            }
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int size = 16;
            // The 16 px mark sits 2 px inside the top and right edges.
            Rectangle rect = new Rectangle(this.Width - size - 2, 2, size, size);
            // Alpha 160 makes the disc partly see-through over the image.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
            using (Pen pen = new Pen(Color.White, 2))
            {
                g.FillEllipse(brush, rect);
                // Each stroke of the cross is inset 5 px, so it runs from 5 to 11 px within the 16
                // px disc.
                g.DrawLine(pen, rect.Left + 5, rect.Top + 5, rect.Right - 5, rect.Bottom - 5);
                g.DrawLine(pen, rect.Right - 5, rect.Top + 5, rect.Left + 5, rect.Bottom - 5);
            }
        }
    }
}
