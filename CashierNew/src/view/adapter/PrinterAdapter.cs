/*
 * Builds one row of the kitchen printer table in code: a four-column TableLayoutPanel with name,
 * type and template-count labels plus three links. Binding stores the PrinterCateData and its
 * index, and the links act on that stored data. They open the template window kept in
 * CashierPool.templateSettingDialog, send a test print, or confirm before calling
 * HttpAction.updateCatePrinter. Row colour alternates by the bound index.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 厨打打印机列表的一行：名称、类型、模板数量，以及模板、测试、删除三个操作。列宽与
    /// PrintCateSettingPanel 的表头一致。
    /// </summary>
    public class PrinterAdapter : TableLayoutPanel, AdapterInterface<PrinterCateData>
    {
        private Label lbName;
        private Label lbType;
        private Label lbCount;
        private FlowLayoutPanel flOperate;
        private LinkLabel lkTemplate;
        private LinkLabel lkTest;
        private LinkLabel lkDelete;
        private PrinterCateData data;
        private int index;

        public PrinterAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 40;
            this.ColumnCount = 4;
            // The four percentages sum to 100. Changing one here without changing the header makes
            // the cells drift away from their headings.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.97226F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.60056F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.01664F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.41054F));
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.lbName = newLabel(ContentAlignment.MiddleLeft);
            this.lbName.Padding = new Padding(10, 0, 0, 0);
            this.lbType = newLabel(ContentAlignment.MiddleCenter);
            this.lbCount = newLabel(ContentAlignment.MiddleCenter);
            this.lkTemplate = newLink("模板");
            this.lkTest = newLink("测试");
            this.lkDelete = newLink("删除");
            this.flOperate = new FlowLayoutPanel();
            this.flOperate.Dock = DockStyle.Fill;
            this.flOperate.Margin = new Padding(0);
            // The padding pushes the links down from the top of the 40-pixel row and in from the
            // left, because a FlowLayoutPanel places its children from the top-left corner.
            this.flOperate.Padding = new Padding(20, 10, 0, 0);
            this.flOperate.Controls.Add(this.lkTemplate);
            this.flOperate.Controls.Add(this.lkTest);
            this.flOperate.Controls.Add(this.lkDelete);
            // Layout is suspended while the four cells are added and resumed without forcing a
            // pass, so the row does not lay out once per added control.
            this.SuspendLayout();
            this.Controls.Add(this.lbName, 0, 0);
            this.Controls.Add(this.lbType, 1, 0);
            this.Controls.Add(this.lbCount, 2, 0);
            this.Controls.Add(this.flOperate, 3, 0);
            this.ResumeLayout(false);
            this.lkTemplate.Click += lkTemplate_Click;
            this.lkTest.Click += lkTest_Click;
            this.lkDelete.Click += lkDelete_Click;
        }

        private static Label newLabel(ContentAlignment align)
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = MxFont.Default.font_10px;
            label.ForeColor = MxColor.Default.text_1;
            label.TextAlign = align;
            return label;
        }

        private static LinkLabel newLink(string text)
        {
            LinkLabel link = new LinkLabel();
            link.Text = text;
            link.AutoSize = true;
            link.Font = MxFont.Default.font_10px;
            link.LinkColor = MxColor.Default.them_main;
            link.Margin = new Padding(0, 0, 8, 0);
            return link;
        }

        /// <summary>
        /// The index is stored before setDefaultBackColor runs, so even a row bound to null gets
        /// its stripe. A Type outside PRINTER_TYPE shows "未知" instead of throwing, and a null
        /// TemplateList counts as 0 templates.
        /// </summary>
        public Control onBindViewHolder(MxListView<PrinterCateData> list, object value, int index, int itemType)
        {
            this.data = (PrinterCateData)value;
            this.index = index;
            this.setDefaultBackColor();
            if (data == null)
            {
                return this;
            }
            this.lbName.Text = data.PrinterName;
            string type = data.Type >= 0 && data.Type < ApplicationConfig.PRINTER_TYPE.Length ? ApplicationConfig.PRINTER_TYPE[data.Type] : "未知";
            this.lbType.Text = data.InstructType == 1 ? type + "（标签）" : type;
            this.lbCount.Text = (data.TemplateList == null ? 0 : data.TemplateList.Count).ToString();
            return this;
        }

        private void lkTemplate_Click(object sender, EventArgs e)
        {
            if (data == null)
            {
                return;
            }
            // Only one template window is open at a time; getCatePrintSetting refreshes it.
            if (CashierPool.templateSettingDialog != null && !CashierPool.templateSettingDialog.IsDisposed && CashierPool.templateSettingDialog.Visible)
            {
                CashierPool.templateSettingDialog.Focus();
                return;
            }
            // The new window is kept in the shared CashierPool field, which the check above relies
            // on to find the open one later.
            CashierPool.templateSettingDialog = new TemplateSettingDialog(data.Id);
            CashierPool.templateSettingDialog.Show();
        }

        private void lkTest_Click(object sender, EventArgs e)
        {
            if (data == null)
            {
                return;
            }
            // getPrinterDevice can return null, and then no test page is sent and the click does
            // nothing.
            Device.print.PrinterDevice device = PrintHelper.getPrinterDevice(data);
            if (device != null)
            {
                PrintHelper.getInstance().printTest(device);
            }
        }

        private void lkDelete_Click(object sender, EventArgs e)
        {
            if (data == null)
            {
                return;
            }
            // The printer is copied to a local so the confirm callback acts on the row's printer
            // as of the click, even if the row is bound to another printer before the answer
            // comes.
            PrinterCateData printer = data;
            DialogManage.getInstance().showConfirmDialog(string.Format("确定删除打印机“{0}”吗？", printer.PrinterName), delegate (bool isOk)
            {
                if (isOk)
                {
                    HttpAction.updateCatePrinter(printer, 2);
                }
            });
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            // Even indexes are white and odd ones line_under, so rows 0, 1, 2 alternate white,
            // line_under, white. The colour depends on the index from the last bind.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }

        public void setSelect(bool isSelect)
        {
        }
    }
}
