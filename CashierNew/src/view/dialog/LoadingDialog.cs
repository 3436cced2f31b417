using CashierNew.application.app.manage;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// Small borderless "please wait" window of DialogManage.showLoadingDialog. It has no close
    /// box; closeLoadingDialog hides it.
    /// </summary>
    public class LoadingDialog : PopupForm
    {
        private Label lbTips;
        private ProgressBar progressBar;

        public LoadingDialog()
        {
            InitializeComponent();
            FormClosing += InterceptClose.FormClosing;
        }

        public string Tips
        {
            get { return lbTips.Text; }
            set { lbTips.Text = value; }
        }

        private void InitializeComponent()
        {
            lbTips = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();

            progressBar.Dock = DockStyle.Top;
            progressBar.Height = 6;
            progressBar.MarqueeAnimationSpeed = 30;
            progressBar.Name = "progressBar";
            progressBar.Style = ProgressBarStyle.Marquee;

            lbTips.Dock = DockStyle.Fill;
            lbTips.Font = new Font("微软雅黑", 10.5F);
            lbTips.ForeColor = Color.White;
            lbTips.Name = "lbTips";
            lbTips.Text = "加载中...";
            lbTips.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(81, 81, 81);
            ClientSize = new Size(220, 90);
            ControlBox = false;
            Controls.Add(lbTips);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.None;
            Name = "LoadingDialog";
            Padding = new Padding(12);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
