/*
 * Shows the current shift's totals and lets the cashier hand over the shift. initData clears the
 * header and, before requesting this cash desk's stats, calls showSettle with null data.
 * showDutyAccount receives the result, keeps it in settleResult, and fills the header and list.
 * The hand-over button passes that stored result to offDuty, but only after a confirm dialog. The
 * record button opens the hand-over history.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.result;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 交班：显示本班统计（/api/StaffStat/nearbyStatRecord，action 1001），确认交班后
    /// HttpAction.offDuty 打印交班单并退出登录。
    /// </summary>
    public partial class ChildHandOver : BaseForm
    {
        /// <summary>
        /// Holds the latest result, or null until one arrives; btnHandOver_Click requires it and
        /// its Data to be set.
        /// </summary>
        private SettleResult settleResult;

        public ChildHandOver()
        {
            InitializeComponent();
            Title = "交班";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            lbInfo.Font = MxFont.Default.font_10px;
            lbInfo.ForeColor = MxColor.Default.text_1;
            lvRecord.Font = MxFont.Default.font_10px;
            // Both buttons get outline styling first; the lines below then fill the hand-over
            // button.
            foreach (Button btn in new Button[] { btnHandOver, btnRecord })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnHandOver.BackColor = MxColor.Default.them_main;
            btnHandOver.ForeColor = MxColor.Default.color_white;
        }

        protected override void initData()
        {
            settleResult = null;
            lbInfo.Text = "";
            ChildSettle.showSettle(flSum, lvRecord, null);
            HttpAction.getDutyAccount(MainController.getInstance().getCashDeskCodeId());
        }

        [Action(action = 1001)]
        public void showDutyAccount(SettleResult result)
        {
            settleResult = result;
            // A null result still overwrites settleResult, so hand-over stays blocked until valid
            // data comes back.
            if (result == null)
            {
                return;
            }
            lbInfo.Text = string.Format("收银员：{0}    开始时间：{1}    结束时间：{2}",
                CashierPool.loginResult?.UserInfo?.Realname, result.StartTime, result.EndTime);
            ChildSettle.showSettle(flSum, lvRecord, result.Data);
        }

        private void btnHandOver_Click(object sender, EventArgs e)
        {
            if (settleResult == null || settleResult.Data == null)
            {
                DialogManage.getInstance().showToast("交班数据为空，请稍后重试", 2);
                return;
            }
            DialogManage.getInstance().showConfirmDialog("是否确认交班？交班后将退出登录。", (bool b) =>
            {
                if (b)
                {
                    // The lambda reads the settleResult field when the dialog closes, not when the
                    // button was clicked.
                    HttpAction.offDuty(settleResult);
                }
            });
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showChildForm<FormChild, ChildHandOverRecord>();
        }
    }
}
