/*
 * Binds this machine to a cash desk or unbinds it, and shows the current binding from the cached
 * CashierPool.cashDeskResult. initData first draws whatever result is already cached and then
 * requests a fresh list. refreshCashDesk only redraws from that cache, so it can be called again
 * each time a new result is stored. Bind and unbind send their request and then schedule one
 * reload through a short timer.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 款台设置：把本机（CashierPool.deviceCode）绑定到一个款台，或解绑回员工模式。款台列表由
    /// HttpAction.getCashDesk(false) 取回后经 ChildSetting 动作 2 调 refreshCashDesk。
    /// </summary>
    public class CashDeskSettingPanel : FieldSettingPanel
    {
        private Label lbCurrent;
        private ComboBox cbDesk;

        public CashDeskSettingPanel()
        {
            addTitle("款台");
            lbCurrent = addRow("当前款台：", new Label() { AutoSize = true });
            cbDesk = addCombo("选择款台：");
            addFlow(null, newButton("绑定款台", btnBind_Click), newButton("解除绑定", btnUnbind_Click), newButton("刷新", delegate { HttpAction.getCashDesk(false); }));
        }

        public override void initData()
        {
            base.initData();
            refreshCashDesk();
            HttpAction.getCashDesk(false);
        }

        public void refreshCashDesk()
        {
            CashDeskResult result = CashierPool.cashDeskResult;
            // The combo is emptied on every call, so repeated refreshes never pile up entries; a
            // null result or null list leaves it empty.
            cbDesk.Items.Clear();
            CashDesk current = result == null ? null : result.CurrentCodeInfo;
            // A current desk whose CodeId is 0 counts the same as having none, so the label shows
            // the unbound text.
            lbCurrent.Text = current == null || current.CodeId == 0 ? "未绑定（员工模式）" : current.CodeName;
            if (result == null || result.CodeList == null)
            {
                return;
            }
            foreach (CashDesk desk in result.CodeList)
            {
                cbDesk.Items.Add(desk);
                // Matching is by CodeId, so the bound desk is selected even when the current desk
                // and the list entry are different objects. When the current desk has no name, the
                // label takes the name of the matching list entry.
                if (current != null && desk.CodeId == current.CodeId)
                {
                    cbDesk.SelectedItem = desk;
                    if (string.IsNullOrEmpty(current.CodeName))
                    {
                        lbCurrent.Text = desk.CodeName;
                    }
                }
            }
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is chosen, and the bind then stops with a toast.
            CashDesk desk = cbDesk.SelectedItem as CashDesk;
            if (desk == null)
            {
                DialogManage.getInstance().showToast("请选择款台");
                return;
            }
            HttpAction.bindCashDeck(desk, CashierPool.deviceCode);
            refreshLater();
        }

        private void btnUnbind_Click(object sender, EventArgs e)
        {
            // Unbinding uses the cached current desk, not the combo selection, so it does not
            // matter which entry is selected.
            CashDesk current = CashierPool.cashDeskResult == null ? null : CashierPool.cashDeskResult.CurrentCodeInfo;
            if (current == null || current.CodeId == 0)
            {
                DialogManage.getInstance().showToast("本机未绑定款台");
                return;
            }
            HttpAction.unbindCashDeck(current, CashierPool.deviceCode);
            refreshLater();
        }

        /// <summary>
        /// Bind and unbind reload the desks without telling this page, so the page asks again
        /// once the change has had time to land.
        /// </summary>
        private void refreshLater()
        {
            // A WinForms timer ticks on the UI thread. It stops and disposes itself on the first
            // tick, so each call causes exactly one reload, 1000 ms later.
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += delegate
            {
                timer.Stop();
                timer.Dispose();
                HttpAction.getCashDesk(false);
            };
            timer.Start();
        }
    }
}
