/*
 * Shows a borderless popup for a received payment or a new order. The popup does not take focus
 * and hides itself when a one-shot timer fires or when it is clicked. show fills the four labels
 * differently for the two kinds, moves the window to the lower right of the primary working area,
 * shows it and raises it to topmost. It then restarts the timer, so each new notice gets its full
 * display time. A click on an order notice also opens the order form.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.suspend
{
    /// <summary>
    /// Notice in the lower right corner of the screen for a received payment or a new order,
    /// hidden again after the given number of seconds (DialogManage.showTipsSuspend).
    /// </summary>
    public class SuspendTipsWindow : PopupForm
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTitle;
        private Label lbAmount;
        private Label lbCheckout;
        private Label lbContent;
        private Timer lifeTimer;

        /// <summary>
        /// Returning true lets the popup appear without taking focus from the window the cashier is
        /// typing or scanning into.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public SuspendTipsWindow()
        {
            InitializeComponent();
            FormClosing += InterceptClose.FormClosing;
            lifeTimer = new Timer();
            // The handler stops the timer before hiding, which makes each Start in show fire only
            // once.
            lifeTimer.Tick += delegate
            {
                lifeTimer.Stop();
                Hide();
            };
            // The form and every label get the handler, because the labels cover the form and
            // would otherwise swallow the click. The title text is the only mark of an order
            // notice, so a change to that string must match the one set in show.
            foreach (Control c in new Control[] { this, lbTitle, lbAmount, lbCheckout, lbContent }) c.Click += delegate { Hide(); if (lbTitle.Text == "新订单提醒") MxUiManage.getInstance().showOrderForm(); };
        }

        /// <summary>
        /// An order notice shows amount as its heading and checkout below it. A payment notice
        /// shows the kind of payment, the amount, checkout (discount or kind of trade), the gun
        /// and content (time and name).
        /// </summary>
        public void show(string amount, string checkout, string gunName, string content, string payType, bool isOrder, int windowTime, bool isGas, bool isCheckout)
        {
            // Amount uses a 12pt font for an order, because it holds a heading rather than a sum,
            // and a 20pt font for a payment. The font is set on every call so that one kind does
            // not keep the size left by the other.
            if (isOrder)
            {
                lbTitle.Text = "新订单提醒";
                lbAmount.Text = amount;
                lbAmount.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
                lbCheckout.Text = checkout;
                lbContent.Text = content;
            }
            else
            {
                // Gas takes precedence over checkout. For example, isGas false with isCheckout
                // true gives "收款成功", and adding a pay name X gives the title "收款成功·X".
                string kind = isGas ? "加油收款" : (isCheckout ? "收款成功" : "自助消费");
                string payName = getPayTypeName(payType);
                lbTitle.Text = string.IsNullOrEmpty(payName) ? kind : string.Format("{0}·{1}", kind, payName);
                lbAmount.Text = "￥" + amount;
                lbAmount.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
                // The gun name is put in front of the checkout text only for gas payments that
                // have a gun name. All other payments show the checkout text alone.
                lbCheckout.Text = isGas && !string.IsNullOrEmpty(gunName) ? string.Format("{0}  {1}", gunName, checkout) : checkout;
                lbContent.Text = content;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The form has no border, so Width is the 260 px client width. On a 1920×1040 working
            // area the popup lands at (1650, 860), 10 px from the right and bottom edges.
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
            if (!Visible)
            {
                Show();
            }
            // Called on every show, even when the window is already visible, so a repeated notice
            // is raised above other windows again.
            CommonLib.DllUtil.SetTopMost(Handle);
            lifeTimer.Stop();
            // A windowTime of 0 or less becomes 1 second, and 5 becomes 5000 ms. Stopping the
            // timer first discards the time left from an earlier notice.
            lifeTimer.Interval = Math.Max(1, windowTime) * 1000;
            lifeTimer.Start();
        }

        private static string getPayTypeName(string payType)
        {
            if (string.IsNullOrEmpty(payType))
            {
                return "";
            }
            // payType is passed both as the key and as the second argument of
            // ApplicationConfig.get.
            return ApplicationConfig.get(payType, payType);
        }

        /// <summary>
        /// Row heights are 30, 46 and 26 px, and the content row takes the rest: 170 − 102 = 68 px.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lbTitle = new Label();
            lbAmount = new Label();
            lbCheckout = new Label();
            lbContent = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(lbAmount, 0, 1);
            tableLayoutPanel1.Controls.Add(lbCheckout, 0, 2);
            tableLayoutPanel1.Controls.Add(lbContent, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            lbTitle.BackColor = Color.FromArgb(47, 150, 235);
            lbTitle.Dock = DockStyle.Fill;
            lbTitle.Font = new Font("微软雅黑", 10.5F);
            lbTitle.ForeColor = Color.White;
            lbTitle.Margin = new Padding(0);
            lbTitle.Name = "lbTitle";
            lbTitle.Padding = new Padding(10, 0, 0, 0);
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;

            lbAmount.Dock = DockStyle.Fill;
            lbAmount.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            lbAmount.ForeColor = Color.FromArgb(51, 51, 51);
            lbAmount.Name = "lbAmount";
            lbAmount.TextAlign = ContentAlignment.MiddleCenter;

            lbCheckout.Dock = DockStyle.Fill;
            lbCheckout.Font = new Font("微软雅黑", 10.5F);
            lbCheckout.ForeColor = Color.FromArgb(245, 74, 69);
            lbCheckout.Name = "lbCheckout";
            lbCheckout.TextAlign = ContentAlignment.MiddleCenter;

            lbContent.Dock = DockStyle.Fill;
            lbContent.Font = new Font("微软雅黑", 9F);
            lbContent.ForeColor = Color.FromArgb(153, 153, 153);
            lbContent.Name = "lbContent";
            lbContent.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(260, 170);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SuspendTipsWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
