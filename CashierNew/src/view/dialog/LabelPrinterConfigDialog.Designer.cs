namespace CashierNew.application.view.dialog
{
    partial class LabelPrinterConfigDialog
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lbTips = new System.Windows.Forms.Label();
            this.lbPrinters = new System.Windows.Forms.ListBox();
            this.btnTest = new CashierNew.application.view.widget.MxButton();
            this.btnSave = new CashierNew.application.view.widget.MxButton();
            this.SuspendLayout();
            // 
            // lbTips
            // 
            this.lbTips.Location = new System.Drawing.Point(16, 40);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(348, 40);
            this.lbTips.Text = "标签打印机在厨打设置中添加时勾选“标签打印机”，按单品模板逐件打印标签。";
            // 
            // lbPrinters
            // 
            this.lbPrinters.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lbPrinters.IntegralHeight = false;
            this.lbPrinters.Location = new System.Drawing.Point(16, 84);
            this.lbPrinters.Name = "lbPrinters";
            this.lbPrinters.Size = new System.Drawing.Size(348, 150);
            this.lbPrinters.TabIndex = 0;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(150, 246);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 34);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "测试打印";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(264, 246);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // LabelPrinterConfigDialog
            // 
            this.ClientSize = new System.Drawing.Size(380, 296);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.lbPrinters);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnSave);
            this.Name = "LabelPrinterConfigDialog";
            this.Text = "标签机设置";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.ListBox lbPrinters;
        private CashierNew.application.view.widget.MxButton btnTest;
        private CashierNew.application.view.widget.MxButton btnSave;
    }
}
