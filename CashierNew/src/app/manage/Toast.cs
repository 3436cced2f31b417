/*
 * Shows a small popup with a title and a message over the current window without taking focus, and
 * hides it again when its timer runs out. Show fills the labels, sizes and rounds the window, sets
 * the timer from the given seconds, gives the popup currForm as owner when it is not yet visible,
 * and puts it on top. Close only stops the timer and hides the popup, so the same instance can be
 * shown again. The window is styled as a tool window, and WndProc drops two system commands.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CashierNew.application.app.utils;
using CashierNew.application.view.widget;
using CashierNew.application.model;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public partial class Toast : PopupForm
    {
        /// <summary>
        /// Showing the toast leaves the keyboard with whichever window had it.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        private const int WS_EX_APPWINDOW = 0x40000;

        private const int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Read in the constructor, and reading Handle creates the window handle, so SetTopMost can
        /// use it before the first show.
        /// </summary>
        IntPtr currHandle;

        System.Windows.Forms.Timer lifeTimer;

        public Toast()
        {
            this.SetStyle(ControlStyles.UserPaint
                 | ControlStyles.ResizeRedraw
                 | ControlStyles.SupportsTransparentBackColor
                 | ControlStyles.AllPaintingInWmPaint
                 | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            currHandle = this.Handle;
            ShowInTaskbar = false;
            lifeTimer = new System.Windows.Forms.Timer();
            lifeTimer.Tick += new EventHandler(lifeTimer_Tick);
            VisibleChanged += new EventHandler(Toast_VisibleChanged);
            FormClosing += InterceptClose.FormClosing;
        }

        /// <summary>
        /// Runs on both show and hide, and restarts the countdown from the full interval each time.
        /// </summary>
        void Toast_VisibleChanged(object sender, EventArgs e)
        {
            lifeTimer.Stop();
            lifeTimer.Start();
        }

        public void Show(string title, string message, int second)
        {
            if (lifeTimer != null)
            {
                lifeTimer.Stop();
            }
            initData(title,message,second);
            if (!Visible)
            {
                // A toast that is already visible keeps its owner and only gets new text and a new
                // countdown.
                Show(MxUiManage.getInstance().currForm);
            }
            CenterToParent();
            // SetWindowPos below does not reach Mono's windows; the TopMost property does.
            TopMost = true;
            CommonLib.DllUtil.SetTopMost(currHandle);
        }

        private void initData(string title, string message, int second)
        {
            // second is in seconds, and a value of zero or below means the 10-second default. For example,
            // 3 gives an interval of 3000 ms.
            if (second <= 0)
            {
                second = 10000;
            }
            else
            {
                second = second * 1000;
            }
            lifeTimer.Interval = second;
            lifeTimer.Stop();
            lifeTimer.Start();
            labelTitle.Text = title;
            labelBody.Text = message;
            // With the designer label heights of 19 and 21, this gives 60 before the form's size
            // limits apply.
            Height = labelTitle.Height + labelBody.Height + 20;
            // The rounded region stops 3 px short of the width and height and has 5 px corners.
            // FromHrgn makes its own Region, so the GDI handle is deleted right away and the
            // replaced region is disposed.
            IntPtr hrgn = NativeMethods.CreateRoundRectRgn(0,0,this.Width - 3,this.Height - 3,5,5);
            System.Drawing.Region oldRegion = this.Region;
            this.Region = System.Drawing.Region.FromHrgn(hrgn);
            NativeMethods.DeleteObject(hrgn);
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
            
            CommonLib.DllUtil.SetTopMost(currHandle);
        }

        /// <summary>
        /// Hides the toast instead of closing it, so the instance stays usable.
        /// </summary>
        public void Close()
        {
            lifeTimer.Stop();
            this.Hide();
        }

        private void Notification_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void lifeTimer_Tick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clearing WS_EX_APPWINDOW and setting WS_EX_TOOLWINDOW keeps the toast out of the
        /// taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~WS_EX_APPWINDOW;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // These two system command values are dropped before the base window procedure sees
            // them.
            if (m.Msg == MsgWparam.WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == 61472 || m.WParam.ToInt32() == 61488)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
