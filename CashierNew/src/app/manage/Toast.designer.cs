namespace CashierNew.application.app.manage
{
    partial class Toast
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region 
        private void InitializeComponent()
        {
            labelBody = new System.Windows.Forms.Label();
            labelTitle = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelBody
            // 
            labelBody.AutoSize = true;
            labelBody.BackColor = System.Drawing.Color.Transparent;
            labelBody.Dock = System.Windows.Forms.DockStyle.None;
            labelBody.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelBody.ForeColor = System.Drawing.Color.White;
            labelBody.Location = new System.Drawing.Point(0, 19);
            labelBody.Margin = new System.Windows.Forms.Padding(0);
            labelBody.MaximumSize = new System.Drawing.Size(245, 0);
            labelBody.MinimumSize = new System.Drawing.Size(245, 0);
            labelBody.Name = "labelBody";
            labelBody.Size = new System.Drawing.Size(245, 21);
            labelBody.TabIndex = 0;
            labelBody.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.BackColor = System.Drawing.Color.Transparent;
            labelTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelTitle.ForeColor = System.Drawing.Color.Gainsboro;
            labelTitle.Location = new System.Drawing.Point(3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(0, 19);
            labelTitle.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(labelTitle);
            flowLayoutPanel1.Controls.Add(labelBody);
            flowLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(250, 40);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // Toast
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.FromArgb(81, 81, 81);
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(250, 70);
            ControlBox = false;
            Controls.Add(flowLayoutPanel1);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(250, 1000);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(0, 70);
            Name = "Toast";
            Opacity = 0.9D;
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += Notification_Load;
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelBody;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
