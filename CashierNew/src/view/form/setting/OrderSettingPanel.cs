/*
 * Edits the order settings stored as SettingOrder under ORDER_SETTING. These are reminder counts
 * and popup times for new and after-sale orders, per-type auto-accept switches, printing on accept
 * and the default order page. initData copies the stored object into the controls. saveData copies
 * the controls into a freshly read copy, persists it and replaces CashierPool.orderSetting.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 订单设置（SettingOrder，order_setting）：新订单与售后提醒、自动接单和接单打印。
    /// </summary>
    public class OrderSettingPanel : FieldSettingPanel
    {
        private NumericUpDown nudPlayCount;
        private NumericUpDown nudWindowTime;
        private NumericUpDown nudAfterSalePlayCount;
        private NumericUpDown nudAfterSaleWindowTime;
        private CheckBox cbEatIn;
        private CheckBox cbTakeout;
        private CheckBox cbSelf;
        private CheckBox cbReserve;
        private CheckBox cbAcceptPrint;
        private ComboBox cbDefaultModule;

        public OrderSettingPanel()
        {
            addTitle("订单提醒");
            // The controls allow only 0 to 10 plays and 0 to 60 seconds, so a saved value always
            // lies in those ranges.
            nudPlayCount = addNumber("新订单播报次数：", 0, 10);
            nudWindowTime = addNumber("新订单弹窗(秒)：", 0, 60);
            nudAfterSalePlayCount = addNumber("售后播报次数：", 0, 10);
            nudAfterSaleWindowTime = addNumber("售后弹窗(秒)：", 0, 60);
            addTitle("接单");
            cbEatIn = addCheck("堂食订单自动接单");
            cbTakeout = addCheck("外卖订单自动接单");
            cbSelf = addCheck("自提订单自动接单");
            cbReserve = addCheck("预约订单自动接单");
            cbAcceptPrint = addCheck("接单后自动打印");
            // Saved as the selected index in DefaultModule, so item order fixes the stored number:
            // 0 for the first page, 3 for the last.
            cbDefaultModule = addCombo("订单默认页：", "堂食", "外卖", "自提", "预约");
        }

        public override void initData()
        {
            base.initData();
            SettingOrder s = CashierConfig.getOrderSetting();
            setNumber(nudPlayCount, s.PlayCount);
            setNumber(nudWindowTime, s.WindowTime);
            setNumber(nudAfterSalePlayCount, s.AfterSalePlayCount);
            setNumber(nudAfterSaleWindowTime, s.AfterSaleWindowTime);
            cbEatIn.Checked = s.EatInAutoAccept;
            cbTakeout.Checked = s.TakeoutAutoAccept;
            cbSelf.Checked = s.SelftAutoAccept;
            cbReserve.Checked = s.ReserverAutoAccept;
            cbAcceptPrint.Checked = s.AcceptAutoPrint;
            setIndex(cbDefaultModule, s.DefaultModule);
        }

        public override void saveData()
        {
            base.saveData();
            // Read fresh before writing, so fields not shown here keep their stored values.
            SettingOrder s = CashierConfig.getOrderSetting();
            s.PlayCount = (int)nudPlayCount.Value;
            s.WindowTime = (int)nudWindowTime.Value;
            s.AfterSalePlayCount = (int)nudAfterSalePlayCount.Value;
            s.AfterSaleWindowTime = (int)nudAfterSaleWindowTime.Value;
            s.EatInAutoAccept = cbEatIn.Checked;
            s.TakeoutAutoAccept = cbTakeout.Checked;
            s.SelftAutoAccept = cbSelf.Checked;
            s.ReserverAutoAccept = cbReserve.Checked;
            s.AcceptAutoPrint = cbAcceptPrint.Checked;
            s.DefaultModule = cbDefaultModule.SelectedIndex;
            CashierConfig.SaveSetting(CashierConfig.ORDER_SETTING, s);
            // Read again after saving, so the pool holds the settings as stored.
            CashierPool.orderSetting = CashierConfig.getOrderSetting();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
