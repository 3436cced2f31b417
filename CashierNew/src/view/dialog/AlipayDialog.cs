/*
 * Lists the Huabei installment options the shop has enabled for an amount and hands the chosen
 * option back to a caller. show builds one HuabeiPeriodsData per positive period count from the
 * login result, fills the grid and opens the dialog without waiting for it. The confirm button or
 * Enter stores the selected row in choosePeriods and closes. The FormClosed handler then passes
 * that row to the stored action, so closing any other way gives no callback.
 */
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.adapter;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 花呗分期选择弹窗：按店铺开通的期数（登录返回的 Huabei.HbFqNums）列出每期金额，选定后回调
    /// </summary>
    public partial class AlipayDialog : BaseDialog
    {
        /// <summary>
        /// Set on every show call, including the one that returns early when no periods are
        /// enabled.
        /// </summary>
        private Action<HuabeiPeriodsData> action;

        private HuabeiPeriodsData choosePeriods;

        public AlipayDialog()
        {
            InitializeComponent();

            InitUI();

            gridView.DataGridViewItem = new HuabeiAdapter();

            FormClosed += delegate
            {
                // The choice is read and cleared before invoking, so each stored choice reaches
                // the action at most once.
                HuabeiPeriodsData data = choosePeriods;
                choosePeriods = null;
                if (data != null)
                {
                    action?.Invoke(data);
                }
            };
        }

        protected override void InitUI()
        {
            lbAmount.Font = MxFont.Default.font_12px;
            lbAmount.ForeColor = MxColor.Default.text_1;
            btnSure.initStyle(ButtonType.raduis32_fill);

            base.InitUI();
        }

        /// <summary>
        /// Blocks until the dialog closes; the action gets the chosen periods afterwards.
        /// </summary>
        public void show(string amount, Action<HuabeiPeriodsData> action)
        {
            this.action = action;
            List<int> nums = CashierPool.loginResult?.Huabei?.HbFqNums;
            if (nums == null || nums.Count == 0)
            {
                DialogManage.getInstance().showToast("当前店铺未开通花呗分期");
                return;
            }
            decimal money = DecimalUtil.getDecimal(amount);
            lbAmount.Text = string.Format("分期金额：￥{0}", DecimalUtil.decimal2String(money));
            List<HuabeiPeriodsData> list = new List<HuabeiPeriodsData>();
            foreach (int periods in nums)
            {
                // Zero or negative counts are skipped, which also keeps decimal.Divide from
                // dividing by zero.
                if (periods > 0)
                {
                    // The per-period amount is rounded to cents, with halves rounded away from
                    // zero. For example, 100 over 3 periods gives 33.33, and 100.01 over 2 gives
                    // 50.005, which rounds to 50.01.
                    list.Add(new HuabeiPeriodsData(periods, Math.Round(decimal.Divide(money, periods), 2, MidpointRounding.AwayFromZero)));
                }
            }
            gridView.DataSource = list;
            gridView.setSelectIndex(0);
            addPressEvent(Controls);
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            HuabeiPeriodsData data = gridView.getSelectData() as HuabeiPeriodsData;
            if (data == null)
            {
                DialogManage.getInstance().showToast("请选择分期期数");
                return;
            }
            choosePeriods = data;
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return:
                    btnSure_Click(null, null);
                    break;
                case Keys.Left:
                case Keys.Up:
                    // Both moves clamp to the ends of the list: at index 0 Up stays at 0, and with
                    // 3 rows Down from index 2 stays at 2.
                    gridView.setSelectIndex(Math.Max(0, gridView.SelectIndex - 1));
                    break;
                case Keys.Right:
                case Keys.Down:
                    gridView.setSelectIndex(Math.Min(gridView.Count() - 1, gridView.SelectIndex + 1));
                    break;
            }
        }
    }
}
