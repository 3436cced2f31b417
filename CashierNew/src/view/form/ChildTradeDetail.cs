/*
 * Shows the trade held in CashierPool.CUR_TRADE as rows of caption and value labels, and hands the
 * chosen action on that trade to TradeController. render rebuilds every row, shows either the
 * refund inputs or the pre-authorisation inputs, and pre-fills the refund box with the amount not
 * yet refunded. It runs from initData, whenever the timer finds a different CUR_TRADE object, and
 * after changePayStatus reloads the trade. The trade field holds the object last rendered, so the
 * buttons always act on what is on screen.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 流水详情：显示 CashierPool.CUR_TRADE，可退款、补打小票、补打退款小票、查询支付状态、开发票；
    /// 预授权流水（PosType 2）可押金消费或撤销。
    /// </summary>
    public partial class ChildTradeDetail : BaseForm
    {
        /// <summary>
        /// The trade the rows were built from. timer_Tick compares it with CUR_TRADE by reference.
        /// It is null when CUR_TRADE was null at the last render, and then btn_Click stops with a
        /// toast.
        /// </summary>
        private TradeData trade;
        /// <summary>
        /// The value label of the pay-status row from the last render; the next render disposes it
        /// together with the other rows.
        /// </summary>
        private Label lbStatus;

        public ChildTradeDetail()
        {
            InitializeComponent();
            Title = "流水详情";
            // Styling is done once here; the rows themselves are built later, when initData calls
            // render.
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            // The captions of both input sets get the same secondary style, because render decides
            // which set is visible.
            new List<Control> { lbAmount, lbReason, lbAuthAmount, lbUnDiscount }.ForEach(delegate (Control c)
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_2;
            });
            new List<Button> { btnRefund, btnAuthFinish, btnAuthRevoke, btnBack, btnPrint, btnPrintRefund, btnCheckPay, btnInvoice }.ForEach(delegate (Button btn)
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            });
            // The two primary actions, refund and deposit consumption, get filled buttons; the
            // other buttons keep the outlined look set above.
            foreach (Button btn in new Button[] { btnRefund, btnAuthFinish })
            {
                btn.BackColor = MxColor.Default.them_main;
                btn.ForeColor = MxColor.Default.color_white;
            }
            flOperate.BackColor = MxColor.Default.line_under;
            // CUR_TRADE is also replaced while this page is shown (a scanned trade code, a print
            // after checkout); the page follows it so that what is shown is what refundSucced prints.
            timer.Start();
            // Leaving the detail any way (also the window's back button) keeps the trade list's
            // filters and page for the return.
            VisibleChanged += delegate
            {
                // When the detail came from the deposit list this flag is left untouched; back
                // clears isAuthorizationTrade itself.
                if (!Visible && !CashierPool.isAuthorizationTrade)
                {
                    CashierPool.isBackTrade = true;
                }
            };
        }

        protected override void initData()
        {
            render();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Only a different object counts here. A change made inside the same TradeData
            // instance is not picked up, and a null CUR_TRADE leaves the last page in place.
            if (Visible && CashierPool.CUR_TRADE != null && CashierPool.CUR_TRADE != trade)
            {
                render();
            }
        }

        /// <summary>
        /// The amount already refunded: successful (1) and pending (3) refund records, or the
        /// trade's RefundAmount when it carries no records.
        /// </summary>
        internal static decimal getRefundedAmount(TradeData data)
        {
            // Example: records of 30 (status 1), 20 (status 3) and 10 (any other status) give 50.
            // A null or empty list falls back to RefundAmount.
            if (data.RefundList == null || data.RefundList.Count == 0)
            {
                return data.RefundAmount;
            }
            decimal sum = 0;
            foreach (RefundData refund in data.RefundList)
            {
                if (refund != null && (refund.RefundStatus == 1 || refund.RefundStatus == 3))
                {
                    sum += refund.RefundAmount;
                }
            }
            return sum;
        }

        /// <summary>
        /// The page is rebuilt from scratch each time, so the rows that depend on optional fields
        /// (member, transaction id, remark, refund records) appear or vanish with the data.
        /// </summary>
        private void render()
        {
            trade = CashierPool.CUR_TRADE;
            // Layout is suspended so that all the rows added below are laid out once, at
            // ResumeLayout.
            fl.SuspendLayout();
            // The old labels are copied out, the panel is cleared, and then the labels are
            // disposed, because Clear only removes them from the panel.
            List<Control> old = toList(fl.Controls);
            fl.Controls.Clear();
            foreach (Control c in old)
            {
                c.Dispose();
            }
            // With no trade the panel stays empty, and the input controls keep their previous
            // visibility and text.
            if (trade == null)
            {
                fl.ResumeLayout();
                return;
            }
            // Computed once and used both for the refunded row and for the remaining amount below.
            decimal refunded = getRefundedAmount(trade);

            addText("流水号：", trade.TradeId.ToString(), true);
            // Only this row's value label is kept, in lbStatus.
            lbStatus = addText("支付状态：", trade.PayStatusText);
            addText("类型：", ApplicationConfig.get(trade.Module, ""));
            addText("支付方式：", trade.getPayTypeText());
            addText("订单金额：", DecimalUtil.decimal2String(trade.OrderAmount));
            addText("优惠金额：", DecimalUtil.decimal2String(trade.getCouponAmount()));
            addText("实收金额：", DecimalUtil.decimal2String(trade.IncomeAmount));
            addText("已退金额：", DecimalUtil.decimal2String(refunded));
            if (trade.MemberInfo != null)
            {
                addText("会员：", string.Format("{0} {1}", trade.MemberInfo.Nickname, trade.MemberInfo.CardNumber));
            }
            addText("收银员：", trade.Realname);
            addText("交易时间：", trade.CreateTime);
            if (!string.IsNullOrEmpty(trade.TransactionId))
            {
                addText("交易单号：", trade.TransactionId);
            }
            addText("打印次数：", trade.PrintCount.ToString());
            if (!string.IsNullOrEmpty(trade.Remark))
            {
                addText("备注：", trade.Remark);
            }
            if (trade.RefundList != null)
            {
                foreach (RefundData refund in trade.RefundList)
                {
                    if (refund == null)
                    {
                        continue;
                    }
                    // Each non-null record becomes its own row: the amount, the status text, the
                    // refund time (or the creation time when that is empty), and the operator's
                    // name, which is blank when UserInfo is null.
                    addText("退款记录：", string.Format("{0}元 {1} {2} {3}", DecimalUtil.decimal2String(refund.RefundAmount), refund.Refund_status_text,
                        string.IsNullOrEmpty(refund.RefundTime) ? refund.CreateTime : refund.RefundTime, refund.UserInfo?.Realname));
                }
            }
            fl.ResumeLayout();

            // A pre-authorisation (PosType 2) is finished or revoked instead of refunded.
            bool isAuth = trade.PosType == 2;
            foreach (Control c in new Control[] { lbAmount, tbAmount, lbReason, tbReason, btnRefund })
            {
                c.Visible = !isAuth;
            }
            foreach (Control c in new Control[] { lbAuthAmount, tbAuthAmount, lbUnDiscount, tbUnDiscount, btnAuthFinish, btnAuthRevoke })
            {
                c.Visible = isAuth;
            }
            // Example: an IncomeAmount of 100 with 30 already refunded pre-fills 70. If the
            // refunds exceed the income, the box shows 0 instead of a negative amount.
            decimal remain = trade.IncomeAmount - refunded;
            tbAmount.Text = DecimalUtil.decimal2String(remain > 0 ? remain : 0);
            // Both typed boxes are cleared on every render, so a re-render from the timer or from
            // a status check discards anything the user has typed.
            tbReason.Text = "";
            // The consume amount starts at the full income of the authorised trade.
            tbAuthAmount.Text = DecimalUtil.decimal2String(trade.IncomeAmount);
            tbUnDiscount.Text = "";
        }

        /// <summary>
        /// The controls are copied into a list so that the panel can be cleared and each control
        /// disposed without changing a collection that is being enumerated.
        /// </summary>
        private static List<Control> toList(Control.ControlCollection controls)
        {
            List<Control> list = new List<Control>();
            foreach (Control c in controls)
            {
                list.Add(c);
            }
            return list;
        }

        /// <summary>
        /// Adds one row: a fixed 90x28 caption and a value label that wraps within a fixed width. A
        /// flow break follows so the next row starts on a new line. Returns the value label.
        /// </summary>
        private Label addText(string title, string value, bool isBold = false)
        {
            Label lbTitle = new Label();
            lbTitle.Text = title;
            lbTitle.Font = isBold ? MxFont.Default.font_10px_bold : MxFont.Default.font_10px;
            lbTitle.ForeColor = MxColor.Default.text_2;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Margin = new Padding(0);
            lbTitle.Size = new Size(90, 28);
            fl.Controls.Add(lbTitle);

            Label lbValue = new Label();
            lbValue.Text = value;
            lbValue.Margin = new Padding(0);
            lbValue.Font = isBold ? MxFont.Default.font_10px_bold : MxFont.Default.font_10px;
            lbValue.ForeColor = MxColor.Default.text_1;
            lbValue.TextAlign = ContentAlignment.MiddleLeft;
            // Example: a panel client width of 500 gives 500 - 90 - 50 = 360. Any width under 340
            // is held at 200.
            int width = Math.Max(200, fl.ClientSize.Width - lbTitle.Width - 50);
            lbValue.MinimumSize = new Size(width, 28);
            // A maximum height of 0 sets no limit, so with AutoSize a long value such as a remark
            // grows downward instead of being cut off.
            lbValue.MaximumSize = new Size(width, 0);
            lbValue.AutoSize = true;
            fl.Controls.Add(lbValue);
            fl.SetFlowBreak(lbValue, true);
            return lbValue;
        }

        /// <summary>
        /// The pay status checked through TradeController.checkPayStatus: the trade is loaded
        /// again so that the whole page shows the new state.
        /// </summary>
        [Action(action = 1001)]
        public void changePayStatus(string payStatus)
        {
            // With no trade rendered, the status is dropped.
            if (trade == null)
            {
                return;
            }
            trade.PayStatus = payStatus;
            // The callback renders from CashierPool.CUR_TRADE again, not from the object changed
            // above.
            HttpAction.queryTradeDetail(trade.TradeId, "", 2, delegate
            {
                render();
            });
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Back is checked before the null check, so the page can be left even when there is no
            // trade.
            if (sender == btnBack)
            {
                back();
                return;
            }
            if (trade == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);
                return;
            }
            if (sender == btnRefund)
            {
                // The amount goes as the trimmed, unparsed text, together with the refunded total
                // recomputed from the trade.
                TradeController.getInstance().refund(trade, tbAmount.Text.Trim(), getRefundedAmount(trade), tbReason.Text.Trim(), false);
            }
            else if (sender == btnPrint)
            {
                TradeController.getInstance().printTrade(trade);
            }
            else if (sender == btnPrintRefund)
            {
                TradeController.getInstance().printRefund(trade);
            }
            else if (sender == btnCheckPay)
            {
                TradeController.getInstance().checkPayStatus(trade);
            }
            else if (sender == btnInvoice)
            {
                TradeController.getInstance().showOpenInvoice(trade);
            }
            else if (sender == btnAuthFinish)
            {
                // The consume amount and the unDiscount text are passed trimmed, as typed, without
                // parsing.
                TradeController.getInstance().authFinish(trade, tbAuthAmount.Text.Trim(), tbUnDiscount.Text.Trim());
            }
            else if (sender == btnAuthRevoke)
            {
                TradeController.getInstance().authRevoke(trade);
            }
        }

        /// <summary>
        /// Back to the deposit list when the detail came from there, otherwise to the trade list
        /// with its filters kept.
        /// </summary>
        private void back()
        {
            if (CashierPool.isAuthorizationTrade)
            {
                // The flag is cleared before the deposit list is shown, so the next detail opened
                // from the trade list goes back to the trade list.
                CashierPool.isAuthorizationTrade = false;
                MxUiManage.getInstance().showChildForm<FormChild, ChildAuthorization>();
            }
            else
            {
                CashierPool.isBackTrade = true;
                MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>();
            }
        }
    }
}
