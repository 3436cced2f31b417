/*
 * Draws the label's Image with its text to the right of it, separated by spacing pixels, and
 * centres the pair horizontally. GetPreferredSize measures the same layout, so AutoSize makes room
 * for both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Label that draws its Image and then its text, spacing pixels apart, the pair centred.
    /// </summary>
    public class IconLabel : Label
    {
        /// <summary>
        /// The gap between image and text, in pixels. It defaults to 0.
        /// </summary>
        public int spacing { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // For text of 40×17, no padding, a 16×16 image and spacing 4, the preferred size is
            // 60×17.
            Size text = TextRenderer.MeasureText(this.Text, this.Font);
            int width = text.Width + this.Padding.Horizontal;
            int height = text.Height + this.Padding.Vertical;
            if (this.Image != null)
            {
                width += this.Image.Width + this.spacing;
                height = Math.Max(height, this.Image.Height + this.Padding.Vertical);
            }
            return new Size(width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without an image the normal Label painting is used, so Text alignment and the other
            // Label settings apply only in that case.
            if (this.Image == null)
            {
                base.OnPaint(e);
                return;
            }
            Size text = TextRenderer.MeasureText(this.Text, this.Font);
            int width = this.Image.Width + this.spacing + text.Width;
            // The pair is centred but never starts left of Padding.Left. With Width 100 and a pair
            // 60 wide, x = 20.
            int x = Math.Max(this.Padding.Left, (this.Width - width) / 2);
            e.Graphics.DrawImage(this.Image, x, (this.Height - this.Image.Height) / 2, this.Image.Width, this.Image.Height);
            x += this.Image.Width + this.spacing;
            // The width is clamped at 0 so a narrow label gets an empty rectangle rather than a
            // negative one. Only the vertical alignment comes from the flags.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(x, 0, Math.Max(0, this.Width - x), this.Height),
                this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }
    }
}
