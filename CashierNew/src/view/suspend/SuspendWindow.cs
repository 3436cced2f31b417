/*
 * Shows a small draggable window, always on top, with the register amount. It does not take focus.
 * It starts near the right edge of the primary working area, and setAmount updates its text. The
 * form and both labels share the same mouse-move and click handlers. Moving the mouse with the
 * left button down drags the window through DllUtil.DrogForm, and a click opens the checkout form.
 */
using CashierNew.application.app.manage;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.suspend
{
    /// <summary>
    /// Floating window on top of the desktop with the amount read from the register; a click
    /// opens checkout, dragging moves it (DialogManage.showSuspendWindow / setWindowAmount).
    /// </summary>
    public class SuspendWindow : Form
    {
        private Label lbTitle;
        private Label lbAmount;

        /// <summary>
        /// Returning true lets the window appear without stealing focus from the application in
        /// use.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public SuspendWindow()
        {
            InitializeComponent();
            FormClosing += InterceptClose.FormClosing;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The window is placed once, when it is built: 20 px in from the right of the working
            // area and 200 px below its top. Later moves come only from dragging.
            Location = new Point(area.Right - Width - 20, area.Top + 200);
            // The labels fill the form, so each one must carry the handlers or the form would
            // never receive the mouse.
            foreach (Control c in new Control[] { this, lbTitle, lbAmount })
            {
                c.MouseMove += new MouseEventHandler(window_MouseMove);
                c.Click += new EventHandler(window_Click);
            }
        }

        public void setAmount(string amount)
        {
            // A null or empty amount clears the label instead of showing a lone currency sign.
            lbAmount.Text = string.IsNullOrEmpty(amount) ? "" : "￥" + amount;
        }

        private void window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonLib.DllUtil.DrogForm(this);
            }
        }

        private void window_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showCheckoutForm();
        }

        private void InitializeComponent()
        {
            lbTitle = new Label();
            lbAmount = new Label();
            SuspendLayout();

            lbTitle.Dock = DockStyle.Top;
            lbTitle.Font = new Font("微软雅黑", 9F);
            lbTitle.ForeColor = Color.White;
            lbTitle.Height = 22;
            lbTitle.Name = "lbTitle";
            lbTitle.Text = "收银";
            lbTitle.TextAlign = ContentAlignment.MiddleCenter;

            lbAmount.Dock = DockStyle.Fill;
            lbAmount.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            lbAmount.ForeColor = Color.White;
            lbAmount.Name = "lbAmount";
            lbAmount.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(47, 150, 235);
            ClientSize = new Size(120, 56);
            ControlBox = false;
            Controls.Add(lbAmount);
            Controls.Add(lbTitle);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SuspendWindow";
            Opacity = 0.9D;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
