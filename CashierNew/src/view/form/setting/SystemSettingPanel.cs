/*
 * Edits the system switches and the opacity of the floating window, which are stored in the system
 * setting. initData copies the saved values into the checkboxes. saveData writes them back,
 * reloads CashierPool.systemSetting, shows or hides the floating window at once and then calls
 * OpenOrStopMoseHook. The auto-start and prevent-kill switches are only saved here; this panel
 * takes no other action on them.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 系统设置（SettingSystem，system_setting）。悬浮窗和鼠标屏蔽保存后立即生效。
    /// </summary>
    public class SystemSettingPanel : FieldSettingPanel
    {
        private CheckBox cbAutoStart;
        private CheckBox cbPreventKill;
        private CheckBox cbShieldMouse;
        private CheckBox cbShowSuspend;
        private CheckBox cbTrayIcon;
        private NumericUpDown nudOpacity;

        public SystemSettingPanel()
        {
            addTitle("系统");
            cbAutoStart = addCheck("开机自动启动");
            cbPreventKill = addCheck("防止程序被结束");
            cbShieldMouse = addCheck("收银时屏蔽鼠标侧键");
            cbShowSuspend = addCheck("显示悬浮窗");
            cbTrayIcon = addCheck("显示托盘图标");
            // The range 10–100 keeps the value in whole percent, and the minimum of 10 means the
            // opacity can never be set to 0.
            nudOpacity = addNumber("悬浮窗透明度(%)：", 10, 100);
        }

        public override void initData()
        {
            base.initData();
            SettingSystem s = CashierConfig.getSystemSetting();
            cbAutoStart.Checked = s.IsAutoStart;
            cbPreventKill.Checked = s.IsPreventKill;
            cbShieldMouse.Checked = s.IsShieldMouse;
            cbShowSuspend.Checked = s.IsShowSupend;
            cbTrayIcon.Checked = s.IsShowTrayIcon;
            setNumber(nudOpacity, s.Opacity);
        }

        public override void saveData()
        {
            base.saveData();
            SettingSystem s = CashierConfig.getSystemSetting();
            s.IsAutoStart = cbAutoStart.Checked;
            s.IsPreventKill = cbPreventKill.Checked;
            s.IsShieldMouse = cbShieldMouse.Checked;
            s.IsShowSupend = cbShowSuspend.Checked;
            s.IsShowTrayIcon = cbTrayIcon.Checked;
            s.Opacity = (int)nudOpacity.Value;
            CashierConfig.SaveSetting(CashierConfig.SYSTEM_SETTING, s);
            // The pool is reloaded from the saved config before the window and hook calls below
            // run, so it already holds the new values when they are made.
            CashierPool.systemSetting = CashierConfig.getSystemSetting();
            // Showing or hiding is chosen from the value just saved, so switching the window off
            // takes effect without a restart.
            if (s.IsShowSupend)
            {
                DialogManage.getInstance().showSuspendWindow();
            }
            else
            {
                DialogManage.getInstance().hideSuspendWindow();
            }
            // Called after every save whatever changed, so the mouse-hook state is re-evaluated
            // even when only another switch was edited.
            InitController.getInstance().OpenOrStopMoseHook();
            DialogManage.getInstance().showToast("保存成功", 2);
        }
    }
}
