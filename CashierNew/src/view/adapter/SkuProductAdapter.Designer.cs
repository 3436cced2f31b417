namespace CashierNew.application.view.adapter {
    partial class SkuProductAdapter {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.rootPane = new System.Windows.Forms.TableLayoutPanel();
            this.lbSkuName = new System.Windows.Forms.Label();
            this.lbSkuAmount = new System.Windows.Forms.Label();
            this.lbSkuCode = new System.Windows.Forms.Label();
            this.lbIsDiscount = new System.Windows.Forms.Label();
            this.numberEdit = new CashierNew.application.view.widget.NumberEdit();
            this.rootPane.SuspendLayout();
            this.SuspendLayout();
            //
            // rootPane
            //
            this.rootPane.ColumnCount = 2;
            this.rootPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rootPane.Controls.Add(this.numberEdit, 1, 1);
            this.rootPane.Controls.Add(this.lbSkuName, 0, 0);
            this.rootPane.Controls.Add(this.lbSkuAmount, 1, 0);
            this.rootPane.Controls.Add(this.lbSkuCode, 0, 2);
            this.rootPane.Controls.Add(this.lbIsDiscount, 0, 1);
            this.rootPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPane.Location = new System.Drawing.Point(1, 1);
            this.rootPane.Margin = new System.Windows.Forms.Padding(0);
            this.rootPane.Name = "rootPane";
            this.rootPane.Padding = new System.Windows.Forms.Padding(3);
            this.rootPane.RowCount = 3;
            this.rootPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.rootPane.Size = new System.Drawing.Size(188, 56);
            this.rootPane.TabIndex = 0;
            //
            // lbSkuName
            //
            this.lbSkuName.AutoEllipsis = true;
            this.lbSkuName.AutoSize = true;
            this.lbSkuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuName.Location = new System.Drawing.Point(3, 3);
            this.lbSkuName.Margin = new System.Windows.Forms.Padding(0);
            this.lbSkuName.Name = "lbSkuName";
            this.lbSkuName.Size = new System.Drawing.Size(111, 18);
            this.lbSkuName.TabIndex = 1;
            this.lbSkuName.Text = "lbSkuName";
            //
            // lbSkuAmount
            //
            this.lbSkuAmount.AutoSize = true;
            this.lbSkuAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuAmount.Location = new System.Drawing.Point(114, 3);
            this.lbSkuAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbSkuAmount.Name = "lbSkuAmount";
            this.lbSkuAmount.Size = new System.Drawing.Size(71, 18);
            this.lbSkuAmount.TabIndex = 2;
            this.lbSkuAmount.Text = "lbSkuAmount";
            this.lbSkuAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lbSkuCode
            //
            this.lbSkuCode.AutoEllipsis = true;
            this.lbSkuCode.AutoSize = true;
            this.lbSkuCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuCode.Location = new System.Drawing.Point(3, 37);
            this.lbSkuCode.Margin = new System.Windows.Forms.Padding(0);
            this.lbSkuCode.Name = "lbSkuCode";
            this.lbSkuCode.Size = new System.Drawing.Size(111, 16);
            this.lbSkuCode.TabIndex = 3;
            this.lbSkuCode.Text = "lbSkuCode";
            this.lbSkuCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // lbIsDiscount
            //
            this.lbIsDiscount.AutoSize = true;
            this.lbIsDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIsDiscount.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.lbIsDiscount.Location = new System.Drawing.Point(3, 21);
            this.lbIsDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.lbIsDiscount.Name = "lbIsDiscount";
            this.lbIsDiscount.Size = new System.Drawing.Size(111, 16);
            this.lbIsDiscount.TabIndex = 4;
            this.lbIsDiscount.Text = "lbIsDiscount";
            //
            // numberEdit
            //
            this.numberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numberEdit.BackColor = System.Drawing.Color.White;
            this.numberEdit.Data = null;
            this.numberEdit.GotFocus = null;
            this.numberEdit.InputType = CashierNew.application.view.widget.NumberEdit.InputTypeEnum.Normal;
            this.numberEdit.IsDrawBorder = true;
            this.numberEdit.IsFocusSelect = false;
            this.numberEdit.Location = new System.Drawing.Point(115, 27);
            this.numberEdit.Margin = new System.Windows.Forms.Padding(0);
            this.numberEdit.MaximumSize = new System.Drawing.Size(70, 26);
            this.numberEdit.MaxLength = 32767;
            this.numberEdit.Name = "numberEdit";
            this.numberEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rootPane.SetRowSpan(this.numberEdit, 2);
            this.numberEdit.Size = new System.Drawing.Size(70, 26);
            this.numberEdit.TabIndex = 0;
            this.numberEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEdit.TextChangeListener = null;
            //
            // SkuProductAdapter
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootPane);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SkuProductAdapter";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(190, 58);
            this.rootPane.ResumeLayout(false);
            this.rootPane.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel rootPane;
        private CashierNew.application.view.widget.NumberEdit numberEdit;
        private System.Windows.Forms.Label lbSkuName;
        private System.Windows.Forms.Label lbSkuAmount;
        private System.Windows.Forms.Label lbSkuCode;
        private System.Windows.Forms.Label lbIsDiscount;
    }
}
