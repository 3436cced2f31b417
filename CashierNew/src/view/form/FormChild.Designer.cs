namespace CashierNew.application.view.form
{
    partial class FormChild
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
            this.title = new System.Windows.Forms.TableLayoutPanel();
            this.lbBack = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.childPanel = new System.Windows.Forms.Panel();
            this.title.SuspendLayout();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.Color.FromArgb(47, 150, 235);
            this.title.ColumnCount = 3;
            this.title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.title.Controls.Add(this.lbBack, 0, 0);
            this.title.Controls.Add(this.lbTitle, 1, 0);
            this.title.Controls.Add(this.lbClose, 2, 0);
            this.title.Dock = System.Windows.Forms.DockStyle.Top;
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.RowCount = 1;
            this.title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.title.Size = new System.Drawing.Size(800, 50);
            this.title.TabIndex = 0;
            this.title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.title_MouseMove);
            // 
            // lbBack
            // 
            this.lbBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBack.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = System.Drawing.Color.White;
            this.lbBack.Margin = new System.Windows.Forms.Padding(0);
            this.lbBack.Name = "lbBack";
            this.lbBack.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.lbBack.TabIndex = 0;
            this.lbBack.Text = "< 返回";
            this.lbBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBack.Click += new System.EventHandler(this.lbBack_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "标题";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.title_MouseMove);
            // 
            // lbClose
            // 
            this.lbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbClose.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClose.ForeColor = System.Drawing.Color.White;
            this.lbClose.Margin = new System.Windows.Forms.Padding(0);
            this.lbClose.Name = "lbClose";
            this.lbClose.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.lbClose.TabIndex = 2;
            this.lbClose.Text = "×";
            this.lbClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // childPanel
            // 
            this.childPanel.BackColor = System.Drawing.Color.White;
            this.childPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childPanel.Location = new System.Drawing.Point(1, 50);
            this.childPanel.Margin = new System.Windows.Forms.Padding(0);
            this.childPanel.Name = "childPanel";
            this.childPanel.Size = new System.Drawing.Size(798, 549);
            this.childPanel.TabIndex = 1;
            // 
            // FormChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(47, 150, 235);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.childPanel);
            this.Controls.Add(this.title);
            this.Name = "FormChild";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.Text = "";
            this.title.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel title;
        private System.Windows.Forms.Label lbBack;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbClose;
        private System.Windows.Forms.Panel childPanel;
    }
}
