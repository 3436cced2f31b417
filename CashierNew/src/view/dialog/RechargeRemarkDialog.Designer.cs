namespace CashierNew.application.view.dialog
{
    partial class RechargeRemarkDialog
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
            this.btnSave = new CashierNew.application.view.widget.MxButton();
            this.etRemark = new CashierNew.application.view.widget.EditText();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 362);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.DownBack = null;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.IsDrawGlass = false;
            this.btnSave.IsLimit = false;
            this.btnSave.Location = new System.Drawing.Point(161, 322);
            this.btnSave.Margin = new System.Windows.Forms.Padding(161, 8, 161, 8);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.PressForeColor = System.Drawing.Color.Empty;
            this.btnSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSave.Selectable = true;
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确定(Enter)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // etRemark
            // 
            this.etRemark.Data = null;
            this.etRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etRemark.GotFocus = null;
            this.etRemark.HintText = "请输入备注......";
            this.etRemark.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.IsFocusSelect = false;
            this.etRemark.IsReport = false;
            this.etRemark.Location = new System.Drawing.Point(10, 10);
            this.etRemark.Margin = new System.Windows.Forms.Padding(10);
            this.etRemark.MaxLength = 255;
            this.etRemark.Name = "etRemark";
            this.etRemark.Padding = new System.Windows.Forms.Padding(10);
            this.etRemark.Size = new System.Drawing.Size(422, 294);
            this.etRemark.TabIndex = 0;
            this.etRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etRemark.TextChangeListener = null;
            // 
            // RechargeRemarkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RechargeRemarkDialog";
            this.Text = "添加备注";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CashierNew.application.view.widget.MxButton btnSave;
        private CashierNew.application.view.widget.EditText etRemark;
    }
}
