using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// PictureBox clipped to the circle (ellipse) that fills it, for head pictures and logos.
    /// </summary>
    public class CirclePictureBox : PictureBox
    {
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, this.Width, this.Height);
            this.Region = new Region(path);
        }
    }
}
