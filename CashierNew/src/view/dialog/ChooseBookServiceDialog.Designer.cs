namespace CashierNew.application.view.dialog
{
    partial class ChooseBookServiceDialog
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbCategory = new System.Windows.Forms.ListBox();
            this.flSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvProduct = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDuration = new System.Windows.Forms.ColumnHeader();
            this.chPerson = new System.Windows.Forms.ColumnHeader();
            this.flBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirm = new CashierNew.application.view.widget.MxButton();
            this.btnMore = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flSearch.SuspendLayout();
            this.flBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbCategory, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvProduct, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flBottom, 0, 2);
            this.tableLayoutPanel1.SetRowSpan(this.lbCategory, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.flBottom, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(552, 412);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbCategory
            // 
            this.lbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCategory.IntegralHeight = false;
            this.lbCategory.ItemHeight = 24;
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.TabIndex = 0;
            // 
            // flSearch
            // 
            this.flSearch.Controls.Add(this.tbSearch);
            this.flSearch.Controls.Add(this.btnSearch);
            this.flSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flSearch.Margin = new System.Windows.Forms.Padding(0);
            this.flSearch.Name = "flSearch";
            // 
            // tbSearch
            // 
            this.tbSearch.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.tbSearch.MaxLength = 30;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(220, 23);
            this.tbSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 28);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvProduct
            // 
            this.lvProduct.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chName, this.chDuration, this.chPerson });
            this.lvProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProduct.FullRowSelect = true;
            this.lvProduct.HideSelection = false;
            this.lvProduct.MultiSelect = false;
            this.lvProduct.Name = "lvProduct";
            this.lvProduct.TabIndex = 3;
            this.lvProduct.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "服务项目";
            this.chName.Width = 200;
            // 
            // chDuration
            // 
            this.chDuration.Text = "时长";
            this.chDuration.Width = 90;
            // 
            // chPerson
            // 
            this.chPerson.Text = "到店人数";
            this.chPerson.Width = 90;
            // 
            // flBottom
            // 
            this.flBottom.Controls.Add(this.btnConfirm);
            this.flBottom.Controls.Add(this.btnMore);
            this.flBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flBottom.Name = "flBottom";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new System.Drawing.Size(120, 32);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnMore
            // 
            this.btnMore.Enabled = false;
            this.btnMore.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(90, 28);
            this.btnMore.TabIndex = 5;
            this.btnMore.Text = "加载更多";
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // ChooseBookServiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChooseBookServiceDialog";
            this.Text = "选择服务项目";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flSearch.ResumeLayout(false);
            this.flSearch.PerformLayout();
            this.flBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox lbCategory;
        private System.Windows.Forms.FlowLayoutPanel flSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvProduct;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chDuration;
        private System.Windows.Forms.ColumnHeader chPerson;
        private System.Windows.Forms.FlowLayoutPanel flBottom;
        private CashierNew.application.view.widget.MxButton btnConfirm;
        private System.Windows.Forms.Button btnMore;
    }
}
