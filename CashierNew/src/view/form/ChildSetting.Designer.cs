namespace CashierNew.application.view.form
{
    partial class ChildSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbMenu = new System.Windows.Forms.ListBox();
            this.plContent = new System.Windows.Forms.Panel();
            this.plBottom = new System.Windows.Forms.Panel();
            this.btnSave = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbMenu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.plContent, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.plBottom, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 540);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbMenu
            // 
            this.lbMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMenu.IntegralHeight = false;
            this.lbMenu.ItemHeight = 36;
            this.lbMenu.Margin = new System.Windows.Forms.Padding(0);
            this.lbMenu.Name = "lbMenu";
            this.tableLayoutPanel1.SetRowSpan(this.lbMenu, 2);
            this.lbMenu.TabIndex = 0;
            // 
            // plContent
            // 
            this.plContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent.Margin = new System.Windows.Forms.Padding(0);
            this.plContent.Name = "plContent";
            this.plContent.TabIndex = 1;
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btnSave);
            this.plBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBottom.Margin = new System.Windows.Forms.Padding(0);
            this.plBottom.Name = "plBottom";
            this.plBottom.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(520, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ChildSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildSetting";
            this.Text = "ChildSetting";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox lbMenu;
        private System.Windows.Forms.Panel plContent;
        private System.Windows.Forms.Panel plBottom;
        private CashierNew.application.view.widget.MxButton btnSave;
    }
}
