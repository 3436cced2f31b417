namespace CashierNew.application.view.dialog
{
    partial class Advertisement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgAd = new System.Windows.Forms.PictureBox();
            this.lbSkip = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgAd)).BeginInit();
            this.SuspendLayout();
            // 
            // imgAd
            // 
            this.imgAd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgAd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgAd.Location = new System.Drawing.Point(0, 0);
            this.imgAd.Margin = new System.Windows.Forms.Padding(0);
            this.imgAd.Name = "imgAd";
            this.imgAd.Size = new System.Drawing.Size(600, 400);
            this.imgAd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgAd.TabIndex = 0;
            this.imgAd.TabStop = false;
            this.imgAd.Click += new System.EventHandler(this.imgAd_Click);
            // 
            // lbSkip
            // 
            this.lbSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSkip.Location = new System.Drawing.Point(510, 10);
            this.lbSkip.Name = "lbSkip";
            this.lbSkip.Size = new System.Drawing.Size(80, 26);
            this.lbSkip.TabIndex = 1;
            this.lbSkip.Text = "跳过";
            this.lbSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSkip.Click += new System.EventHandler(this.lbSkip_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // Advertisement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lbSkip);
            this.Controls.Add(this.imgAd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Advertisement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advertisement";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.imgAd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox imgAd;
        private System.Windows.Forms.Label lbSkip;
        private System.Windows.Forms.Timer timer;
    }
}
