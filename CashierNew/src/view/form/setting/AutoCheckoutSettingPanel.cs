/*
 * Shows two check boxes for automatic checkout. initData copies the stored SettingAutoCheckout
 * into the boxes. saveData writes the boxes back, persists the object under AUTO_CHECKOUT_SETTING
 * and replaces the shared CashierPool copy.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 自动收银（SettingAutoCheckout，auto_checkout_setting）。
    /// </summary>
    public class AutoCheckoutSettingPanel : FieldSettingPanel
    {
        private CheckBox cbAuto;
        private CheckBox cbAll;

        public AutoCheckoutSettingPanel()
        {
            addTitle("自动收银");
            cbAuto = addCheck("开启自动收银（识别到付款码后在前台收银软件中完成收款）");
            cbAll = addCheck("全部自动收银（前台扫码也按自动收银处理）");
        }

        public override void initData()
        {
            base.initData();
            SettingAutoCheckout s = CashierConfig.getAutoCheckoutConfig();
            cbAuto.Checked = s.AutoCheckout;
            cbAll.Checked = s.AllCheckout;
        }

        public override void saveData()
        {
            base.saveData();
            // Starts from the stored object rather than a new one, so any fields this page does
            // not show keep their saved values.
            SettingAutoCheckout s = CashierConfig.getAutoCheckoutConfig();
            s.AutoCheckout = cbAuto.Checked;
            s.AllCheckout = cbAll.Checked;
            CashierConfig.SaveSetting(CashierConfig.AUTO_CHECKOUT_SETTING, s);
            // Read again after SaveSetting, so other code reading CashierPool sees the settings as
            // saved.
            CashierPool.autoCheckoutSetting = CashierConfig.getAutoCheckoutConfig();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
