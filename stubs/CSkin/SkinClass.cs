// Stand-in for CSkin (CCWin.SkinClass, CCWin.MobileStyle): the enums the skinned controls use and Conversion.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin
{
    /// <summary>
    /// How a CCSkinMain window is dragged: not at all, by its title bar, or anywhere.
    /// </summary>
    public enum MobileStyle
    {
        None,
        TitleMobile,
        Mobile
    }
}

namespace CCWin.SkinClass
{
    /// <summary>
    /// Value conversion helper (ScanerController reads the scanner's code type through it).
    /// </summary>
    public static class Conversion
    {
        public static int ToInt32(object value)
        {
            return System.Convert.ToInt32(value);
        }
    }

    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }

    public enum RoundStyle
    {
        None,
        All
    }

    static class RoundPath
    {
        /// <summary>
        /// A rectangle with corners of the given radius (square corners for RoundStyle.None).
        /// </summary>
        public static GraphicsPath create(Rectangle rect, int radius, RoundStyle style)
        {
            GraphicsPath path = new GraphicsPath();
            int d = System.Math.Min(radius * 2, System.Math.Min(rect.Width, rect.Height));
            if (style == RoundStyle.None || d <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
