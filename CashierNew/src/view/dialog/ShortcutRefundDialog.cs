/*
 * Looks up a trade by its serial number, shows its status, pay type, income, refunded total and
 * time, and starts a refund from it. The id typed or scanned into the text box is sent to
 * HttpAction.queryTradeDetail. The answer fills the form and proposes the unrefunded remainder as
 * the amount. The refund button needs a trade to have been found and passes it, the typed amount
 * and the refunded total to TradeController.refund.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.form;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 快捷退款（热键 key_refund）：按流水号查找流水（queryTradeDetail 类型 4 回到 initTradeData），
    /// 查询支付状态（changePayStatus），退款（TradeController.refund，isShortcutRefund 为 true）。
    /// 查到的流水记在 CashierPool.curRefundTrade，退款成功后用它打印退款小票。
    /// </summary>
    public partial class ShortcutRefundDialog : BaseDialog
    {
        /// <summary>
        /// Null until a lookup has returned a trade; changePayStatus does nothing and the refund
        /// button stops with a toast while it is null.
        /// </summary>
        private TradeData trade;

        public ShortcutRefundDialog()
        {
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            foreach (Control c in new Control[] { label1, label2, label3, label4, label5, label6, label7, label8 })
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_2;
            }
            foreach (Control c in new Control[] { lbStatus, lbPayType, lbIncome, lbRefunded, lbTime })
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_1;
            }
            foreach (Button btn in new Button[] { btnQuery, btnCheck, btnRefund })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            // Set after the loop so the refund button becomes the filled one, overriding the
            // themed foreground given to all three buttons; lbIncome likewise overrides the text_1
            // colour set above.
            btnRefund.BackColor = MxColor.Default.them_main;
            btnRefund.ForeColor = MxColor.Default.color_white;
            lbIncome.ForeColor = MxColor.Default.text_red;

            tbTradeId.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Suppressing the key press keeps the Return from reaching the text box as
                    // input, so Enter acts like the query button.
                    e.SuppressKeyPress = true;
                    queryTrade();
                }
            };
            Shown += delegate
            {
                // Focus returns to the id box whenever the dialog appears, so scanner input lands
                // there.
                tbTradeId.Focus();
            };
        }

        /// <summary>
        /// A scanned trade code ("00" + trade id) is accepted as well as the bare id.
        /// </summary>
        private void queryTrade()
        {
            string text = tbTradeId.Text.Trim();
            // Only "00" followed by 18 or 19 digits (20 or 21 characters) loses its first two
            // characters; any other text is parsed as it stands.
            if (RegularUtil.IsMatchRegular(text, "^(00)\\d{18,19}$"))
            {
                text = text.Substring(2);
            }
            long tradeId;
            // Non-numeric text, zero, negatives and digit strings beyond the range of long all
            // stop here with a toast and send no request.
            if (!long.TryParse(text, out tradeId) || tradeId <= 0)
            {
                DialogManage.getInstance().showToast("请输入正确的流水号", 2);
                return;
            }
            HttpAction.queryTradeDetail(tradeId, "查询流水中", 4);
        }

        /// <summary>
        /// Called with the trade found (HttpAction.queryTradeDetail type 4).
        /// </summary>
        public void initTradeData(TradeData tradeData)
        {
            if (tradeData == null)
            {
                return;
            }
            trade = tradeData;
            CashierPool.curRefundTrade = tradeData;
            decimal refunded = ChildTradeDetail.getRefundedAmount(tradeData);
            // Remainder offered for refund, floored at zero below: income 100.00 with 30.00
            // refunded gives 70.00, while 120.00 refunded shows 0.
            decimal remain = tradeData.IncomeAmount - refunded;
            // The box is rewritten with the parsed id, so a scanned "00" prefix disappears once
            // the trade is loaded.
            tbTradeId.Text = tradeData.TradeId.ToString();
            lbStatus.Text = tradeData.PayStatusText;
            lbPayType.Text = tradeData.getPayTypeText();
            lbIncome.Text = DecimalUtil.decimal2String(tradeData.IncomeAmount);
            lbRefunded.Text = DecimalUtil.decimal2String(refunded);
            lbTime.Text = tradeData.CreateTime;
            tbAmount.Text = DecimalUtil.decimal2String(remain > 0 ? remain : 0);
            tbAmount.Focus();
        }

        /// <summary>
        /// Called by TradeController.checkPayStatusSucceed while this dialog is shown; the trade is
        /// loaded again so that the status text and the amounts are current.
        /// </summary>
        public void changePayStatus(string payStatus)
        {
            if (trade == null)
            {
                return;
            }
            // The new status is written on the held trade at once, before the reload answers.
            trade.PayStatus = payStatus;
            HttpAction.queryTradeDetail(trade.TradeId, "", 4);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender == btnQuery)
            {
                queryTrade();
            }
            else if (sender == btnCheck)
            {
                TradeController.getInstance().checkPayStatus(trade);
            }
            else if (sender == btnRefund)
            {
                if (trade == null)
                {
                    DialogManage.getInstance().showToast("请先查找流水数据", 2);
                    return;
                }
                // The shared slot is set again right before the refund, so it names this dialog's
                // trade even if something else wrote to it after the lookup.
                CashierPool.curRefundTrade = trade;
                TradeController.getInstance().refund(trade, tbAmount.Text.Trim(), ChildTradeDetail.getRefundedAmount(trade), tbReason.Text.Trim(), true);
            }
        }
    }
}
