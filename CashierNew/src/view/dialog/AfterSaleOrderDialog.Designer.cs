namespace CashierNew.application.view.dialog
{
    partial class AfterSaleOrderDialog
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
            this.flList = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flList
            // 
            this.flList.AutoScroll = true;
            this.flList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flList.Location = new System.Drawing.Point(4, 34);
            this.flList.Name = "flList";
            this.flList.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.flList.Size = new System.Drawing.Size(492, 382);
            this.flList.TabIndex = 0;
            this.flList.WrapContents = false;
            // 
            // AfterSaleOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 420);
            this.Controls.Add(this.flList);
            this.Name = "AfterSaleOrderDialog";
            this.Text = "处理售后";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flList;
    }
}
