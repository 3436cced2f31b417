namespace CashierNew.application.view.dialog
{
    partial class OrderDetailDialog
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
            this.rootPane = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new CashierNew.application.view.widget.ScrollPanel();
            this.editText1 = new CashierNew.application.view.widget.EditText();
            this.tpScroll = new System.Windows.Forms.TableLayoutPanel();
            this.flTradeRefund = new System.Windows.Forms.FlowLayoutPanel();
            this.flAfterSale = new System.Windows.Forms.FlowLayoutPanel();
            this.flDeliver = new System.Windows.Forms.FlowLayoutPanel();
            this.lbDeliverMsg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTradeId = new System.Windows.Forms.Label();
            this.lbOrderCount = new System.Windows.Forms.Label();
            this.lbOrderId = new System.Windows.Forms.Label();
            this.flPrice = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.flOrder = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.flMember = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.flProduct = new System.Windows.Forms.FlowLayoutPanel();
            this.lbOrderExtendForm = new System.Windows.Forms.Label();
            this.flOrderForm = new System.Windows.Forms.FlowLayoutPanel();
            this.afterSalePane = new System.Windows.Forms.TableLayoutPanel();
            this.lbAfterSale = new System.Windows.Forms.Label();
            this.lbRefundAmount = new System.Windows.Forms.Label();
            this.lbTradeRefund = new System.Windows.Forms.Label();
            this.btnPane = new System.Windows.Forms.FlowLayoutPanel();
            this.rootPane.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpScroll.SuspendLayout();
            this.panel2.SuspendLayout();
            this.afterSalePane.SuspendLayout();
            this.SuspendLayout();
            // 
            // rootPane
            // 
            this.rootPane.AutoSize = true;
            this.rootPane.BackColor = System.Drawing.Color.White;
            this.rootPane.ColumnCount = 2;
            this.rootPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rootPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPane.Controls.Add(this.panel1, 0, 0);
            this.rootPane.Controls.Add(this.btnPane, 0, 1);
            this.rootPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPane.Location = new System.Drawing.Point(4, 34);
            this.rootPane.Margin = new System.Windows.Forms.Padding(0);
            this.rootPane.Name = "rootPane";
            this.rootPane.RowCount = 2;
            this.rootPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.rootPane.Size = new System.Drawing.Size(692, 477);
            this.rootPane.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.editText1);
            this.panel1.Controls.Add(this.tpScroll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 429);
            this.panel1.TabIndex = 0;
            // 
            // editText1
            // 
            this.editText1.Data = null;
            this.editText1.GotFocus = null;
            this.editText1.HintText = null;
            this.editText1.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.editText1.IsDrawBorder = true;
            this.editText1.IsFocusSelect = false;
            this.editText1.IsReport = false;
            this.editText1.Location = new System.Drawing.Point(59, 266);
            this.editText1.Margin = new System.Windows.Forms.Padding(0);
            this.editText1.MaxLength = 32767;
            this.editText1.Name = "editText1";
            this.editText1.Size = new System.Drawing.Size(0, 0);
            this.editText1.TabIndex = 4;
            this.editText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editText1.TextChangeListener = null;
            // 
            // tpScroll
            // 
            this.tpScroll.AutoSize = true;
            this.tpScroll.ColumnCount = 1;
            this.tpScroll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpScroll.Controls.Add(this.flTradeRefund, 0, 11);
            this.tpScroll.Controls.Add(this.flAfterSale, 0, 9);
            this.tpScroll.Controls.Add(this.flDeliver, 0, 15);
            this.tpScroll.Controls.Add(this.lbDeliverMsg, 0, 14);
            this.tpScroll.Controls.Add(this.panel2, 0, 0);
            this.tpScroll.Controls.Add(this.flPrice, 0, 1);
            this.tpScroll.Controls.Add(this.label6, 0, 2);
            this.tpScroll.Controls.Add(this.flOrder, 0, 3);
            this.tpScroll.Controls.Add(this.label7, 0, 4);
            this.tpScroll.Controls.Add(this.flMember, 0, 5);
            this.tpScroll.Controls.Add(this.label8, 0, 6);
            this.tpScroll.Controls.Add(this.flProduct, 0, 7);
            this.tpScroll.Controls.Add(this.lbOrderExtendForm, 0, 12);
            this.tpScroll.Controls.Add(this.flOrderForm, 0, 13);
            this.tpScroll.Controls.Add(this.afterSalePane, 0, 8);
            this.tpScroll.Controls.Add(this.lbTradeRefund, 0, 10);
            this.tpScroll.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpScroll.Location = new System.Drawing.Point(0, 0);
            this.tpScroll.Name = "tpScroll";
            this.tpScroll.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tpScroll.RowCount = 16;
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpScroll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpScroll.Size = new System.Drawing.Size(692, 366);
            this.tpScroll.TabIndex = 3;
            // 
            // flTradeRefund
            // 
            this.flTradeRefund.AutoSize = true;
            this.flTradeRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flTradeRefund.Location = new System.Drawing.Point(10, 267);
            this.flTradeRefund.Margin = new System.Windows.Forms.Padding(0);
            this.flTradeRefund.Name = "flTradeRefund";
            this.flTradeRefund.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flTradeRefund.Size = new System.Drawing.Size(672, 15);
            this.flTradeRefund.TabIndex = 18;
            // 
            // flAfterSale
            // 
            this.flAfterSale.AutoSize = true;
            this.flAfterSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flAfterSale.Location = new System.Drawing.Point(10, 220);
            this.flAfterSale.Margin = new System.Windows.Forms.Padding(0);
            this.flAfterSale.Name = "flAfterSale";
            this.flAfterSale.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flAfterSale.Size = new System.Drawing.Size(672, 15);
            this.flAfterSale.TabIndex = 14;
            // 
            // flDeliver
            // 
            this.flDeliver.AutoSize = true;
            this.flDeliver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flDeliver.Location = new System.Drawing.Point(10, 356);
            this.flDeliver.Margin = new System.Windows.Forms.Padding(0);
            this.flDeliver.Name = "flDeliver";
            this.flDeliver.Padding = new System.Windows.Forms.Padding(5);
            this.flDeliver.Size = new System.Drawing.Size(672, 10);
            this.flDeliver.TabIndex = 11;
            // 
            // lbDeliverMsg
            // 
            this.lbDeliverMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeliverMsg.Location = new System.Drawing.Point(13, 324);
            this.lbDeliverMsg.Name = "lbDeliverMsg";
            this.lbDeliverMsg.Size = new System.Drawing.Size(666, 32);
            this.lbDeliverMsg.TabIndex = 12;
            this.lbDeliverMsg.Text = "物流信息";
            this.lbDeliverMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.lbTradeId);
            this.panel2.Controls.Add(this.lbOrderCount);
            this.panel2.Controls.Add(this.lbOrderId);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(10, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel2.Size = new System.Drawing.Size(672, 32);
            this.panel2.TabIndex = 0;
            // 
            // lbTradeId
            // 
            this.lbTradeId.AutoSize = true;
            this.lbTradeId.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbTradeId.Location = new System.Drawing.Point(672, 10);
            this.lbTradeId.Name = "lbTradeId";
            this.lbTradeId.Size = new System.Drawing.Size(0, 12);
            this.lbTradeId.TabIndex = 2;
            // 
            // lbOrderCount
            // 
            this.lbOrderCount.AutoSize = true;
            this.lbOrderCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbOrderCount.Location = new System.Drawing.Point(0, 10);
            this.lbOrderCount.Name = "lbOrderCount";
            this.lbOrderCount.Size = new System.Drawing.Size(0, 12);
            this.lbOrderCount.TabIndex = 1;
            // 
            // lbOrderId
            // 
            this.lbOrderId.AutoSize = true;
            this.lbOrderId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbOrderId.Location = new System.Drawing.Point(0, 10);
            this.lbOrderId.Margin = new System.Windows.Forms.Padding(0);
            this.lbOrderId.Name = "lbOrderId";
            this.lbOrderId.Size = new System.Drawing.Size(0, 12);
            this.lbOrderId.TabIndex = 0;
            // 
            // flPrice
            // 
            this.flPrice.AutoSize = true;
            this.flPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPrice.Location = new System.Drawing.Point(10, 32);
            this.flPrice.Margin = new System.Windows.Forms.Padding(0);
            this.flPrice.Name = "flPrice";
            this.flPrice.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flPrice.Size = new System.Drawing.Size(672, 15);
            this.flPrice.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(13, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(666, 32);
            this.label6.TabIndex = 2;
            this.label6.Text = "订单状态";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flOrder
            // 
            this.flOrder.AutoSize = true;
            this.flOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flOrder.Location = new System.Drawing.Point(10, 79);
            this.flOrder.Margin = new System.Windows.Forms.Padding(0);
            this.flOrder.Name = "flOrder";
            this.flOrder.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flOrder.Size = new System.Drawing.Size(672, 15);
            this.flOrder.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(13, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(666, 32);
            this.label7.TabIndex = 4;
            this.label7.Text = "联系信息";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flMember
            // 
            this.flMember.AutoSize = true;
            this.flMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flMember.Location = new System.Drawing.Point(10, 126);
            this.flMember.Margin = new System.Windows.Forms.Padding(0);
            this.flMember.Name = "flMember";
            this.flMember.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flMember.Size = new System.Drawing.Size(672, 15);
            this.flMember.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(13, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(666, 32);
            this.label8.TabIndex = 6;
            this.label8.Text = "商品信息";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flProduct
            // 
            this.flProduct.AutoSize = true;
            this.flProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flProduct.Location = new System.Drawing.Point(10, 173);
            this.flProduct.Margin = new System.Windows.Forms.Padding(0);
            this.flProduct.Name = "flProduct";
            this.flProduct.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flProduct.Size = new System.Drawing.Size(672, 15);
            this.flProduct.TabIndex = 7;
            // 
            // lbOrderExtendForm
            // 
            this.lbOrderExtendForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOrderExtendForm.Location = new System.Drawing.Point(13, 282);
            this.lbOrderExtendForm.Name = "lbOrderExtendForm";
            this.lbOrderExtendForm.Size = new System.Drawing.Size(666, 32);
            this.lbOrderExtendForm.TabIndex = 8;
            this.lbOrderExtendForm.Text = "扩展表单";
            this.lbOrderExtendForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flOrderForm
            // 
            this.flOrderForm.AutoSize = true;
            this.flOrderForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flOrderForm.Location = new System.Drawing.Point(10, 314);
            this.flOrderForm.Margin = new System.Windows.Forms.Padding(0);
            this.flOrderForm.Name = "flOrderForm";
            this.flOrderForm.Padding = new System.Windows.Forms.Padding(5);
            this.flOrderForm.Size = new System.Drawing.Size(672, 10);
            this.flOrderForm.TabIndex = 9;
            // 
            // afterSalePane
            // 
            this.afterSalePane.ColumnCount = 2;
            this.afterSalePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.afterSalePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.afterSalePane.Controls.Add(this.lbAfterSale, 0, 0);
            this.afterSalePane.Controls.Add(this.lbRefundAmount, 1, 0);
            this.afterSalePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.afterSalePane.Location = new System.Drawing.Point(10, 188);
            this.afterSalePane.Margin = new System.Windows.Forms.Padding(0);
            this.afterSalePane.Name = "afterSalePane";
            this.afterSalePane.RowCount = 1;
            this.afterSalePane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.afterSalePane.Size = new System.Drawing.Size(672, 32);
            this.afterSalePane.TabIndex = 15;
            // 
            // lbAfterSale
            // 
            this.lbAfterSale.AutoSize = true;
            this.lbAfterSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAfterSale.Location = new System.Drawing.Point(3, 0);
            this.lbAfterSale.Name = "lbAfterSale";
            this.lbAfterSale.Size = new System.Drawing.Size(53, 32);
            this.lbAfterSale.TabIndex = 0;
            this.lbAfterSale.Text = "售后商品";
            this.lbAfterSale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRefundAmount
            // 
            this.lbRefundAmount.AutoSize = true;
            this.lbRefundAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRefundAmount.Location = new System.Drawing.Point(62, 0);
            this.lbRefundAmount.Name = "lbRefundAmount";
            this.lbRefundAmount.Size = new System.Drawing.Size(607, 32);
            this.lbRefundAmount.TabIndex = 1;
            this.lbRefundAmount.Text = "退款总金额：0.01";
            this.lbRefundAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTradeRefund
            // 
            this.lbTradeRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTradeRefund.Location = new System.Drawing.Point(13, 235);
            this.lbTradeRefund.Name = "lbTradeRefund";
            this.lbTradeRefund.Size = new System.Drawing.Size(666, 32);
            this.lbTradeRefund.TabIndex = 17;
            this.lbTradeRefund.Text = "退款流水展示";
            this.lbTradeRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPane
            // 
            this.btnPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPane.Location = new System.Drawing.Point(0, 435);
            this.btnPane.Margin = new System.Windows.Forms.Padding(0);
            this.btnPane.Name = "btnPane";
            this.btnPane.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnPane.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnPane.Size = new System.Drawing.Size(698, 42);
            this.btnPane.TabIndex = 1;
            // 
            // OrderDetailDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 515);
            this.Controls.Add(this.rootPane);
            this.Name = "OrderDetailDialog";
            this.Text = "订单详情";
            this.rootPane.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpScroll.ResumeLayout(false);
            this.tpScroll.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.afterSalePane.ResumeLayout(false);
            this.afterSalePane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel rootPane;
        private CashierNew.application.view.widget.ScrollPanel panel1;
        private System.Windows.Forms.TableLayoutPanel tpScroll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbTradeId;
        private System.Windows.Forms.Label lbOrderCount;
        private System.Windows.Forms.Label lbOrderId;
        private System.Windows.Forms.FlowLayoutPanel flPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flOrder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FlowLayoutPanel flMember;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel flProduct;
        private System.Windows.Forms.Label lbOrderExtendForm;
        private System.Windows.Forms.FlowLayoutPanel flOrderForm;
        private CashierNew.application.view.widget.EditText editText1;
        private System.Windows.Forms.FlowLayoutPanel flDeliver;
        private System.Windows.Forms.Label lbDeliverMsg;
        private System.Windows.Forms.FlowLayoutPanel flAfterSale;
        private System.Windows.Forms.TableLayoutPanel afterSalePane;
        private System.Windows.Forms.Label lbAfterSale;
        private System.Windows.Forms.Label lbRefundAmount;
        private System.Windows.Forms.FlowLayoutPanel btnPane;
        private System.Windows.Forms.Label lbTradeRefund;
        private System.Windows.Forms.FlowLayoutPanel flTradeRefund;
    }
}
