/*
 * Shows a fixed-layout preview of the invoice QR receipt for an InvoiceSettingData. The
 * constructor builds the controls, restyles the text labels with the shared color and font, then
 * fills each label from the settings. The settings are read once, at construction, so a changed
 * InvoiceSettingData needs a new dialog.
 */
namespace CashierNew.application.view.dialog {
    using CCWin.SkinControl;
    using CashierNew.application.app.utils;
    using CashierNew.application.model.data;
    using CashierNew.Properties;
    using CommonLib;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Preview of the invoice QR receipt built from an InvoiceSettingData; the labels show its
    /// texts and the QR image is only a sample.
    /// </summary>
    public class InvoicePreviewDialog : BaseDialog {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTitle;
        private Label lbProduct;
        private Label lbAmount;
        private SkinLine skinLine1;
        private Label lbWorkTime;
        private Label lbDisableTime;
        private Label lbQRcode;
        private Label lbMiddle;
        private Label lbBottom;
        private Label lbPhone;

        /// <summary>
        /// InitializeComponent creates every control, so it must run before any line that touches a
        /// label or the line.
        /// </summary>
        public InvoicePreviewDialog(InvoiceSettingData invoiceData) {
            this.InitializeComponent();
            this.InitUI();
            // This overrides the Black line color set in InitializeComponent.
            this.skinLine1.LineColor = MxColor.Default.line_2px;
            ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) ((UiParams<Label>) new UiParams<Label>().Add(this.lbTitle)).Add(this.lbBottom)).Add(this.lbDisableTime)).Add(this.lbMiddle)).Add(this.lbPhone)).Add(this.lbAmount)).Add(this.lbProduct)).Add(this.lbTitle)).Add(this.lbWorkTime)).updateUI((UiParams<Label>.UiDelegate) (lb => {
                // The delegate runs for each added label; lbQRcode is not added, so it keeps its
                // designer font.
                lb.ForeColor = MxColor.Default.text_1;
                lb.Font = MxFont.Default.font_10px;
            }));
            this.lbTitle.Text = invoiceData.ReceiptTitle;
            // A null or empty product list falls back to ProductName; otherwise only the first
            // product's name is shown.
            if ((invoiceData.ProductList == null) || (invoiceData.ProductList.Count<InvoiceProduct>() <= 0))
                this.lbProduct.Text = $"货物名称：{invoiceData.ProductName}";
            else
                this.lbProduct.Text = $"货物名称：{invoiceData.ProductList[0].ProductName}";
            // WorkTime is shown as given, with no formatting.
            this.lbWorkTime.Text = $"开票时间：{invoiceData.WorkTime}";
            // 0x5265c00 is 86,400,000, one day in milliseconds, so QrcodeTimeOut is added as days
            // to the current timestamp, not to WorkTime.
            this.lbDisableTime.Text = $"发票日期为实际开具当日，此二维码到期时间：{DateTimeUtil.long2DateTime(DateTimeUtil.getTimestamp() + ((long) invoiceData.QrcodeTimeOut * 0x5265c00))}";
            // A null text on a Label displays as empty, so unset receipt texts leave blank rows.
            this.lbMiddle.Text = invoiceData.ReceiptMiddleText;
            this.lbBottom.Text = invoiceData.ReceiptFooterText;
            this.lbPhone.Text = $"商家联系电话：{invoiceData.Telephone}";
            // The code encodes fixed preview text at 80x80, so scanning it never reaches a real
            // invoice.
            this.lbQRcode.Image = ZxingUtil.CreateQrCode("预览内容", 80, 80, 0);
        }

        /// <summary>
        /// The container is released only on an explicit Dispose, before BaseDialog does its own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This lays out one column of ten auto-sized rows. The constructor never sets lbAmount, so
        /// it keeps its sample amount text.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbTitle = new Label();
            this.lbProduct = new Label();
            this.lbAmount = new Label();
            this.skinLine1 = new SkinLine();
            this.lbWorkTime = new Label();
            this.lbDisableTime = new Label();
            this.lbQRcode = new Label();
            this.lbMiddle = new Label();
            this.lbBottom = new Label();
            this.lbPhone = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbProduct, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbAmount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.skinLine1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbWorkTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbDisableTime, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbQRcode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbMiddle, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbBottom, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbPhone, 0, 9);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 0x22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0x1a7, 0x183);
            this.tableLayoutPanel1.TabIndex = 0;
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Location = new System.Drawing.Point(3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(0x1a1, 40);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbProduct.Dock = DockStyle.Fill;
            this.lbProduct.Location = new System.Drawing.Point(3, 40);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbProduct.TabIndex = 1;
            this.lbProduct.Text = "货物名称：水果";
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAmount.Dock = DockStyle.Fill;
            this.lbAmount.Location = new System.Drawing.Point(3, 70);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbAmount.TabIndex = 2;
            this.lbAmount.Text = "发票金额：888.88";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = DockStyle.Fill;
            this.skinLine1.LineColor = System.Drawing.Color.Black;
            this.skinLine1.LineHeight = 2;
            this.skinLine1.Location = new System.Drawing.Point(3, 0x67);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(0x1a1, 2);
            this.skinLine1.TabIndex = 3;
            this.skinLine1.TabStop = false;
            this.skinLine1.Text = "skinLine1";
            this.lbWorkTime.Dock = DockStyle.Fill;
            this.lbWorkTime.Location = new System.Drawing.Point(3, 0x6c);
            this.lbWorkTime.Name = "lbWorkTime";
            this.lbWorkTime.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbWorkTime.TabIndex = 4;
            this.lbWorkTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDisableTime.Dock = DockStyle.Fill;
            this.lbDisableTime.Location = new System.Drawing.Point(3, 0x8a);
            this.lbDisableTime.Name = "lbDisableTime";
            this.lbDisableTime.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbDisableTime.TabIndex = 5;
            this.lbDisableTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQRcode.Dock = DockStyle.Fill;
            this.lbQRcode.Location = new System.Drawing.Point(3, 0xa8);
            this.lbQRcode.Name = "lbQRcode";
            this.lbQRcode.Size = new System.Drawing.Size(0x1a1, 80);
            this.lbQRcode.TabIndex = 6;
            this.lbQRcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMiddle.Dock = DockStyle.Fill;
            this.lbMiddle.Location = new System.Drawing.Point(3, 0xf8);
            this.lbMiddle.Name = "lbMiddle";
            this.lbMiddle.Padding = new Padding(0, 5, 0, 0);
            this.lbMiddle.Size = new System.Drawing.Size(0x1a1, 80);
            this.lbMiddle.TabIndex = 7;
            this.lbBottom.Dock = DockStyle.Fill;
            this.lbBottom.Location = new System.Drawing.Point(3, 0x148);
            this.lbBottom.Name = "lbBottom";
            this.lbBottom.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbBottom.TabIndex = 8;
            this.lbBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPhone.Dock = DockStyle.Fill;
            this.lbPhone.Location = new System.Drawing.Point(3, 0x166);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(0x1a1, 30);
            this.lbPhone.TabIndex = 9;
            this.lbPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1af, 0x1a9);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "InvoicePreviewDialog";
            this.Text = "发票二维码预览";
            this.tableLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
