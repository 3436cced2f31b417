namespace CashierNew.application.view.dialog
{
    partial class TemplateSettingDialog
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
            this.lbTemplates = new System.Windows.Forms.ListBox();
            this.lbName = new System.Windows.Forms.Label();
            this.etName = new System.Windows.Forms.TextBox();
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbCount = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.lbScale = new System.Windows.Forms.Label();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.lbArea = new System.Windows.Forms.Label();
            this.clbArea = new System.Windows.Forms.CheckedListBox();
            this.btnNew = new CashierNew.application.view.widget.MxButton();
            this.btnSave = new CashierNew.application.view.widget.MxButton();
            this.btnDelete = new CashierNew.application.view.widget.MxButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTemplates
            // 
            this.lbTemplates.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lbTemplates.IntegralHeight = false;
            this.lbTemplates.Location = new System.Drawing.Point(16, 44);
            this.lbTemplates.Name = "lbTemplates";
            this.lbTemplates.Size = new System.Drawing.Size(230, 300);
            this.lbTemplates.TabIndex = 0;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(260, 48);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(80, 24);
            this.lbName.Text = "模板名称：";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // etName
            // 
            this.etName.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.etName.Location = new System.Drawing.Point(344, 46);
            this.etName.MaxLength = 20;
            this.etName.Name = "etName";
            this.etName.Size = new System.Drawing.Size(220, 24);
            this.etName.TabIndex = 1;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(260, 82);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(80, 24);
            this.lbType.Text = "打印方式：";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbType.Location = new System.Drawing.Point(344, 80);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(220, 24);
            this.cbType.TabIndex = 2;
            // 
            // lbCount
            // 
            this.lbCount.Location = new System.Drawing.Point(260, 116);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(80, 24);
            this.lbCount.Text = "打印份数：";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudCount
            // 
            this.nudCount.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.nudCount.Location = new System.Drawing.Point(344, 114);
            this.nudCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(220, 24);
            this.nudCount.TabIndex = 3;
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbScale
            // 
            this.lbScale.Location = new System.Drawing.Point(260, 150);
            this.lbScale.Name = "lbScale";
            this.lbScale.Size = new System.Drawing.Size(80, 24);
            this.lbScale.Text = "纸张规格：";
            this.lbScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbScale.Location = new System.Drawing.Point(344, 148);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(220, 24);
            this.cbScale.TabIndex = 4;
            // 
            // lbArea
            // 
            this.lbArea.Location = new System.Drawing.Point(260, 184);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(80, 24);
            this.lbArea.Text = "出品区域：";
            this.lbArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clbArea
            // 
            this.clbArea.CheckOnClick = true;
            this.clbArea.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.clbArea.IntegralHeight = false;
            this.clbArea.Location = new System.Drawing.Point(344, 184);
            this.clbArea.Name = "clbArea";
            this.clbArea.Size = new System.Drawing.Size(220, 160);
            this.clbArea.TabIndex = 5;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(16, 360);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 34);
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "新增模板";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(344, 360);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 34);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(464, 360);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TemplateSettingDialog
            // 
            this.ClientSize = new System.Drawing.Size(584, 410);
            this.Controls.Add(this.lbTemplates);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.etName);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.nudCount);
            this.Controls.Add(this.lbScale);
            this.Controls.Add(this.cbScale);
            this.Controls.Add(this.lbArea);
            this.Controls.Add(this.clbArea);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Name = "TemplateSettingDialog";
            this.Text = "模板设置";
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbTemplates;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox etName;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label lbScale;
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.CheckedListBox clbArea;
        private CashierNew.application.view.widget.MxButton btnNew;
        private CashierNew.application.view.widget.MxButton btnSave;
        private CashierNew.application.view.widget.MxButton btnDelete;
    }
}
