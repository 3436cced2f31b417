namespace CashierNew.application.view.form
{
    partial class ChildTradeDetail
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
            this.fl = new System.Windows.Forms.FlowLayoutPanel();
            this.flOperate = new System.Windows.Forms.FlowLayoutPanel();
            this.lbAmount = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.lbReason = new System.Windows.Forms.Label();
            this.tbReason = new System.Windows.Forms.TextBox();
            this.btnRefund = new System.Windows.Forms.Button();
            this.lbAuthAmount = new System.Windows.Forms.Label();
            this.tbAuthAmount = new System.Windows.Forms.TextBox();
            this.lbUnDiscount = new System.Windows.Forms.Label();
            this.tbUnDiscount = new System.Windows.Forms.TextBox();
            this.btnAuthFinish = new System.Windows.Forms.Button();
            this.btnAuthRevoke = new System.Windows.Forms.Button();
            this.flBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintRefund = new System.Windows.Forms.Button();
            this.btnCheckPay = new System.Windows.Forms.Button();
            this.btnInvoice = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.flOperate.SuspendLayout();
            this.flBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel1.Controls.Add(this.fl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flOperate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flBottom, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.flBottom, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // fl
            // 
            this.fl.AutoScroll = true;
            this.fl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fl.Name = "fl";
            this.fl.Padding = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.fl.TabIndex = 0;
            // 
            // flOperate
            // 
            this.flOperate.Controls.Add(this.lbAmount);
            this.flOperate.Controls.Add(this.tbAmount);
            this.flOperate.Controls.Add(this.lbReason);
            this.flOperate.Controls.Add(this.tbReason);
            this.flOperate.Controls.Add(this.btnRefund);
            this.flOperate.Controls.Add(this.lbAuthAmount);
            this.flOperate.Controls.Add(this.tbAuthAmount);
            this.flOperate.Controls.Add(this.lbUnDiscount);
            this.flOperate.Controls.Add(this.tbUnDiscount);
            this.flOperate.Controls.Add(this.btnAuthFinish);
            this.flOperate.Controls.Add(this.btnAuthRevoke);
            this.flOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flOperate.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flOperate.Name = "flOperate";
            this.flOperate.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flOperate.TabIndex = 1;
            this.flOperate.WrapContents = false;
            // 
            // lbAmount
            // 
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(240, 24);
            this.lbAmount.Text = "退款金额";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAmount
            // 
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(240, 24);
            this.tbAmount.TabIndex = 1;
            // 
            // lbReason
            // 
            this.lbReason.Name = "lbReason";
            this.lbReason.Size = new System.Drawing.Size(240, 24);
            this.lbReason.Text = "退款原因";
            this.lbReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReason
            // 
            this.tbReason.MaxLength = 50;
            this.tbReason.Name = "tbReason";
            this.tbReason.Size = new System.Drawing.Size(240, 24);
            this.tbReason.TabIndex = 2;
            // 
            // btnRefund
            // 
            this.btnRefund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefund.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(240, 34);
            this.btnRefund.TabIndex = 3;
            this.btnRefund.Text = "退款";
            this.btnRefund.Click += new System.EventHandler(this.btn_Click);
            // 
            // lbAuthAmount
            // 
            this.lbAuthAmount.Name = "lbAuthAmount";
            this.lbAuthAmount.Size = new System.Drawing.Size(240, 24);
            this.lbAuthAmount.Text = "消费金额";
            this.lbAuthAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAuthAmount
            // 
            this.tbAuthAmount.Name = "tbAuthAmount";
            this.tbAuthAmount.Size = new System.Drawing.Size(240, 24);
            this.tbAuthAmount.TabIndex = 4;
            // 
            // lbUnDiscount
            // 
            this.lbUnDiscount.Name = "lbUnDiscount";
            this.lbUnDiscount.Size = new System.Drawing.Size(240, 24);
            this.lbUnDiscount.Text = "不打折金额";
            this.lbUnDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbUnDiscount
            // 
            this.tbUnDiscount.Name = "tbUnDiscount";
            this.tbUnDiscount.Size = new System.Drawing.Size(240, 24);
            this.tbUnDiscount.TabIndex = 5;
            // 
            // btnAuthFinish
            // 
            this.btnAuthFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuthFinish.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.btnAuthFinish.Name = "btnAuthFinish";
            this.btnAuthFinish.Size = new System.Drawing.Size(240, 34);
            this.btnAuthFinish.TabIndex = 6;
            this.btnAuthFinish.Text = "押金消费";
            this.btnAuthFinish.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnAuthRevoke
            // 
            this.btnAuthRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuthRevoke.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnAuthRevoke.Name = "btnAuthRevoke";
            this.btnAuthRevoke.Size = new System.Drawing.Size(240, 34);
            this.btnAuthRevoke.TabIndex = 7;
            this.btnAuthRevoke.Text = "押金撤销";
            this.btnAuthRevoke.Click += new System.EventHandler(this.btn_Click);
            // 
            // flBottom
            // 
            this.flBottom.Controls.Add(this.btnBack);
            this.flBottom.Controls.Add(this.btnPrint);
            this.flBottom.Controls.Add(this.btnPrintRefund);
            this.flBottom.Controls.Add(this.btnCheckPay);
            this.flBottom.Controls.Add(this.btnInvoice);
            this.flBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flBottom.Name = "flBottom";
            this.flBottom.Padding = new System.Windows.Forms.Padding(20, 8, 0, 0);
            this.flBottom.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 34);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 34);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "补打小票";
            this.btnPrint.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnPrintRefund
            // 
            this.btnPrintRefund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintRefund.Name = "btnPrintRefund";
            this.btnPrintRefund.Size = new System.Drawing.Size(120, 34);
            this.btnPrintRefund.TabIndex = 10;
            this.btnPrintRefund.Text = "补打退款小票";
            this.btnPrintRefund.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCheckPay
            // 
            this.btnCheckPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckPay.Name = "btnCheckPay";
            this.btnCheckPay.Size = new System.Drawing.Size(120, 34);
            this.btnCheckPay.TabIndex = 11;
            this.btnCheckPay.Text = "查询支付状态";
            this.btnCheckPay.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnInvoice
            // 
            this.btnInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(100, 34);
            this.btnInvoice.TabIndex = 12;
            this.btnInvoice.Text = "开发票";
            this.btnInvoice.Click += new System.EventHandler(this.btn_Click);
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ChildTradeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChildTradeDetail";
            this.Text = "流水详情";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flOperate.ResumeLayout(false);
            this.flOperate.PerformLayout();
            this.flBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel fl;
        private System.Windows.Forms.FlowLayoutPanel flOperate;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Label lbReason;
        private System.Windows.Forms.TextBox tbReason;
        private System.Windows.Forms.Button btnRefund;
        private System.Windows.Forms.Label lbAuthAmount;
        private System.Windows.Forms.TextBox tbAuthAmount;
        private System.Windows.Forms.Label lbUnDiscount;
        private System.Windows.Forms.TextBox tbUnDiscount;
        private System.Windows.Forms.Button btnAuthFinish;
        private System.Windows.Forms.Button btnAuthRevoke;
        private System.Windows.Forms.FlowLayoutPanel flBottom;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintRefund;
        private System.Windows.Forms.Button btnCheckPay;
        private System.Windows.Forms.Button btnInvoice;
        private System.Windows.Forms.Timer timer;
    }
}
