using System;
using System.Collections.Generic;
using System.Drawing;

namespace DeviceLib.handle
{
    /// <summary>
    /// 查找、读取别的程序的窗口和控件（user32）。Linux 下没有别的 Windows 程序窗口：替身，
    /// 找不到任何窗口（IntPtr.Zero、空列表、空文字）。
    /// </summary>
    public class HWNDHelper
    {
        private static List<IntPtr> windows = new List<IntPtr>();

        public static IntPtr FindWindow(string className, string windowName)
        {
            return IntPtr.Zero;
        }

        public static bool IsWindow(IntPtr hWnd)
        {
            return false;
        }

        public static string GetClassName(IntPtr hWnd)
        {
            return "";
        }

        public static Size getSize(IntPtr hWnd)
        {
            return Size.Empty;
        }

        public static IntPtr GetParent(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static string GetWindowTextByMessage(IntPtr hWnd)
        {
            return "";
        }

        public static void clearWindows()
        {
            windows.Clear();
        }

        public static List<IntPtr> EnumWindows(IntPtr parent)
        {
            return new List<IntPtr>(windows);
        }

        public static List<IntPtr> GetAllWindows(int processId)
        {
            return new List<IntPtr>();
        }
    }
}
