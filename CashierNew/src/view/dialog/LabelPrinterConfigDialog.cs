using CashierNew.application.app.manage;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using Device.print;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 标签机设置：列出厨打中标为标签打印机的设备，可逐台测试打印。标签纸参数随打印设置保存
    /// （SettingPrint.LabelPrinterParams）；标签机按小票指令输出。
    /// </summary>
    public partial class LabelPrinterConfigDialog : BaseDialog
    {
        public LabelPrinterConfigDialog()
        {
            InitializeComponent();
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            btnTest.initStyle(ButtonType.raduis32_line_them);
            btnSave.initStyle(ButtonType.raduis32_fill);
            if (CashierPool.printCateSetting != null && CashierPool.printCateSetting.DeviceList != null)
            {
                foreach (PrinterCateData printer in CashierPool.printCateSetting.DeviceList)
                {
                    if (printer.InstructType == 1)
                    {
                        lbPrinters.Items.Add(new PrinterItem(printer));
                    }
                }
            }
            if (lbPrinters.Items.Count > 0)
            {
                lbPrinters.SelectedIndex = 0;
            }
            InitUI();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            PrinterItem item = lbPrinters.SelectedItem as PrinterItem;
            if (item == null)
            {
                DialogManage.getInstance().showToast("请先添加并勾选标签打印机");
                return;
            }
            PrinterDevice device = PrintHelper.getPrinterDevice(item.Printer);
            if (device != null)
            {
                PrintHelper.getInstance().printTest(device);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SettingPrint setting = CashierConfig.getPrintSetting();
            if (setting.LabelPrinterParams == null)
            {
                setting.LabelPrinterParams = new LabelPrinterParams();
            }
            CashierConfig.SaveSetting("print_setting", setting);
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            DialogManage.getInstance().showToast("保存成功", 2);
            Close();
        }

        private class PrinterItem
        {
            public PrinterCateData Printer;

            public PrinterItem(PrinterCateData printer)
            {
                Printer = printer;
            }

            public override string ToString()
            {
                return Printer.PrinterName + "（" + Printer.PrinterTag + "）";
            }
        }
    }
}
