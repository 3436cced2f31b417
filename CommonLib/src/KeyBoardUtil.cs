using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// Sends a key press (down and up) to the window that has the focus.
    /// </summary>
    public class KeyBoardUtil
    {
        private const int KEYEVENTF_KEYUP = 0x2;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        public static void PressKey(Keys key)
        {
            keybd_event((byte)key, 0, 0, 0);
            keybd_event((byte)key, 0, KEYEVENTF_KEYUP, 0);
        }
    }
}
