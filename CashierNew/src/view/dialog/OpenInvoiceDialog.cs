/*
 * show records the trade and the amount still open to invoicing. The fee box is prefilled with
 * that amount, and btn_Click checks the entered fee against it. Both buttons do nothing until show
 * has set the trade. Categories arrive asynchronously after the window is first shown, and the
 * selected category's id, or 0 when none is selected, goes with both requests. Results come back
 * through the public callbacks, and the second callback reads its data from CashierPool, not from
 * a parameter.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.form;
using CashierNew.Properties;
using CommonLib;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 开发票（权限 invoice_open，由 TradeController.showOpenInvoice 打开）。“开具发票”先校验开票信息
    /// （HttpAction.checkInvoiceStatus → checkInvoiceStatus），再申请开票（HttpAction.applyInvoice →
    /// applyInvoiceSucceed），打印开票二维码小票；“打印自助开票二维码”走 HttpAction.selfInvoice。
    /// </summary>
    public partial class OpenInvoiceDialog : BaseDialog
    {
        private TradeData trade;
        /// <summary>
        /// Upper limit for the invoice fee: income minus refunds, never below 0.
        /// </summary>
        private decimal remain;

        public OpenInvoiceDialog()
        {
            InitializeComponent();
            foreach (Control c in new Control[] { label1, label2, label3, label4 })
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_2;
            }
            foreach (Control c in new Control[] { lbTradeId, lbIncome, lbResult })
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_1;
            }
            foreach (Button btn in new Button[] { btnApply, btnSelf })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnApply.BackColor = MxColor.Default.them_main;
            // The invoice address holds "&", which a label would take as a mnemonic.
            lbResult.UseMnemonic = false;
            // This replaces the them_main ForeColor set by the loop, so the filled apply button
            // shows white text.
            btnApply.ForeColor = MxColor.Default.color_white;
        }

        public void show(TradeData tradeData)
        {
            trade = tradeData;
            // For example, an income of 100.00 with 30.00 refunded leaves 70.00. If refunds exceed
            // the income the result is negative and is clamped to 0, and then every fee is
            // rejected in btn_Click.
            remain = tradeData.IncomeAmount - ChildTradeDetail.getRefundedAmount(tradeData);
            if (remain < 0)
            {
                remain = 0;
            }
            lbTradeId.Text = tradeData.TradeId.ToString();
            lbIncome.Text = DecimalUtil.decimal2String(tradeData.IncomeAmount);
            tbFee.Text = DecimalUtil.decimal2String(remain);
            // The category request waits until the window is on screen; loadCategory then fills
            // cbCate.
            Shown += delegate
            {
                HttpAction.getInvoiceCategoryList(loadCategory);
            };
            InitUI();
            Show();
        }

        /// <summary>
        /// The category list comes as raw data: an array of {id, serviceName}, or an object holding
        /// such an array.
        /// </summary>
        private void loadCategory(string data)
        {
            // Empty data is ignored, and so is a response that arrives after the dialog was
            // disposed.
            if (string.IsNullOrEmpty(data) || IsDisposed)
            {
                return;
            }
            JToken token = JToken.Parse(data);
            JArray array = token as JArray;
            // For an object, the first property whose value is an array is used; for example,
            // {"a":1,"b":[...]} takes b.
            if (array == null && token is JObject)
            {
                foreach (JProperty property in ((JObject)token).Properties())
                {
                    if (property.Value is JArray)
                    {
                        array = (JArray)property.Value;
                        break;
                    }
                }
            }
            // The box is cleared before the null check, so a response without any array leaves it
            // empty.
            cbCate.Items.Clear();
            if (array == null)
            {
                return;
            }
            foreach (JToken item in array)
            {
                cbCate.Items.Add(item.ToObject<InvoiceCate>());
            }
            if (cbCate.Items.Count > 0)
            {
                // The first category is preselected, so getCateId returns a loaded id.
                cbCate.SelectedIndex = 0;
            }
        }

        private long getCateId()
        {
            InvoiceCate cate = cbCate.SelectedItem as InvoiceCate;
            // Returns 0 when no category is loaded or selected.
            return cate == null ? 0 : cate.Id;
        }

        /// <summary>
        /// The shop's invoice settings were checked: when they pass, the invoice is applied for.
        /// </summary>
        public void checkInvoiceStatus(bool isOpen)
        {
            if (!isOpen)
            {
                DialogManage.getInstance().showToast("开票信息校验未通过，请先完善发票设置", 2);
                return;
            }
            // Sends the trimmed fee text, which btn_Click validated, together with the selected
            // category id.
            HttpAction.applyInvoice(tbFee.Text.Trim(), trade.TradeId, getCateId(), "开票中", 0);
        }

        /// <summary>
        /// The invoice was applied for (CashierPool.invoicePrintData); type 0 prints its QR slip.
        /// </summary>
        public void applyInvoiceSucceed(int type)
        {
            // The result is not passed in as a parameter; it is read from CashierPool, and nothing
            // happens when it is absent.
            InvoicePrintData data = CashierPool.invoicePrintData;
            if (data == null)
            {
                return;
            }
            lbResult.Text = string.Format("开票成功\n商品：{0}\n金额：{1}\n有效期至：{2}\n开票地址：{3}", data.ProductName, data.Fee, data.ExpiresTime, data.QrcodeUrl);
            // The slip prints only for type 0 with a non-empty QR URL; other types only show the
            // details and the toast.
            if (type == 0 && !string.IsNullOrEmpty(data.QrcodeUrl))
            {
                PrintHelper.getInstance().printInvoice(trade, data.QrcodeUrl, data.Fee);
            }
            DialogManage.getInstance().showToast("开票成功，请顾客扫码开票", 2);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Both buttons need the trade set by show.
            if (trade == null)
            {
                return;
            }
            if (sender == btnApply)
            {
                decimal fee = DecimalUtil.getDecimal(tbFee.Text.Trim());
                // With remain at 70.00, a fee of 0 or less is rejected here, 80.00 is rejected
                // below, and 50.00 goes on to the status check.
                if (fee.CompareTo(0) <= 0)
                {
                    DialogManage.getInstance().showToast("请输入大于0的开票金额", 2);
                    return;
                }
                if (fee.CompareTo(remain) > 0)
                {
                    DialogManage.getInstance().showToast("开票金额不能大于可开票金额", 2);
                    return;
                }
                HttpAction.checkInvoiceStatus();
            }
            else if (sender == btnSelf)
            {
                // The self-service path skips the fee checks and the status check, and sends only
                // the trade and the category.
                HttpAction.selfInvoice(trade, getCateId(), false);
            }
        }
    }
}
