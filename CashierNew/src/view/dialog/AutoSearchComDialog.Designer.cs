namespace CashierNew.application.view.dialog
{
    partial class AutoSearchComDialog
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbTips = new System.Windows.Forms.Label();
            this.lvCom = new System.Windows.Forms.ListView();
            this.columnPort = new System.Windows.Forms.ColumnHeader();
            this.columnAmount = new System.Windows.Forms.ColumnHeader();
            this.lbData = new System.Windows.Forms.Label();
            this.btnSure = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTips, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvCom, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbData, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 312);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Margin = new System.Windows.Forms.Padding(0);
            this.lbTips.Name = "lbTips";
            this.lbTips.TabIndex = 0;
            this.lbTips.Text = "请在收银系统中输入一个金额，再选择读到相同金额的串口";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvCom
            // 
            this.lvCom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPort,
            this.columnAmount});
            this.lvCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCom.FullRowSelect = true;
            this.lvCom.HideSelection = false;
            this.lvCom.Margin = new System.Windows.Forms.Padding(0);
            this.lvCom.MultiSelect = false;
            this.lvCom.Name = "lvCom";
            this.lvCom.TabIndex = 1;
            this.lvCom.UseCompatibleStateImageBehavior = false;
            this.lvCom.View = System.Windows.Forms.View.Details;
            // 
            // columnPort
            // 
            this.columnPort.Text = "串口";
            this.columnPort.Width = 200;
            // 
            // columnAmount
            // 
            this.columnAmount.Text = "读到的金额";
            this.columnAmount.Width = 200;
            // 
            // lbData
            // 
            this.lbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbData.Margin = new System.Windows.Forms.Padding(0);
            this.lbData.Name = "lbData";
            this.lbData.TabIndex = 2;
            this.lbData.Text = "客显数据：";
            this.lbData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSure.Margin = new System.Windows.Forms.Padding(151, 10, 151, 10);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(120, 32);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // AutoSearchComDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 350);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AutoSearchComDialog";
            this.Text = "自动选择客显串口";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.ListView lvCom;
        private System.Windows.Forms.ColumnHeader columnPort;
        private System.Windows.Forms.ColumnHeader columnAmount;
        private System.Windows.Forms.Label lbData;
        private CashierNew.application.view.widget.MxButton btnSure;
    }
}
