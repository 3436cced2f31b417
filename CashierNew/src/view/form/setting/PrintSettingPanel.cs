/*
 * Edits the printing settings stored as SettingPrint under PRINT_SETTING. The printer-type combo
 * drives fillNames, which refills the name list for that kind and enables or disables the name and
 * rate fields. getPrinter turns the fields into a PrinterDevice and refuses incomplete input; both
 * the test button and saveData go through it. saveData writes the printer, forwarding printer,
 * counts, switches and paper widths into the freshly read setting. It then refreshes
 * CashierPool.printSetting and re-initialises the forwarding printer.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CommonLib;
using Device.print;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 打印设置（SettingPrint，print_setting）：小票打印机（类型、端口或地址、波特率、测试打印）、
    /// 打印转发（串口打印机的端口收收银机的打印数据，转给转发打印机）、各类小票份数与开关，以及四个小票模板。保存时先重读已存的设置再写入本页的字段，模板对话框
    /// 已保存的模板不会被覆盖。
    /// </summary>
    public class PrintSettingPanel : FieldSettingPanel
    {
        private ComboBox cbType;
        private ComboBox cbName;
        private ComboBox cbRate;
        private CheckBox cbTranspond;
        private ComboBox cbTranspondType;
        private ComboBox cbTranspondName;
        private ComboBox cbTranspondRate;
        private NumericUpDown nudCheckout;
        private NumericUpDown nudRecharge;
        private NumericUpDown nudPoint;
        private NumericUpDown nudShop;
        private NumericUpDown nudRefund;
        private NumericUpDown nudVerify;
        private NumericUpDown nudGas;
        private NumericUpDown nudInterval;
        private CheckBox cbPointTicket;
        private CheckBox cbHandoverPrint;
        private CheckBox cbFirstDelayPrint;
        private CheckBox cbOpenCashBox;
        private CheckBox cbCheckout58;
        private CheckBox cbOrder58;
        private CheckBox cbGas58;

        public PrintSettingPanel()
        {
            addTitle("小票打印机");
            // The item index is cast to PrinterType, so PRINTER_TYPE must list the types in the
            // enum's order.
            cbType = addCombo("打印机类型：", ApplicationConfig.PRINTER_TYPE);
            cbName = addCombo("打印机：");
            // Editable, so a network printer's address (IP or IP:port) can be typed.
            cbName.DropDownStyle = ComboBoxStyle.DropDown;
            cbRate = addCombo("波特率：", ApplicationConfig.PRINTER_RATE);
            addButton("测试打印", btnTest_Click);
            // Any change of type, whether by the user or by setIndex in initData, refills the name
            // list.
            cbType.SelectedIndexChanged += delegate
            {
                fillNames();
            };
            addTitle("打印转发");
            cbTranspond = addCheck("开启打印转发");
            // Two entries from PRINTER_TYPE are offered; on save the second maps to
            // PrinterType.LPT and the first to com.
            cbTranspondType = addCombo("转发打印机类型：", ApplicationConfig.PRINTER_TYPE[3], ApplicationConfig.PRINTER_TYPE[4]);
            cbTranspondName = addCombo("转发打印机：", PrinterUtil.GetComPrinterList().ToArray());
            cbTranspondName.DropDownStyle = ComboBoxStyle.DropDown;
            cbTranspondRate = addCombo("转发波特率：", ApplicationConfig.PRINTER_RATE);
            addTitle("打印份数");
            nudCheckout = addNumber("收款小票：", 0, 5);
            nudRecharge = addNumber("充值小票：", 0, 5);
            nudPoint = addNumber("积分小票：", 0, 5);
            nudShop = addNumber("商城订单小票：", 0, 5);
            nudRefund = addNumber("退款小票：", 0, 5);
            nudVerify = addNumber("核销小票：", 0, 5);
            nudGas = addNumber("加油小票：", 0, 5);
            nudInterval = addNumber("连续打印间隔(秒)：", 0, 60);
            cbPointTicket = addCheck("开启满赠小票");
            cbHandoverPrint = addCheck("交班时打印交班小票");
            cbFirstDelayPrint = addCheck("首次打印延时");
            cbOpenCashBox = addCheck("现金收款打开钱箱");
            addTitle("小票模板");
            cbCheckout58 = addCheck("收款小票使用58mm纸");
            cbOrder58 = addCheck("订单小票使用58mm纸");
            cbGas58 = addCheck("加油小票使用58mm纸");
            addFlow(null,
                newButton("收款小票模板", delegate { new TemplateCheckoutDialog(cbCheckout58.Checked).Show(); }),
                newButton("订单小票模板", delegate { new TemplateOrderDialog().Show(); }),
                newButton("加油小票模板", delegate { new TemplateGasCheckoutDialog(cbGas58.Checked).Show(); }),
                newButton("总单模板", delegate { new TemplateAllOrderDialog().Show(); }));
        }

        /// <summary>
        /// Offers the ports or printers of the chosen kind; a network printer keeps what was typed.
        /// </summary>
        private void fillNames()
        {
            // The text is kept before Items.Clear and written back afterwards, so the entry
            // survives a type change. Types other than DRIVE, com and LPT get an empty list,
            // leaving only what was typed.
            string text = cbName.Text;
            cbName.Items.Clear();
            List<string> names = null;
            switch ((PrinterType)cbType.SelectedIndex)
            {
                case PrinterType.DRIVE:
                    names = PrinterUtil.GetDrivePrinterList();
                    break;
                case PrinterType.com:
                    names = PrinterUtil.GetComPrinterList();
                    break;
                case PrinterType.LPT:
                    names = PrinterUtil.GetLptPrinterList();
                    break;
            }
            if (names != null)
            {
                cbName.Items.AddRange(names.ToArray());
            }
            cbName.Text = text;
            // Rate is enabled only for com, and the name is disabled only for none. For example,
            // choosing LPT lists LPT ports, disables the rate and keeps the name enabled.
            cbRate.Enabled = cbType.SelectedIndex == (int)PrinterType.com;
            cbName.Enabled = cbType.SelectedIndex != (int)PrinterType.none;
        }

        public override void initData()
        {
            base.initData();
            SettingPrint s = CashierConfig.getPrintSetting();
            PrinterDevice printer = s.Printer ?? new PrinterDevice();
            // The name is set both before and after fillNames, so it ends up showing the stored
            // printer whichever call refilled the list.
            cbName.Text = printer.Name;
            setIndex(cbType, (int)printer.Type);
            fillNames();
            cbName.Text = printer.Name;
            cbRate.SelectedItem = (printer.Param == null ? 9600 : printer.Param.Rate).ToString();
            PrinterDevice transpond = printer.TranspondPrinter ?? new PrinterDevice();
            cbTranspond.Checked = printer.UseTranspond;
            // Any stored forwarding type other than LPT shows as the first entry.
            cbTranspondType.SelectedIndex = transpond.Type == PrinterType.LPT ? 1 : 0;
            cbTranspondName.Text = transpond.Name;
            cbTranspondRate.SelectedItem = (transpond.Param == null ? 9600 : transpond.Param.Rate).ToString();
            setNumber(nudCheckout, s.CheckoutPrintCount);
            setNumber(nudRecharge, s.RechargePrintCount);
            setNumber(nudPoint, s.PointPrintCount);
            setNumber(nudShop, s.ShopPrintCount);
            setNumber(nudRefund, s.RefundPrintCount);
            setNumber(nudVerify, s.VerifyPrintCount);
            setNumber(nudGas, s.GasPrintCount);
            setNumber(nudInterval, s.PrintInterval);
            cbPointTicket.Checked = s.IsPointTicket;
            cbHandoverPrint.Checked = s.IsHandoverPrint;
            cbFirstDelayPrint.Checked = s.IsFirstDelayPrint;
            cbOpenCashBox.Checked = s.IsOpenCashBox;
            TemplateSetting t = s.TemplateSetting ?? new TemplateSetting();
            cbCheckout58.Checked = t.IsCheckoutUse58;
            cbOrder58.Checked = t.IsOrderUse58;
            cbGas58.Checked = t.IsCheckoutGasUse58;
        }

        /// <summary>
        /// The printer as entered, or null (after a toast) when the entry is incomplete.
        /// </summary>
        private PrinterDevice getPrinter()
        {
            PrinterDevice device = new PrinterDevice();
            // Math.Max turns an unselected type (-1) into PrinterType value 0.
            device.Type = (PrinterType)Math.Max(0, cbType.SelectedIndex);
            // With type none the name is forced empty and both checks below are skipped.
            device.Name = device.Type == PrinterType.none ? "" : cbName.Text.Trim();
            if (device.Type != PrinterType.none && string.IsNullOrEmpty(device.Name))
            {
                DialogManage.getInstance().showToast(device.Type == PrinterType.NET ? "请输入打印机IP地址" : "请选择打印机");
                return null;
            }
            // For a network printer only the part before any ':' is checked as an IP, so host:port
            // is accepted and the port part is not checked.
            if (device.Type == PrinterType.NET && !RegularUtil.IsIp(device.Name.Split(':')[0]))
            {
                DialogManage.getInstance().showToast("请输入正确的ip地址");
                return null;
            }
            PortPrinterParams param = new PortPrinterParams();
            // An unselected rate defaults to 9600, and the rate is recorded for every type, even
            // when its field is disabled.
            param.Rate = cbRate.SelectedItem == null ? 9600 : Convert.ToInt32(cbRate.SelectedItem);
            device.Param = param;
            return device;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            PrinterDevice device = getPrinter();
            if (device == null)
            {
                return;
            }
            // getPrinter accepts type none, so the test has to refuse it separately.
            if (device.Type == PrinterType.none)
            {
                DialogManage.getInstance().showToast("请选择打印机");
                return;
            }
            PrintHelper.getInstance().printTest(device);
        }

        public override void saveData()
        {
            base.saveData();
            PrinterDevice device = getPrinter();
            if (device == null)
            {
                return;
            }
            // Read only after getPrinter succeeds, so invalid input saves nothing. The stored
            // setting is the base, which keeps fields this page does not show.
            SettingPrint s = CashierConfig.getPrintSetting();
            device.UseTranspond = cbTranspond.Checked;
            // A new forwarding printer is built on every save, so only its type, name and rate
            // come through, taken from this page.
            device.TranspondPrinter = new PrinterDevice();
            device.TranspondPrinter.Type = cbTranspondType.SelectedIndex == 1 ? PrinterType.LPT : PrinterType.com;
            device.TranspondPrinter.Name = cbTranspondName.Text.Trim();
            // A forwarding rate with no selection saves as 9600.
            device.TranspondPrinter.Param.Rate = Convert.ToInt32(cbTranspondRate.SelectedItem ?? "9600");
            s.Printer = device;
            s.CheckoutPrintCount = (int)nudCheckout.Value;
            s.RechargePrintCount = (int)nudRecharge.Value;
            s.PointPrintCount = (int)nudPoint.Value;
            s.ShopPrintCount = (int)nudShop.Value;
            s.RefundPrintCount = (int)nudRefund.Value;
            s.VerifyPrintCount = (int)nudVerify.Value;
            s.GasPrintCount = (int)nudGas.Value;
            s.PrintInterval = (int)nudInterval.Value;
            s.IsPointTicket = cbPointTicket.Checked;
            s.IsHandoverPrint = cbHandoverPrint.Checked;
            s.IsFirstDelayPrint = cbFirstDelayPrint.Checked;
            s.IsOpenCashBox = cbOpenCashBox.Checked;
            // An existing TemplateSetting is kept, so only its three 58 mm flags change and the
            // rest stays as stored.
            if (s.TemplateSetting == null)
            {
                s.TemplateSetting = new TemplateSetting();
            }
            s.TemplateSetting.IsCheckoutUse58 = cbCheckout58.Checked;
            s.TemplateSetting.IsOrderUse58 = cbOrder58.Checked;
            s.TemplateSetting.IsCheckoutGasUse58 = cbGas58.Checked;
            CashierConfig.SaveSetting(CashierConfig.PRINT_SETTING, s);
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            // Runs after the setting is saved and the pool refreshed, so the new values are
            // already in place when it starts.
            PrintHelper.getInstance().initTraspondPrinter();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
