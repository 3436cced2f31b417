/*
 * Shows one of two local HTML pages, a disclaimer or an agreement, in a WebBrowser filling the
 * shared dialog shell. show sets the matching title and page, then calls the base Show, which
 * opens the dialog modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public class AgreementDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser;

        public AgreementDialog()
        {
            InitializeComponent();
            InitUI();
        }

        public void show(bool isDisclaimer = false)
        {
            Text = isDisclaimer ? "免责声明" : "商户合作协议";
            if (isDisclaimer)
            {
                // The path is built from the application base directory, so each HTML file must
                // sit beside the executable.
                webBrowser.Navigate("file:///" + AppDomain.CurrentDomain.BaseDirectory + "disclaimer.html");
            }
            else
            {
                webBrowser.Navigate("file:///" + AppDomain.CurrentDomain.BaseDirectory + "agreement.html");
            }
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            webBrowser = new WebBrowser();
            SuspendLayout();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(4, 34);
            webBrowser.Margin = new Padding(0);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(442, 402);
            webBrowser.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 12f);
            ClientSize = new Size(450, 440);
            Controls.Add(webBrowser);
            Name = "BowersDialog";
            Text = "商户合作协议";
            ResumeLayout(false);
        }
    }
}
