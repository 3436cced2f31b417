using System;
using System.Runtime.InteropServices;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// gdi32 entry points used by the toast (under Mono answered by the native stand-in).
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// Region handle of a rectangle with rounded corners, for Region.FromHrgn.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
