namespace CashierNew.application.view.dialog
{
    partial class SaveDetailDialog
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
            this.fl = new CashierNew.application.view.widget.ScrollFlowlayoutPanel();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbRecord = new System.Windows.Forms.Label();
            this.tpOperate = new System.Windows.Forms.TableLayoutPanel();
            this.btnEdit = new CashierNew.application.view.widget.MxButton();
            this.btnOperate = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.fl.SuspendLayout();
            this.tpOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.84946F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.15054F));
            this.tableLayoutPanel1.Controls.Add(this.fl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbRecord, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tpOperate, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(542, 432);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // fl
            // 
            this.fl.AutoScroll = true;
            this.fl.Controls.Add(this.lbProduct);
            this.fl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fl.Location = new System.Drawing.Point(3, 3);
            this.fl.Name = "fl";
            this.fl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tableLayoutPanel1.SetRowSpan(this.fl, 3);
            this.fl.Size = new System.Drawing.Size(253, 426);
            this.fl.TabIndex = 0;
            // 
            // lbProduct
            // 
            this.lbProduct.Location = new System.Drawing.Point(13, 0);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(192, 41);
            this.lbProduct.TabIndex = 0;
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecord
            // 
            this.lbRecord.AutoSize = true;
            this.lbRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRecord.Location = new System.Drawing.Point(262, 0);
            this.lbRecord.Name = "lbRecord";
            this.lbRecord.Padding = new System.Windows.Forms.Padding(10);
            this.lbRecord.Size = new System.Drawing.Size(277, 32);
            this.lbRecord.TabIndex = 1;
            this.lbRecord.Text = "操作记录";
            this.lbRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpOperate
            // 
            this.tpOperate.ColumnCount = 2;
            this.tpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpOperate.Controls.Add(this.btnEdit, 0, 0);
            this.tpOperate.Controls.Add(this.btnOperate, 1, 0);
            this.tpOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpOperate.Location = new System.Drawing.Point(259, 382);
            this.tpOperate.Margin = new System.Windows.Forms.Padding(0);
            this.tpOperate.Name = "tpOperate";
            this.tpOperate.RowCount = 1;
            this.tpOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpOperate.Size = new System.Drawing.Size(283, 50);
            this.tpOperate.TabIndex = 2;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEdit.DownBack = null;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnEdit.IsDrawGlass = false;
            this.btnEdit.IsLimit = false;
            this.btnEdit.Location = new System.Drawing.Point(38, 9);
            this.btnEdit.MouseBack = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormlBack = null;
            this.btnEdit.PressForeColor = System.Drawing.Color.Empty;
            this.btnEdit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnEdit.Selectable = true;
            this.btnEdit.Size = new System.Drawing.Size(100, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = false;
            // 
            // btnOperate
            // 
            this.btnOperate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOperate.BackColor = System.Drawing.Color.Transparent;
            this.btnOperate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOperate.DownBack = null;
            this.btnOperate.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnOperate.IsDrawGlass = false;
            this.btnOperate.IsLimit = false;
            this.btnOperate.Location = new System.Drawing.Point(144, 9);
            this.btnOperate.MouseBack = null;
            this.btnOperate.Name = "btnOperate";
            this.btnOperate.NormlBack = null;
            this.btnOperate.PressForeColor = System.Drawing.Color.Empty;
            this.btnOperate.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOperate.Selectable = true;
            this.btnOperate.Size = new System.Drawing.Size(100, 32);
            this.btnOperate.TabIndex = 1;
            this.btnOperate.Text = "取消寄存";
            this.btnOperate.UseVisualStyleBackColor = false;
            // 
            // SaveDetailDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 470);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SaveDetailDialog";
            this.Text = "寄存详情";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.fl.ResumeLayout(false);
            this.tpOperate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CashierNew.application.view.widget.ScrollFlowlayoutPanel fl;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Label lbRecord;
        private System.Windows.Forms.TableLayoutPanel tpOperate;
        private CashierNew.application.view.widget.MxButton btnEdit;
        private CashierNew.application.view.widget.MxButton btnOperate;
    }
}
