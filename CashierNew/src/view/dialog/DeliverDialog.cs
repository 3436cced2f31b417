/*
 * Ships a takeaway order by one of three delivery choices: express with a courier company and
 * tracking number, merchant self-delivery, or third-party delivery. The constructor selects
 * express, then asks the server for the courier list; the callback fills the company box and
 * enables the third-party choice only when the server reports it as active. One shared
 * CheckedChanged handler keeps the company box and number field usable only while express is
 * checked. Confirm, by button or Enter, checks the express inputs and calls deliverOrder with type
 * 0, 1 or 2. The dialog closes only from the callback handed to that call.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 外送订单发货：快递发货（快递公司 + 单号）、商家自配送，或在开通第三方配送时呼叫骑手（deliverType 2）。
    /// </summary>
    public partial class DeliverDialog : BaseDialog
    {
        /// <summary>
        /// Order being shipped; passed unchanged to every deliverOrder call.
        /// </summary>
        private OrderData data;

        public DeliverDialog(OrderData data)
        {
            this.data = data;
            InitializeComponent();
            // InitUI must run before the next line so its CheckedChanged handler is already
            // attached when express is checked and can set the express inputs' enabled state.
            InitUI();
            rbExpress.Checked = true;
            HttpAction.getExpressCompany(delegate (QueryExpressResult result)
            {
                // The list is rebuilt from scratch; a null result or null CompanyList leaves it
                // empty, so confirming express then stops at the "choose a company" toast.
                cbCompany.Items.Clear();
                if (result != null && result.CompanyList != null)
                {
                    foreach (ExpressData express in result.CompanyList)
                    {
                        cbCompany.Items.Add(express);
                    }
                }
                // Items are ExpressData objects, so DisplayMember makes the box show their
                // ExpressName, and SelectedItem can be cast back in btnConfirm_Click.
                cbCompany.DisplayMember = "ExpressName";
                if (cbCompany.Items.Count > 0)
                {
                    cbCompany.SelectedIndex = 0;
                }
                // 第三方配送只在开通时可选，未开通时显示服务器给出的说明。
                bool isThird = result != null && result.ThirdPartyDeliver != null && result.ThirdPartyDeliver.Status == 1;
                rbThird.Enabled = isThird;
                if (result != null && result.ThirdPartyDeliver != null && !isThird && !string.IsNullOrEmpty(result.ThirdPartyDeliver.Text))
                {
                    // Only an inactive service with a non-empty server text is relabelled; for
                    // text "X" the option reads as third-party delivery followed by "X" in
                    // brackets, and stays disabled.
                    rbThird.Text = string.Format("第三方配送（{0}）", result.ThirdPartyDeliver.Text);
                }
            });
        }

        protected override void InitUI()
        {
            base.InitUI();
            foreach (Control c in new Control[] { rbExpress, rbSelf, rbThird, label1, label2, cbCompany, tbExpressNo })
            {
                c.Font = MxFont.Default.font_10px;
            }
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            // All three buttons share this handler because checking one raises CheckedChanged on
            // both the newly checked and the unchecked button; either way the state follows
            // rbExpress.
            EventHandler changed = delegate
            {
                cbCompany.Enabled = rbExpress.Checked;
                tbExpressNo.Enabled = rbExpress.Checked;
            };
            rbExpress.CheckedChanged += changed;
            rbSelf.CheckedChanged += changed;
            rbThird.CheckedChanged += changed;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The radio buttons share one parent, so at most one branch runs; if none is checked,
            // nothing is sent.
            if (rbExpress.Checked)
            {
                ExpressData express = cbCompany.SelectedItem as ExpressData;
                if (express == null)
                {
                    DialogManage.getInstance().showToast("请选择快递公司", 2);
                    return;
                }
                // A number of only spaces counts as empty, and the trimmed text is what gets sent.
                if (string.IsNullOrEmpty(tbExpressNo.Text.Trim()))
                {
                    DialogManage.getInstance().showToast("请输入快递单号", 2);
                    return;
                }
                HttpAction.deliverOrder(data, 0, delegate { Close(); }, tbExpressNo.Text.Trim(), express.ExpressName);
            }
            else if (rbSelf.Checked)
            {
                // Self-delivery sends an empty number and a fixed label in the company slot;
                // third-party below sends both empty.
                HttpAction.deliverOrder(data, 1, delegate { Close(); }, "", "商家自配送");
            }
            else if (rbThird.Checked)
            {
                HttpAction.deliverOrder(data, 2, delegate { Close(); }, "", "");
            }
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter goes through PerformClick so the same checks apply as for a mouse click.
                btnConfirm.PerformClick();
            }
        }
    }
}
