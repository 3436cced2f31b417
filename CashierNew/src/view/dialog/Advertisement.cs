/*
 * Shows a borderless topmost advert window sized from the advert data, and closes it after a
 * countdown or when skip is clicked. The constructor fixes the size, position and countdown
 * length. OnShown starts the one-second timer; each tick lowers second and rewrites the skip
 * label, and the tick that reaches zero closes the form. Clicking the image opens data.Url through
 * Process.Start.
 */
using CashierNew.application.model.data;
using CashierNew.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 广告弹窗：无边框置顶窗口，显示广告图片（PositionType 1 屏幕上方，其它居中），
    /// 点击图片打开广告链接，倒计时结束或点击“跳过”关闭。Shown without blocking.
    /// </summary>
    public partial class Advertisement : Form
    {
        private SystemAppAdData data;

        private string skipText;

        private int second = 5;

        public Advertisement(SystemAppAdData data, string skipText)
        {
            InitializeComponent();

            this.data = data;
            this.skipText = skipText;

            lbSkip.Font = MxFont.Default.font_10px;
            lbSkip.ForeColor = MxColor.Default.color_white;
            lbSkip.BackColor = Color.FromArgb(160, 0, 0, 0);

            int s;
            // Second arrives as text. A missing, non-numeric or non-positive value keeps the
            // 5-second default.
            if (data != null && int.TryParse(data.Second, out s) && s > 0)
            {
                second = s;
            }

            // The advert's own size, at most 80% of the screen, keeping its proportions.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int width = data != null && data.Width > 0 ? data.Width : 600;
            int height = data != null && data.Length > 0 ? data.Length : 400;
            // scale never exceeds 1, so small adverts are never enlarged. For example, a 2000×800
            // advert on a 1920×1040 working area gives min(1536/2000, 832/800) = 0.768, which
            // makes a 1536×614 window.
            double scale = Math.Min(1.0, Math.Min(screen.Width * 0.8 / width, screen.Height * 0.8 / height));
            ClientSize = new Size((int)(width * scale), (int)(height * scale));
            int x = screen.Left + (screen.Width - Width) / 2;
            int y = data != null && data.PositionType == 1 ? screen.Top + 20 : screen.Top + (screen.Height - Height) / 2;
            Location = new Point(x, y);

            refreshSkip();
            if (data != null && !string.IsNullOrEmpty(data.Image))
            {
                // LoadAsync fetches the image in the background, so the window appears at once and
                // the picture fills in when it arrives.
                imgAd.LoadAsync(data.Image);
            }
        }

        private void refreshSkip()
        {
            lbSkip.Text = string.Format("{0} {1}", skipText, second);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            second--;
            if (second <= 0)
            {
                timer.Stop();
                Close();
                return;
            }
            refreshSkip();
        }

        private void lbSkip_Click(object sender, EventArgs e)
        {
            timer.Stop();
            Close();
        }

        private void imgAd_Click(object sender, EventArgs e)
        {
            if (data == null || string.IsNullOrEmpty(data.Url))
            {
                return;
            }
            try
            {
                Process.Start(data.Url);
            }
            catch (Exception ex)
            {
                Program.WriteLog(ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting the timer here rather than in the constructor makes the countdown run from
            // the moment the window is on screen.
            timer.Start();
        }
    }
}
