using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 拒单：从服务器给出的拒单原因中选一条（或自行填写），拒绝商城订单（OrderData）或预约单（ReserveOrderData）。
    /// </summary>
    public partial class RefuseDialog : BaseDialog
    {
        private object order;

        public RefuseDialog(object order, List<string> reasonList)
        {
            this.order = order;
            InitializeComponent();
            InitUI();
            if (reasonList != null)
            {
                foreach (string reason in reasonList)
                {
                    lbReason.Items.Add(reason);
                }
            }
            if (lbReason.Items.Count > 0)
            {
                lbReason.SelectedIndex = 0;
            }
        }

        protected override void InitUI()
        {
            base.InitUI();
            label1.Font = MxFont.Default.font_10px;
            label2.Font = MxFont.Default.font_10px;
            lbReason.Font = MxFont.Default.font_10px;
            tbOther.Font = MxFont.Default.font_10px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 填写的原因优先于列表中选中的原因。
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string reason = tbOther.Text.Trim();
            if (string.IsNullOrEmpty(reason) && lbReason.SelectedItem != null)
            {
                reason = lbReason.SelectedItem.ToString();
            }
            if (string.IsNullOrEmpty(reason))
            {
                DialogManage.getInstance().showToast("请选择拒单原因", 2);
                return;
            }
            if (order is OrderData)
            {
                HttpAction.getInstance().refuseOrder((OrderData)order, reason, delegate { Close(); });
            }
            else if (order is ReserveOrderData)
            {
                HttpAction.getInstance().refuseBookOrder((ReserveOrderData)order, reason, delegate { Close(); });
            }
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnConfirm.PerformClick();
            }
        }
    }
}
