/*
 * Lets the cashier pick which serial port carries the customer display amount while every port is
 * monitored. The monitor pushes readings through refreshAutoSearchComData and
 * refreshAutoSearchTips, which move onto the UI thread and keep one list row per port. Confirming
 * writes the chosen port into the identify setting, both in saved config and in CashierPool, and
 * then closes. On every close, the FormClosed handler clears MainController.isStartSearchCom,
 * restarts IdentifyUtil, shows the current form again and calls the action.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 自动选择串口客显：监听所有串口时，列出每个串口读到的金额；收银员在收银系统输入金额后，
    /// 选中金额相符的串口保存为客显识别串口。关闭后恢复识别并回调 action。
    /// </summary>
    public partial class AutoSearchComDialog : BaseDialog
    {
        private Action action;

        public AutoSearchComDialog(Action action)
        {
            InitializeComponent();

            InitUI();

            this.action = action;

            FormClosed += delegate
            {
                MainController.isStartSearchCom = false;
                IdentifyUtil.start();
                MxUiManage.getInstance().currForm?.Show();
                this.action?.Invoke();
            };
        }

        protected override void InitUI()
        {
            lbTips.Font = MxFont.Default.font_10px;
            lbTips.ForeColor = MxColor.Default.text_2;
            lbData.Font = MxFont.Default.font_8px;
            lbData.ForeColor = MxColor.Default.text_2;
            lvCom.Font = MxFont.Default.font_10px;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        /// <summary>
        /// An amount read on a port: one row per port, updated in place. Called from the
        /// display monitor's thread.
        /// </summary>
        public void refreshAutoSearchComData(string amount, string portName)
        {
            // Checked first because a reading can arrive after the dialog has closed, when a
            // disposed form can no longer take BeginInvoke.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Queues the same call on the UI thread without blocking the monitor thread; it
                // then re-enters with InvokeRequired false.
                BeginInvoke(new Action(() => refreshAutoSearchComData(amount, portName)));
                return;
            }
            foreach (ListViewItem item in lvCom.Items)
            {
                // Port names are matched exactly, so a repeated port updates its amount instead of
                // adding a row.
                if (item.Text.Equals(portName))
                {
                    item.SubItems[1].Text = amount;
                    return;
                }
            }
            ListViewItem newItem = new ListViewItem(portName);
            newItem.SubItems.Add(amount);
            lvCom.Items.Add(newItem);
            // Only the first row added is selected automatically, so later readings never move the
            // cashier's selection.
            if (lvCom.SelectedItems.Count == 0)
            {
                newItem.Selected = true;
            }
        }

        /// <summary>
        /// The raw data last read, shown as a hint.
        /// </summary>
        public void refreshAutoSearchTips(string data)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => refreshAutoSearchTips(data)));
                return;
            }
            lbData.Text = string.Format("客显数据：{0}", data);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (lvCom.SelectedItems.Count == 0)
            {
                DialogManage.getInstance().showToast("请在收银系统中输入金额，并选择金额相符的串口");
                return;
            }
            string portName = lvCom.SelectedItems[0].Text;
            SettingIdentify setting = CashierConfig.getIdentifySetting();
            // A saved setting without DisplayData gets a new one before the port name is written.
            if (setting.DisplayData == null)
            {
                setting.DisplayData = new DisplayData();
            }
            setting.IsOpenMonitor = true;
            setting.Type = IdentifyType.DISPLAY;
            setting.DisplayData.Name = portName;
            setting.DisplayData.UseTranspond = false;
            CashierConfig.SaveSetting(CashierConfig.IDENTIFY_SETTING, setting);
            // The in-memory setting is replaced as well, so CashierPool holds the same object that
            // was just saved.
            CashierPool.identifySetting = setting;
            DialogManage.getInstance().showToast(string.Format("已选择串口{0}识别客显金额", portName));
            // Closing runs the FormClosed handler, which restarts identification only after the
            // new setting is in place.
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter confirms the selected row and shows the same toast when no row is
                // selected.
                btnSure_Click(null, null);
            }
        }
    }
}
