/*
 * Handles cashier actions on one trade record: refunds, pre-authorization revoke and completion,
 * pay-status checks, receipt printing, and the invoice and refund dialogs. Each entry point checks
 * the TradeData and the typed amounts in order, shows a toast and returns at the first failure,
 * and otherwise asks for confirmation and passes the request to HttpAction or MainController.
 * Methods that receive a result (pay status, card usage, refund success or failure, invoice state)
 * update the dialogs this singleton holds and switch screens through MxUiManage. Steps marked with
 * CheckPermission are called through getInstance() so that they pass through the PolicyInjection
 * proxy.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CommonLib;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;

namespace CashierNew.application.app.controller
{
    /// <summary>
    /// Derives from MarshalByRefObject so that PolicyInjection.Create can wrap it in a proxy;
    /// attribute handlers run only for calls that go through that proxy, not for plain calls on
    /// this.
    /// </summary>
    class TradeController : MarshalByRefObject
    {
        private static TradeController instance;
        /// <summary>
        /// The open shortcut-refund dialog, or null; shortcutRefund, closeShortcutRefund and the
        /// result methods all read and replace it.
        /// </summary>
        private ShortcutRefundDialog shortcutRefundDialog;
        private OpenInvoiceDialog openInvoiceDialog;
        private RefundProductDialog refundProductDialog;

        /// <summary>
        /// Creates the proxied instance on first use and returns that same instance afterwards.
        /// </summary>
        public static TradeController getInstance()
        {
            if (instance == null)
            {
                instance = PolicyInjection.Create<TradeController>();
            }

            return instance;
        }

        /// <summary>
        /// Acts as a toggle: with no dialog, or only a hidden one, a new dialog is built and shown;
        /// a visible dialog is closed instead.
        /// </summary>
        public void shortcutRefund()
        {
            if (shortcutRefundDialog == null || shortcutRefundDialog.Visible == false)
            {
                shortcutRefundDialog = new ShortcutRefundDialog();
                shortcutRefundDialog.Show();
            }
            else
            {
                if (shortcutRefundDialog.Visible == true)
                {
                    closeShortcutRefund();
                    shortcutRefundDialog = null;
                }
            }
        }

        public void closeShortcutRefund()
        {
            // Closed first: a modal dialog only disposed leaves its owner disabled under Mono.
            shortcutRefundDialog?.Close();
            shortcutRefundDialog?.Dispose();
            // Cleared so that the null checks and ?. calls elsewhere treat the dialog as gone.
            shortcutRefundDialog = null;
        }

        /// <summary>
        /// Does nothing when no shortcut-refund dialog exists.
        /// </summary>
        public void refundShowTradeData(TradeData tradeData)
        {
            shortcutRefundDialog?.initTradeData(tradeData);
        }

        [LimitClickAttribute(second = 3)]
        public void checkPayStatus(TradeData tradeData)
        {
            if (tradeData == null)
            {
                DialogManage.getInstance().showToast("请先查找流水数据", 2);

                return;
            }

            HttpAction.checkPayStatus(tradeData.TradeId, tradeData.PayType, true);
        }

        /// <summary>
        /// A visible shortcut-refund dialog takes the new status directly; otherwise the status is
        /// sent as message 1001 to the ChildTradeDetail screen.
        /// </summary>
        public void checkPayStatusSucceed(TradeData tradeData)
        {
            DialogManage.getInstance().showToast(string.Format("当前订单支付状态：{0}", tradeData.PayStatusText), 2);

            if (shortcutRefundDialog != null && shortcutRefundDialog.Visible)
            {
                shortcutRefundDialog.changePayStatus(tradeData.PayStatus);
            }
            else
            {
                MxUiManage.getInstance().sendMessage<ChildTradeDetail>(1001, tradeData.PayStatus, false);
            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure: missing record, pay type
        /// "union_offline" or "union_qrcode", empty amount, amount not above zero, and amount above
        /// what is left. The limit is IncomeAmount minus refundAmount: with IncomeAmount 100 and
        /// refundAmount 30, an input of 80 is refused and 70 passes.
        /// </summary>
        public void refund(TradeData data, string amountStr, decimal refundAmount, string refundReason, bool isShortcutRefund)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，不能进行退款操作", 2);

                return;
            }

            if (data.PayType.Equals("union_offline") || data.PayType.Equals("union_qrcode"))
            {
                DialogManage.getInstance().showToast("PC端无法处理线下银联退款操作，请使用POS终端进行退款！", 2);
                return;
            }

            if (string.IsNullOrEmpty(amountStr))
            {
                DialogManage.getInstance().showToast("请输入退款金额", 2);

                return;
            }

            decimal refundAmountDc = DecimalUtil.getDecimal(amountStr);

            // Zero and negative amounts are rejected here.
            if (refundAmountDc.CompareTo(0) <= 0)
            {
                DialogManage.getInstance().showToast("请输入大于0的退款金额", 2);

                return;
            }

            if (refundAmountDc.CompareTo(data.IncomeAmount - refundAmount) > 0)
            {
                DialogManage.getInstance().showToast("退款金额不能大于可退金额", 2);

                return;
            }

            long cashDeskCodeId = MainController.getInstance().getCashDeskCodeId();

            // A refund counts as cross-desk only when this desk's id is positive, the record's
            // CodeId is non-zero and the two differ; desk 5 with CodeId 7 goes to acrossRefund,
            // while CodeId 0 or desk id 0 goes to normalRefund.
            if (cashDeskCodeId > 0 && data.CodeId != 0 && cashDeskCodeId != data.CodeId)
            {
                //跨收银台退款
                getInstance().acrossRefund(data, amountStr, refundReason, isShortcutRefund);
            }
            else
            {
                // Both branches go through getInstance() rather than this, so the proxy applies
                // the CheckPermission attribute of the chosen method.
                getInstance().normalRefund(data, amountStr, refundReason, isShortcutRefund);
            }
        }

        /// <summary>
        /// normalRefund and acrossRefund both call doRefund and differ only in the permission key
        /// named on their attribute.
        /// </summary>
        [CheckPermission(permission = "pay_refund")]//控制权限,次方法需要验证权限才可以执行
        public void normalRefund(TradeData data, string amountStr, string refundReason, bool isShortcutRefund)
        {
            doRefund(data, amountStr, refundReason, isShortcutRefund);
        }

        [CheckPermission(permission = "across_refund")]//控制权限,次方法需要验证权限才可以执行
        public void acrossRefund(TradeData data, string amountStr, string refundReason, bool isShortcutRefund)
        {
            doRefund(data, amountStr, refundReason, isShortcutRefund);
        }

        /// <summary>
        /// A mixed-payment record with pay type member_wallet is refused outright; any other mixed
        /// record gets a warning that its sub-records are refunded too. After confirmation, the
        /// sixth HttpAction.refund argument is 1 for the recharge, times_card and payment_card
        /// modules and 0 for every other module.
        /// </summary>
        private void doRefund(TradeData data, string amountStr, string refundReason, bool isShortcutRefund)
        {
            if (data.IsMixed == 1 && data.PayType.Equals("member_wallet"))
            {
                DialogManage.getInstance().showMessageDialog("组合支付的子流水无法退款，请查询主流水进行退款，主流水一般为微信或者支付宝流水");

                return;
            }

            string message = "是否确认退款？";

            if (data.IsMixed == 1)
            {
                message = "组合支付的主流水操作退款，子流水也会同步退款。请确认无误后，再进行操作";
            }

            DialogManage.getInstance().showConfirmDialog(message, (bool b) =>//确认退款
            {
                if (b)//退款
                {
                    if (data.Module.Equals("recharge") || data.Module.Equals("times_card") || data.Module.Equals("payment_card"))
                    {
                        HttpAction.refund(data.TradeId, amountStr, data.PayType, "退款中", refundReason, 1, isShortcutRefund);
                    }
                    else
                    {
                        HttpAction.refund(data.TradeId, amountStr, data.PayType, "退款中", refundReason, 0, isShortcutRefund);
                    }
                }
            });
        }

        /// <summary>
        /// result is the refund answer that lists the used cards; the confirm message names them.
        /// </summary>
        public void refundFindedCardUserRecord(long tradeId, string payType, string amountStr, string refundReason, string result, bool isShortcutRefund)
        {

            // Builds one confirm message from both card lists. For a times card titled A with
            // OriginTimes 10 and RemainTimes 4, the text is the times-card prompt, a line break,
            // then 【A】(10次,剩4次). The UseCardList section is appended right after, with no line
            // break of its own.
            RefundResult refundResult = CommonLib.Json.parseObject<RefundResult>(result);

            System.Text.StringBuilder messageStr = new System.Text.StringBuilder();

            if (refundResult.UseTimesCardList != null && refundResult.UseTimesCardList.Count > 0)
            {
                messageStr.Append("次卡已使用，是否退款?");

                foreach (MeasuredCardUseStatus mcus in refundResult.UseTimesCardList)
                {
                    messageStr.Append("\n【");
                    messageStr.Append(mcus.Title);
                    messageStr.Append("】(");
                    messageStr.Append(mcus.OriginTimes);
                    messageStr.Append("次,剩");
                    messageStr.Append(mcus.RemainTimes);
                    messageStr.Append("次)");
                }
            }

            if (refundResult.UseCardList != null && refundResult.UseCardList.Count > 0)
            {
                messageStr.Append("卡券已使用，是否退款?");

                foreach (MeasuredCardUseStatus mcus in refundResult.UseCardList)
                {
                    messageStr.Append("\n【");
                    messageStr.Append(mcus.Title);
                    messageStr.Append("】");
                }
            }

            // The dialog is shown even when both lists are empty, in which case its message is
            // empty.
            DialogManage.getInstance().showConfirmDialog(messageStr.ToString(), (bool b) => //确认退款
            {
                if (b)
                {//退款
                    // This path passes 0 as the sixth refund argument, whatever the trade's
                    // module.
                    HttpAction.refund(tradeId, amountStr, payType, "退款中", refundReason, 0, isShortcutRefund);
                }
            });
        }

        /// <summary>
        /// type selects which record is printed and which screen follows: 0 uses
        /// CashierPool.CUR_TRADE, 1 uses CashierPool.curRefundTrade after closing the shortcut
        /// dialog, and 2 uses CashierPool.curRefundTrade alone; any other value leaves the record
        /// null. The receipt is printed last, through MainController.printRefund.
        /// </summary>
        public void refundSucced(RefundResult refundResult, int type)
        {
            DialogManage.getInstance().showToast("退款成功！", 2);

            TradeData td = null;

            switch (type)
            {
                // Returns to the authorization screen when the authorization flag is set,
                // otherwise to the trade list with isBackTrade set; the authorization flag is
                // cleared in both cases.
                case 0:
                    if (CashierPool.isAuthorizationTrade)
                    {
                        MxUiManage.getInstance().showChildForm<FormChild, ChildAuthorization>();
                    }
                    else
                    {
                        CashierPool.isBackTrade = true;
                        MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>();
                    }
                    CashierPool.isAuthorizationTrade = false;
                    td = CashierPool.CUR_TRADE;
                    break;
                case 1:
                    // When the dialog is not visible nothing here runs, and td stays null for the
                    // print call below.
                    if (shortcutRefundDialog != null && shortcutRefundDialog.Visible)
                    {
                        closeShortcutRefund();

                        if (CashierPool.curRefundTrade == null)
                        {
                            DialogManage.getInstance().showToast("打印数据异常，请检查数据是否正常", 2);
                            return;
                        }

                        td = CashierPool.curRefundTrade;

                        // The screen changes only when the trade-detail screen is showing the same
                        // TradeId that was just refunded.
                        if (MxUiManage.getInstance().currChildForm is ChildTradeDetail && CashierPool.CUR_TRADE != null && td.TradeId == CashierPool.CUR_TRADE.TradeId)
                        {
                            if (CashierPool.isAuthorizationTrade)
                            {
                                MxUiManage.getInstance().showChildForm<FormChild, ChildAuthorization>();
                            }
                            else
                            {
                                CashierPool.isBackTrade = true;
                                MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>();
                            }
                            CashierPool.isAuthorizationTrade = false;
                        }
                    }
                    break;
                case 2:
                    if (CashierPool.curRefundTrade == null)
                    {
                        DialogManage.getInstance().showToast("打印数据异常，请检查数据是否正常", 2);
                        return;
                    }
                    td = CashierPool.curRefundTrade;
                    break;
            }

            // This check comes after the screen changes above, so navigation has already happened
            // even when nothing is printed.
            if (refundResult == null)
            {
                DialogManage.getInstance().showToast("打印数据异常", 2);
                return;
            }

            MainController.getInstance().printRefund(refundResult.RefundInfo, td, refundResult.MemberInfo, false);
        }

        /// <summary>
        /// Types 0 and 1 warn about the network, close the shortcut dialog if it is visible and
        /// show the trade list; type 2 shows the order screen and sends it message 2; any other
        /// type does nothing.
        /// </summary>
        public void refundException(int type)
        {
            switch (type)
            {
                case 0:
                case 1:
                    DialogManage.getInstance().showMessageDialog("网络好像出现了点问题，为了保证不重复退款，前往流水列表刷新流水查看是否退款成功。");

                    if (shortcutRefundDialog != null && shortcutRefundDialog.Visible)
                    {
                        closeShortcutRefund();
                    }

                    MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>();
                    break;
                case 2:
                    MxUiManage.getInstance().showChildForm<FormMain, ChildOrder>();
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    break;
            }
        }

        /// <summary>
        /// Guards run in order: record present, PosType 2, pay type not union_offline, PayStatus
        /// OPERATE_SUCCESS, and RelevancePosType not 4; the first one that fails shows a toast and
        /// ends the call.
        /// </summary>
        public void authRevoke(TradeData data)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);

                return;
            }

            if (data.PosType != 2)
            {
                DialogManage.getInstance().showToast("非预授权请求流水无法操作", 2);

                return;
            }

            if (data.PayType.Equals("union_offline"))
            {
                DialogManage.getInstance().showToast("客户端无法处理pos端银联预授权流水", 2);

                return;
            }

            if (!data.PayStatus.Equals("OPERATE_SUCCESS"))
            {
                DialogManage.getInstance().showToast("操作失败", 2);

                return;
            }

            if (data.RelevancePosType == 4)
            {
                DialogManage.getInstance().showToast("该流水已消费", 2);

                return;
            }

            // Called through getInstance() so that the proxy applies the pay_refund permission
            // attribute on doAuthRevoke.
            getInstance().doAuthRevoke(data);
        }

        [CheckPermission(permission = "pay_refund")]//控制权限,次方法需要验证权限才可以执行
        public void doAuthRevoke(TradeData data)
        {
            DialogManage.getInstance().showConfirmDialog("是否确认预授权请求撤销？", (bool b) =>//确认预授权请求撤销
            {
                if (b)//退款
                {
                    // A revoke refunds the whole IncomeAmount, formatted back into a string, with
                    // an empty reason and false for the shortcut flag.
                    HttpAction.refund(data.TradeId, DecimalUtil.decimal2String(data.IncomeAmount), data.PayType, "预授权请求撤销中", "", 0, false);
                }
            });
        }

        /// <summary>
        /// Uses the same record guards as authRevoke, then checks the amounts: authAmount must be
        /// above zero and at most IncomeAmount, and the optional non-discount amount must be at
        /// most authAmount. With IncomeAmount 100 and authAmount 60, a non-discount amount of 70 is
        /// refused and 20 is accepted.
        /// </summary>
        public void authFinish(TradeData data, string authAmount, string unDiscountAmountStr = "")
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);

                return;
            }

            if (data.PosType != 2)
            {
                DialogManage.getInstance().showToast("非预授权请求流水无法操作", 2);

                return;
            }

            if (data.PayType.Equals("union_offline"))
            {
                DialogManage.getInstance().showToast("客户端无法处理pos端银联预授权流水", 2);

                return;
            }

            if (!data.PayStatus.Equals("OPERATE_SUCCESS"))
            {
                DialogManage.getInstance().showToast("操作失败", 2);

                return;
            }

            if (data.RelevancePosType == 4)
            {
                DialogManage.getInstance().showToast("该流水已消费", 2);

                return;
            }

            if (string.IsNullOrEmpty(authAmount))
            {
                DialogManage.getInstance().showToast("请输入消费金额", 2);

                return;
            }

            decimal authAmountDc = DecimalUtil.getDecimal(authAmount);

            if (authAmountDc.CompareTo(0) <= 0)
            {
                DialogManage.getInstance().showToast("请输入大于0的消费金额", 2);

                return;
            }

            if (authAmountDc.CompareTo(data.IncomeAmount) > 0)
            {
                DialogManage.getInstance().showToast("消费金额不能大于总金额", 2);

                return;
            }

            // An empty unDiscountAmountStr counts as 0, which passes the check below and is not
            // copied into PayData.
            decimal unDiscountAmount = 0;
            if (!string.IsNullOrEmpty(unDiscountAmountStr))
            {
                unDiscountAmount = DecimalUtil.getDecimal(unDiscountAmountStr);
            }

            if (unDiscountAmount.CompareTo(authAmountDc) > 0)
            {
                DialogManage.getInstance().showToast("不打折金额不能大于消费金额", 2);

                return;
            }

            DialogManage.getInstance().showConfirmDialog("是否确认预授权完成？", (bool b) =>
            {
                if (b)
                {
                    // The completion is sent as a new payment rather than a refund, with PosType
                    // 4, OldTradeId pointing at the pre-authorization record, and authAmount
                    // passed on exactly as typed.
                    PayData payData = new PayData();
                    payData.PayAmount = authAmount;

                    if (unDiscountAmount.CompareTo(0) > 0)
                    {
                        payData.UnDiscountAmount = unDiscountAmountStr;
                    }

                    payData.PayType = data.PayType;
                    payData.PosType = 4;
                    payData.OldTradeId = data.TradeId;
                    payData.MemberId = data.MemberId;

                    MainController.getInstance().goPay(payData);
                }
            });
        }

        [LimitClickAttribute(second = 3)]
        public void printTrade(TradeData data)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);
                return;
            }

            // Records from the gas module print through the gas-order routine; every other module
            // uses printAndPlayVoice.
            if (data.Module.Equals("gas"))
            {
                //打印交易小票
                MainController.getInstance().printAndPlayVoiceGasOrder(data, false, false, true, true);
            }
            else
            {
                MainController.getInstance().printAndPlayVoice(data, true, false, true);
            }
        }

        /// <summary>
        /// Prints one receipt for each RefundList entry whose RefundStatus is 1 or 3; null entries
        /// and other statuses are skipped, so a non-empty list can still print nothing.
        /// </summary>
        public void printRefund(TradeData data)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);
                return;
            }

            if (data.RefundList == null || data.RefundList.Count == 0)
            {
                DialogManage.getInstance().showToast("当前无退款记录，不可打印", 2);

                return;
            }

            foreach (RefundData rdata in data.RefundList)
            {
                if (rdata != null)
                {
                    if (rdata.RefundStatus == 1 || rdata.RefundStatus == 3)
                    {
                        MainController.getInstance().printRefund(rdata, data, data.MemberInfo, true);
                    }
                }
            }
        }

        [CheckPermission(permission = "invoice_open")]//控制权限,次方法需要验证权限才可以执行
        public void showOpenInvoice(TradeData tradeData)
        {
            if (tradeData == null)
            {
                DialogManage.getInstance().showToast("流水数据为空，请检查数据是否正常", 2);
                return;
            }

            // A new dialog is created on every call and replaces the reference that
            // checkInvoiceStatus and applyInvoiceSucceed forward to.
            openInvoiceDialog = new OpenInvoiceDialog();
            openInvoiceDialog.show(tradeData);
        }

        /// <summary>
        /// Both invoice callbacks are ignored when no invoice dialog has been opened.
        /// </summary>
        public void checkInvoiceStatus(bool isOpen)
        {
            openInvoiceDialog?.checkInvoiceStatus(isOpen);
        }

        public void applyInvoiceSucceed(int type)
        {
            openInvoiceDialog?.applyInvoiceSucceed(type);
        }

        [CheckPermission(permission = "pay_refund")]//控制权限,次方法需要验证权限才可以执行
        public void showRefundProductDialog(OrderData data)
        {
            // Unlike shortcutRefund, this does not toggle: a visible dialog is left as it is and
            // no second one opens.
            if (refundProductDialog == null || refundProductDialog.Visible == false)
            {
                refundProductDialog = new RefundProductDialog();
                refundProductDialog.show(data);
            }
        }
    }
}
