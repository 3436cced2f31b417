/*
 * Wraps Win32 window calls for WinForms forms and controls: toggling the disabled style bit,
 * adding a class drop shadow, dragging a borderless form, marking a window as never activated,
 * pinning it topmost, and bringing a window to the foreground. Most helpers read a style value
 * from the given handle, change one bit and write it back; the others send window messages or
 * reposition the window. SetForegroundWindow2 tries the plain foreground call first and falls back
 * to ActivateWindow.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonLib
{
    public class DllUtil
    {
        private const int GWL_STYLE = -16;
        private const int WS_DISABLED = 0x08000000;

        [DllImport("user32.dll ", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);
        [DllImport("user32.dll ", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        private const int CS_DropSHADOW = 0x20000; // 开启窗体阴影
        private const int GCL_STYLE = (-26);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// Read-modify-write of the window style: only the WS_DISABLED bit changes and the other
        /// style bits are kept; this sets the native style bit, not the Control.Enabled property.
        /// </summary>
        public static void SetViewEnabled(Control c, bool enabled)
        {
            int WS_DISABLED = 0x08000000;
            if (enabled == true)
            {
                DllUtil.SetWindowLong(c.Handle, GWL_STYLE,
                  ~WS_DISABLED & DllUtil.GetWindowLong(c.Handle, GWL_STYLE));
            }
            else
            {
                DllUtil.SetWindowLong(c.Handle, GWL_STYLE,
                  WS_DISABLED | DllUtil.GetWindowLong(c.Handle, GWL_STYLE));
            }
        }

        /// <summary>
        /// The class style is shared by every window of the same window class, so the shadow
        /// applies to all of them, not only this handle.
        /// </summary>
        public static void setShadow(IntPtr Handle)
        {
            //添加window阴影   
            SetClassLong(Handle, GCL_STYLE, GetClassLong(Handle, GCL_STYLE) | CS_DropSHADOW);
        }

        #region 无标题栏的窗体移动
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private const int WM_SYSCOMMAND = 0x112;//拖动
        private const int WM_NCLBUTTONDOWN = 0xA1;//指定值 
        private const int SC_MOVE = 0xF010;//全屏移动
        private const int HTCAPTION = 0x0002;//指定区域
        private const int WM_LBUTTONUP = 0x0202;//左键松开
        /// <summary>
        /// Same numeric value as WS_DISABLED, but it is a bit in the extended style read through
        /// GWL_EXSTYLE.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int GWL_EXSTYLE = -20;

        #region 用于处理无边框窗体 时间和移动事件冲突的  Z-order顺序 
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLong64(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLong32(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLong64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        #endregion

        /// <summary>
        /// 窗体移动
        /// </summary>
        /// <param name="form">要移动的窗体</param>
        public static void DrogForm(Form form)
        {
            // Releasing capture first lets the system take over the mouse; SC_MOVE plus HTCAPTION
            // asks for a move as if the caption were grabbed, and because SendMessage returns only
            // when that move ends, the button-up message follows the drag.
            DllUtil.ReleaseCapture();
            DllUtil.SendMessage(form.Handle, DllUtil.WM_SYSCOMMAND, DllUtil.SC_MOVE + DllUtil.HTCAPTION, 0);
            DllUtil.SendMessage(form.Handle, WM_LBUTTONUP, 0, 0);
        }

        public static void NeverGotFocus(IntPtr Handle)
        {
            IntPtr hWnd = Handle;
            // The IntPtr third argument selects the pointer-size-aware wrapper below, so the
            // matching entry point is used in 32- and 64-bit processes.
            SetWindowLong(hWnd, GWL_EXSTYLE, new IntPtr(getWindowLong(hWnd, GWL_EXSTYLE).ToInt32() | WS_EX_NOACTIVATE));
        }

        /// <summary>
        /// 设置顶置窗体
        /// </summary>
        public static void SetTopMost(IntPtr handle)
        {
            const int SWP_NOMOVE = 0x0002;
            const int SWP_NOSIZE = 0x0001;
            const int SWP_NOACTIVATE = 0x0010;
            const int HWND_TOPMOST = -1;
            // The zero position and size are ignored because of SWP_NOMOVE and SWP_NOSIZE;
            // SWP_NOACTIVATE raises the window without taking focus.
            SetWindowPos(handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
        }

        private static IntPtr getWindowLong(IntPtr hWnd, int nIndex)
        {
            // GetWindowLongPtr is exported only by 64-bit user32, so 32-bit processes must call
            // GetWindowLong.
            if (!Environment.Is64BitProcess)
            {
                return GetWindowLong32(hWnd, nIndex);
            }
            else
            {
                return GetWindowLong64(hWnd, nIndex);
            }
        }

        private static IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {

            if (!Environment.Is64BitProcess)
            {
                return SetWindowLong32(hWnd, nIndex, dwNewLong);
            }
            else
            {
                return SetWindowLong64(hWnd, nIndex, dwNewLong);
            }
        }


        #endregion

        #region  为了将窗体置顶,不管后台进程是否运行
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowThreadProcessId(IntPtr hwnd, IntPtr ID);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        [DllImport("user32.dll")]
        static extern IntPtr AttachThreadInput(IntPtr idAttach, IntPtr idAttachTo, int fAttach);
        [DllImport("kernel32")]
        public static extern IntPtr GetCurrentThreadId();

        [DllImport("user32.dll ", EntryPoint = "ShowWindow")]
        private extern static int ShowWindow(IntPtr hWnd, int nIndex);
        #endregion

        #region 窗口获得焦点
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern int SetForegroundWindow(
         IntPtr hwnd
    );
        public static void SetForegroundWindow2(IntPtr hwnd)
        {
            int flag = SetForegroundWindow(hwnd);
            // Any return other than 1 is treated as failure and retried through ActivateWindow.
            if (flag != 1)
            {
                ActivateWindow(hwnd);
            }
        }

        public static void ActivateWindow(IntPtr hwnd)
        {
            // The topmost state read here is passed back to SetWindowPos, so the window stays in
            // its current z-order band, topmost or not.
            bool isTopMost = (GetWindowLong(hwnd, GWL_EXSTYLE) & 0x00000008) > 0;
            const int SWP_NOMOVE = 0x0002;
            const int SWP_NOSIZE = 0x0001;
            const int SWP_NOACTIVATE = 0x0010;
            const int HWND_TOPMOST = -1;
            const int HWND_NOTOPMOST = -2;
            IntPtr foregroundHwnd = GetForegroundWindow();
            IntPtr ForeThreadID;
            IntPtr CurForeThreadID = GetCurrentThreadId();

            // Passing IntPtr.Zero skips the process id; only the thread id of the foreground
            // window is needed.
            ForeThreadID = GetWindowThreadProcessId(foregroundHwnd, IntPtr.Zero);
            // Attaching this thread's input to the foreground thread lets the later
            // SetForegroundWindow call succeed; the attach is undone with 0 at the end, and the
            // two calls must stay paired.
            AttachThreadInput(CurForeThreadID, ForeThreadID, 1);
            ShowWindow(hwnd, 1);
            SetWindowPos(hwnd, isTopMost ? HWND_TOPMOST : HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE);
            SetForegroundWindow(hwnd);
            AttachThreadInput(CurForeThreadID, ForeThreadID, 0);
        }


        #endregion
    }
}
