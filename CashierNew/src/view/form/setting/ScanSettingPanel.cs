/*
 * Edits the scan settings and picks the serial port for the face device. initData fills the
 * controls from the saved scan setting, the user config value "face_setting" and the port list of
 * FaceController. saveData first checks that a key has been captured when sending a key before a
 * scan is switched on. It then writes the scan setting and reloads CashierPool.scanSetting before
 * calling InitSocket. Last, it saves the face port, with index 0 ("不使用") stored as null, and
 * passes that port to FaceController.init.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CommonLib;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 扫码设置（SettingScan，scan_setting）。保存后重连扫码服务，InitSocket 读的是已保存的设置。
    /// 刷脸设备的串口（SettingFace，face_setting）也在此选择，保存后用 FaceController.init 连接。
    /// </summary>
    public class ScanSettingPanel : FieldSettingPanel
    {
        private CheckBox cbMonitor;
        private CheckBox cbScanTrade;
        private CheckBox cbAlwaysOnline;
        private NumericUpDown nudDelay;
        private CheckBox cbCloseMember;
        private CheckBox cbCloseAli;
        private CheckBox cbCloseWechat;
        private CheckBox cbCloseUnion;
        private CheckBox cbCloseHebao;
        private CheckBox cbSendHotkey;
        private TextBox etHotkey;
        /// <summary>
        /// Holds the key captured by the key-input callback until saveData writes it. initData
        /// reloads it from the saved setting, so a key that was captured but not saved is dropped
        /// when the panel is filled again.
        /// </summary>
        private HotkeyData hotkeyData;
        private ComboBox cbFacePort;

        public ScanSettingPanel()
        {
            addTitle("扫码枪");
            cbMonitor = addCheck("开启扫码收款监听");
            cbScanTrade = addCheck("扫描小票条码查询交易");
            cbAlwaysOnline = addCheck("保持扫码服务在线");
            // Delay is limited to 0–5000 ms by the control's range, so the int cast in saveData
            // stays in range.
            nudDelay = addNumber("扫码延时(毫秒)：", 0, 5000);
            cbSendHotkey = addCheck("扫码前发送按键");
            etHotkey = addText("发送的按键：", 160);
            // The callback only records the captured key and returns true. The text box shows the
            // key, but saveData reads the key from hotkeyData and not from the text.
            HotKeySettingPanel.bindKeyInput(etHotkey, 0, delegate (HotkeyData data)
            {
                hotkeyData = data;
                return true;
            });
            addTitle("不识别的付款码");
            cbCloseMember = addCheck("会员码");
            cbCloseAli = addCheck("支付宝");
            cbCloseWechat = addCheck("微信");
            cbCloseUnion = addCheck("银联");
            cbCloseHebao = addCheck("和包");
            addTitle("刷脸设备");
            cbFacePort = addCombo("串口：");
        }

        public override void initData()
        {
            base.initData();
            SettingScan s = CashierConfig.getScanSetting();
            cbMonitor.Checked = s.OpenScanMonitor;
            cbScanTrade.Checked = s.OpenScanTrade;
            cbAlwaysOnline.Checked = s.OpenAlwaysOnline;
            setNumber(nudDelay, s.DelayTime);
            cbSendHotkey.Checked = s.OpenSendHotkey;
            hotkeyData = s.HotkeyData;
            etHotkey.Text = HotKeySettingPanel.getKeyText(hotkeyData);
            cbCloseMember.Checked = s.CloseMemberPayCode;
            cbCloseAli.Checked = s.CloseAliPayCode;
            cbCloseWechat.Checked = s.CloseWetchat;
            cbCloseUnion.Checked = s.CloseUnion;
            cbCloseHebao.Checked = s.CloseHebao;
            // The list is rebuilt on every initData so that ports which have appeared or gone
            // since the last fill are reflected. Entry 0 is always the "none" choice.
            cbFacePort.Items.Clear();
            cbFacePort.Items.Add("不使用");
            cbFacePort.Items.AddRange(FaceController.getInstance().getPortList().ToArray());
            // When the key is absent, "{}" is parsed, which gives an empty SettingFace, so the
            // parse always has an object to work on.
            cbFacePort.SelectedItem = (CashierConfig.getUserConfig().getValue("face_setting") ?? "{}").parseObject<SettingFace>().PortName;
            // If no item matched the saved port, for example because the device is unplugged or no
            // port was saved, the selection falls back to index 0.
            if (cbFacePort.SelectedIndex < 0)
            {
                cbFacePort.SelectedIndex = 0;
            }
        }

        public override void saveData()
        {
            base.saveData();
            // A send-key request with no key, or with a COMBINE_NULL key, shows a toast and
            // returns. In that case nothing on this panel is saved: neither the scan setting nor
            // the face port. base.saveData has already run at that point.
            if (cbSendHotkey.Checked && (hotkeyData == null || hotkeyData.KeyType == HotkeyType.COMBINE_NULL))
            {
                DialogManage.getInstance().showToast("请设置扫码前发送的按键");
                return;
            }
            SettingScan s = CashierConfig.getScanSetting();
            s.OpenScanMonitor = cbMonitor.Checked;
            s.OpenScanTrade = cbScanTrade.Checked;
            s.OpenAlwaysOnline = cbAlwaysOnline.Checked;
            s.DelayTime = (int)nudDelay.Value;
            s.OpenSendHotkey = cbSendHotkey.Checked;
            s.HotkeyData = hotkeyData;
            s.CloseMemberPayCode = cbCloseMember.Checked;
            s.CloseAliPayCode = cbCloseAli.Checked;
            s.CloseWetchat = cbCloseWechat.Checked;
            s.CloseUnion = cbCloseUnion.Checked;
            s.CloseHebao = cbCloseHebao.Checked;
            CashierConfig.SaveSetting(CashierConfig.SCAN_SETTING, s);
            // The pool copy is refreshed from the config before the socket is reinitialised, so
            // both hold the values just saved.
            CashierPool.scanSetting = CashierConfig.getScanSetting();
            ScanerController.getInstance().InitSocket();
            SettingFace face = new SettingFace();
            // Index 0 is the "none" entry, so only an index of 1 or more yields a real port name.
            // Any other index stores null.
            face.PortName = cbFacePort.SelectedIndex > 0 ? (string)cbFacePort.SelectedItem : null;
            CashierConfig.SaveSetting("face_setting", face);
            FaceController.getInstance().init(face.PortName);
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
