using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 金额识别（SettingIdentify，identify_setting）：开关、识别方式和两项收款校验。识别区域等
    /// 采集参数保持已存的值。保存后识别重新启动。
    /// </summary>
    public class IdentifySettingPanel : FieldSettingPanel
    {
        private CheckBox cbOpen;
        private ComboBox cbType;
        private CheckBox cbDisableChange;
        private CheckBox cbCheckAmount;

        public IdentifySettingPanel()
        {
            addTitle("金额识别");
            cbOpen = addCheck("开启金额识别");
            cbType = addCombo("识别方式：", "截屏识别", "窗口识别", "客显识别", "串口识别");
            cbDisableChange = addCheck("识别后禁止修改收款金额");
            cbCheckAmount = addCheck("收款时校验识别金额");
        }

        public override void initData()
        {
            base.initData();
            SettingIdentify s = CashierConfig.getIdentifySetting();
            cbOpen.Checked = s.IsOpenMonitor;
            setIndex(cbType, (int)s.Type);
            cbDisableChange.Checked = s.IsDisableChangeAmount;
            cbCheckAmount.Checked = s.IsCheckAmount;
        }

        public override void saveData()
        {
            base.saveData();
            SettingIdentify s = CashierConfig.getIdentifySetting();
            s.IsOpenMonitor = cbOpen.Checked;
            s.Type = (IdentifyType)cbType.SelectedIndex;
            s.IsDisableChangeAmount = cbDisableChange.Checked;
            s.IsCheckAmount = cbCheckAmount.Checked;
            CashierConfig.SaveSetting(CashierConfig.IDENTIFY_SETTING, s);
            CashierPool.identifySetting = CashierConfig.getIdentifySetting();
            IdentifyUtil.stop();
            IdentifyUtil.start();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
