/*
 * Prints an order to any mix of the cash-desk printer and the kitchen printers taken from
 * CashierPool.printCateSetting, and can also run the split-by-kitchen print. The list always
 * starts with a plain-string entry for the cash-desk printer, checked by default, followed by one
 * PrinterItem per configured device. Confirm closes the dialog first and then sends one printOrder
 * call for each checked entry.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.print;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 开启后厨打印时的订单打印：选择打印到收银台打印机和/或后厨打印机，也可按后厨分单规则打印。
    /// </summary>
    public partial class PrintOrderDialog : BaseDialog
    {
        private OrderData data;

        public PrintOrderDialog(OrderData data)
        {
            this.data = data;
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            clPrinter.Font = MxFont.Default.font_10px;
            cbCate.Font = MxFont.Default.font_10px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            // 第一项为收银台打印机（printOrder 的打印机参数为 null），其后为后厨设置中的打印机。
            clPrinter.Items.Add("收银台打印机", true);
            // With no setting or no device list, only the cash-desk entry is offered.
            PrintCateSetting setting = CashierPool.printCateSetting;
            if (setting != null && setting.DeviceList != null)
            {
                foreach (PrinterCateData printer in setting.DeviceList)
                {
                    clPrinter.Items.Add(new PrinterItem(printer), false);
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The checked items are copied into a list before Close, so the print loop does not
            // read the list control after the form has closed.
            List<object> checkedList = new List<object>();
            foreach (object item in clPrinter.CheckedItems)
            {
                checkedList.Add(item);
            }
            // Printing is refused only when no printer is checked and the split option is off; the
            // split option on its own is enough.
            if (checkedList.Count == 0 && !cbCate.Checked)
            {
                DialogManage.getInstance().showToast("请选择打印机", 2);
                return;
            }
            Close();
            foreach (object item in checkedList)
            {
                // The cash-desk entry is a string, so the cast gives null and printOrder gets a
                // null printer; kitchen entries pass their PrinterCateData.
                PrinterItem printer = item as PrinterItem;
                PrintHelper.getInstance().printOrder(data, printer == null ? null : printer.Printer);
            }
            if (cbCate.Checked)
            {
                PrintHelper.getInstance().PrintCateOrder(data);
            }
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnConfirm.PerformClick();
            }
        }

        /// <summary>
        /// 列表中显示打印机名称。
        /// </summary>
        private class PrinterItem
        {
            public PrinterCateData Printer;

            public PrinterItem(PrinterCateData printer)
            {
                Printer = printer;
            }

            public override string ToString()
            {
                // The list shows PrinterTag when the printer has no name.
                return string.IsNullOrEmpty(Printer.PrinterName) ? Printer.PrinterTag : Printer.PrinterName;
            }
        }
    }
}
