namespace CashierNew.application.view.dialog
{
    partial class ShortcutRefundDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.flSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.tbTradeId = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbPayType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbIncome = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRefunded = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbReason = new System.Windows.Forms.TextBox();
            this.flButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefund = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flSearch.SuspendLayout();
            this.flButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbStatus, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbPayType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbIncome, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbRefunded, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbTime, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tbAmount, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tbReason, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.flButton, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.flButton, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 6, 10, 0);
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(412, 362);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "流水号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flSearch
            // 
            this.flSearch.Controls.Add(this.tbTradeId);
            this.flSearch.Controls.Add(this.btnQuery);
            this.flSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flSearch.Margin = new System.Windows.Forms.Padding(0);
            this.flSearch.Name = "flSearch";
            this.flSearch.TabIndex = 0;
            // 
            // tbTradeId
            // 
            this.tbTradeId.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbTradeId.Name = "tbTradeId";
            this.tbTradeId.Size = new System.Drawing.Size(200, 24);
            this.tbTradeId.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 28);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btn_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "支付状态";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStatus
            // 
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "支付方式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPayType
            // 
            this.lbPayType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPayType.Name = "lbPayType";
            this.lbPayType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "实收金额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbIncome
            // 
            this.lbIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIncome.Name = "lbIncome";
            this.lbIncome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Name = "label5";
            this.label5.Text = "已退金额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRefunded
            // 
            this.lbRefunded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRefunded.Name = "lbRefunded";
            this.lbRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.Text = "交易时间";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTime.Name = "lbTime";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Name = "label7";
            this.label7.Text = "退款金额";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(200, 24);
            this.tbAmount.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.Text = "退款原因";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReason
            // 
            this.tbReason.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbReason.MaxLength = 50;
            this.tbReason.Name = "tbReason";
            this.tbReason.Size = new System.Drawing.Size(280, 24);
            this.tbReason.TabIndex = 4;
            // 
            // flButton
            // 
            this.flButton.Controls.Add(this.btnRefund);
            this.flButton.Controls.Add(this.btnCheck);
            this.flButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flButton.Name = "flButton";
            this.flButton.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flButton.TabIndex = 5;
            // 
            // btnRefund
            // 
            this.btnRefund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(110, 34);
            this.btnRefund.TabIndex = 6;
            this.btnRefund.Text = "确认退款";
            this.btnRefund.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(110, 34);
            this.btnCheck.TabIndex = 7;
            this.btnCheck.Text = "查询支付状态";
            this.btnCheck.Click += new System.EventHandler(this.btn_Click);
            // 
            // ShortcutRefundDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ShortcutRefundDialog";
            this.Padding = new System.Windows.Forms.Padding(4, 34, 4, 4);
            this.Text = "快捷退款";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flSearch.ResumeLayout(false);
            this.flSearch.PerformLayout();
            this.flButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flSearch;
        private System.Windows.Forms.TextBox tbTradeId;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbPayType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbIncome;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbRefunded;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbReason;
        private System.Windows.Forms.FlowLayoutPanel flButton;
        private System.Windows.Forms.Button btnRefund;
        private System.Windows.Forms.Button btnCheck;
    }
}
