/*
 * Edits the amount-recognition settings, stored as SettingIdentify under IDENTIFY_SETTING. The
 * constructor builds groups for the general switches, customer-display capture, serial process and
 * screen-capture region. initData fills them, using empty DisplayData and CaptureData objects when
 * the stored ones are missing. saveData writes the controls into the stored object, so fields
 * without a control keep their values. After saving, the shared pool copies are refreshed and
 * recognition is stopped and started with the new values.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.app.controller;
using Device.print;
using DeviceLib.display;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 金额识别（SettingIdentify，identify_setting）：开关、识别方式、客显端口（可自动选择）、波特率、
    /// 金额类型、干扰字符和转发客显、串口识别的进程、截屏区域和识别平台、两项收款校验。其余采集参数
    /// 保持已存的值。保存后识别重新启动。
    /// </summary>
    public class IdentifySettingPanel : FieldSettingPanel
    {
        private CheckBox cbOpen;
        private ComboBox cbType;
        private CheckBox cbDisableChange;
        private CheckBox cbCheckAmount;
        private ComboBox cbPort;
        private ComboBox cbRate;
        private ComboBox cbAmountType;
        private TextBox etDisturb;
        private CheckBox cbTranspond;
        private ComboBox cbTranspondPort;
        private ComboBox cbTranspondRate;
        private TextBox etProcess;
        private NumericUpDown nudX;
        private NumericUpDown nudY;
        private NumericUpDown nudWidth;
        private NumericUpDown nudHeight;
        private ComboBox cbPlatform;

        public IdentifySettingPanel()
        {
            addTitle("金额识别");
            cbOpen = addCheck("开启金额识别");
            // Cast to IdentifyType by index on save, so these four items follow that enum's order.
            cbType = addCombo("识别方式：", "截屏识别", "窗口识别", "客显识别", "串口识别");
            cbDisableChange = addCheck("识别后禁止修改收款金额");
            cbCheckAmount = addCheck("收款时校验识别金额");
            addTitle("客显识别");
            // The COM port list is read once when the panel is built, and both port combos share
            // it.
            string[] ports = PrinterUtil.GetComPrinterList().ToArray();
            // Editable (DropDown), so a port that isn't listed (a pty) can be typed.
            cbPort = new ComboBox();
            cbPort.Width = 240;
            cbPort.Items.AddRange(ports);
            // initData is passed to autoSearchCom, so when that callback runs the whole page is
            // redrawn from the stored setting and unsaved edits on it are replaced.
            addFlow("客显端口：", cbPort, newButton("自动选择串口", delegate { MainController.getInstance().autoSearchCom(initData); })).WrapContents = false;
            cbRate = addCombo("波特率：", ApplicationConfig.PRINTER_RATE);
            // Cast to DisplayAmountType by index on save, so the seven items must match that
            // enum's order.
            cbAmountType = addCombo("金额类型：", "无", "总计", "收款", "单价", "找零", "清屏", "任意金额");
            etDisturb = addText("干扰字符：");
            cbTranspond = addCheck("开启客显转发");
            cbTranspondPort = addCombo("转发客显端口：", ports);
            // Made editable like cbPort, so a forwarding port that is not listed can be typed.
            cbTranspondPort.DropDownStyle = ComboBoxStyle.DropDown;
            cbTranspondRate = addCombo("转发波特率：", ApplicationConfig.PRINTER_RATE);
            addTitle("串口识别");
            etProcess = addText("进程路径：");
            addTitle("截屏识别");
            nudX = addNumber("区域左边 X：", 0, 9999);
            nudY = addNumber("区域上边 Y：", 0, 9999);
            nudWidth = addNumber("区域宽度：", 0, 9999);
            nudHeight = addNumber("区域高度：", 0, 9999);
            cbPlatform = addCombo("识别平台：", "本地识别一", "本地识别二");
        }

        public override void initData()
        {
            base.initData();
            SettingIdentify s = CashierConfig.getIdentifySetting();
            cbOpen.Checked = s.IsOpenMonitor;
            setIndex(cbType, (int)s.Type);
            cbDisableChange.Checked = s.IsDisableChangeAmount;
            cbCheckAmount.Checked = s.IsCheckAmount;
            DisplayData display = s.DisplayData ?? new DisplayData();
            cbPort.Text = display.Name;
            // The rate is chosen by matching its string against the PRINTER_RATE items; with no
            // stored Param, 9600 is shown.
            cbRate.SelectedItem = (display.Param == null ? 9600 : display.Param.Rate).ToString();
            setIndex(cbAmountType, (int)display.AmountType);
            etDisturb.Text = display.DisturbData;
            DisplayData transpond = display.TranspondDispaly ?? new DisplayData();
            cbTranspond.Checked = display.UseTranspond;
            cbTranspondPort.Text = transpond.Name;
            cbTranspondRate.SelectedItem = (transpond.Param == null ? 9600 : transpond.Param.Rate).ToString();
            // The null-conditional leaves the box empty when there is no CommMonitorData.
            etProcess.Text = s.CommMonitorData?.ProcessName;
            CaptureData capture = s.CaptureData ?? new CaptureData();
            setNumber(nudX, capture.X);
            setNumber(nudY, capture.Y);
            setNumber(nudWidth, capture.Width);
            setNumber(nudHeight, capture.Height);
            // Only LOCAL_TWO maps to the second item; any other stored platform shows as the
            // first.
            setIndex(cbPlatform, capture.Platform == CaptureOcrPlat.LOCAL_TWO ? 1 : 0);
        }

        public override void saveData()
        {
            base.saveData();
            SettingIdentify s = CashierConfig.getIdentifySetting();
            s.IsOpenMonitor = cbOpen.Checked;
            s.Type = (IdentifyType)cbType.SelectedIndex;
            s.IsDisableChangeAmount = cbDisableChange.Checked;
            s.IsCheckAmount = cbCheckAmount.Checked;
            // Missing sub-objects are created before their fields are written. After a save,
            // DisplayData, its forwarding display, CommMonitorData and CaptureData are therefore
            // never null.
            s.DisplayData = s.DisplayData ?? new DisplayData();
            s.DisplayData.Name = cbPort.Text.Trim();
            // A rate combo with no selection saves as 9600.
            s.DisplayData.Param.Rate = Convert.ToInt32(cbRate.SelectedItem ?? "9600");
            s.DisplayData.AmountType = (DisplayAmountType)cbAmountType.SelectedIndex;
            s.DisplayData.DisturbData = etDisturb.Text;
            s.DisplayData.UseTranspond = cbTranspond.Checked;
            s.DisplayData.TranspondDispaly = s.DisplayData.TranspondDispaly ?? new DisplayData();
            s.DisplayData.TranspondDispaly.Name = cbTranspondPort.Text.Trim();
            s.DisplayData.TranspondDispaly.Param.Rate = Convert.ToInt32(cbTranspondRate.SelectedItem ?? "9600");
            s.CommMonitorData = s.CommMonitorData ?? new CommMonitorData();
            s.CommMonitorData.ProcessName = etProcess.Text.Trim();
            s.CaptureData = s.CaptureData ?? new CaptureData();
            s.CaptureData.X = (int)nudX.Value;
            s.CaptureData.Y = (int)nudY.Value;
            s.CaptureData.Width = (int)nudWidth.Value;
            s.CaptureData.Height = (int)nudHeight.Value;
            // Mirrors the load mapping: index 1 saves LOCAL_TWO, and any other index, including
            // -1, saves LOCAL_ONE.
            s.CaptureData.Platform = cbPlatform.SelectedIndex == 1 ? CaptureOcrPlat.LOCAL_TWO : CaptureOcrPlat.LOCAL_ONE;
            CashierConfig.SaveSetting(CashierConfig.IDENTIFY_SETTING, s);
            CashierPool.identifySetting = CashierConfig.getIdentifySetting();
            // IdentifyUtil reads the current region and window; the first capture after a save may hide this window.
            CashierPool.curCaptureData = CashierPool.identifySetting.CaptureData;
            CashierPool.curRecognitionData = CashierPool.identifySetting.WinData;
            // The flag is set before the restart, so the restarted recognition already sees it.
            IdentifyUtil.isSettingSave = true;
            IdentifyUtil.stop();
            IdentifyUtil.start();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
