/*
 * Opens, refreshes and closes the order detail and after-sale dialogs, keeping the last one of
 * each in a field so later calls can close or replace it. refreshOrderDetailDialog reloads an
 * order only when the visible detail dialog shows that same order. dealAfterSaleOrder loads the
 * refund log before it builds its dialog.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.app.controller
{
	internal class OrderController : MarshalByRefObject
	{
		private static OrderController instance;

		private OrderDetailDialog orderDetailDialog;

		private AfterSaleOrderDialog afterSaleOrderDialog;

		public static OrderController getInstance()
		{
			if (instance == null)
			{
				instance = PolicyInjection.Create<OrderController>();
			}
			return instance;
		}

		public void showOrderDetailDialog(OrderData data, bool isShowAfterSale = false)
		{
			orderDetailDialog = new OrderDetailDialog(data, isShowAfterSale);
			orderDetailDialog.Show();
		}

		public void refreshOrderDetailDialog(long orderId, bool isShowAfterSale = false)
		{
			// This runs even when no refresh follows. Example: with order 42 shown, the query's
			// OrderList[0] reopens the dialog; a null or empty result leaves the old dialog open.
			afterSaleOrderDialog?.Close();
			if (this.orderDetailDialog != null && this.orderDetailDialog.Visible && this.orderDetailDialog.getOrderData()?.OrderId == orderId)
			{
				HttpAction.queryOrder(new SearchOrder
				{
					OrderId = orderId
				}, 3, delegate(QueryOrderListResult result)
				{
					if (result != null && result.OrderList != null && result.OrderList.Count > 0)
					{
						// The handler is attached before Close, so the new dialog is created only
						// after the old one has closed; showOrderDetailDialog then overwrites the
						// field.
						orderDetailDialog.FormClosed += delegate
						{
							showOrderDetailDialog(result.OrderList[0], isShowAfterSale);
                        };
                        orderDetailDialog.Close();
					}
				});
			}
		}

		public void closeOrderDetailDialog()
		{
			afterSaleOrderDialog?.Close();
            orderDetailDialog?.Close();
		}

		public void takeoutRedeployOrder(TakeoutRedeployOrderResult data)
		{
			// Only the takeOut module triggers the spoken alert, and null data is ignored.
			if (data != null && data.Module.Equals("takeOut"))
			{
				SoundUtil.playSoundSingle("你有外送订单无骑手接单,请重新发起配送", 1);
			}
		}

		public void dealAfterSaleOrder(OrderData orderData)
		{
			if (orderData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请刷新重试", 2);
				return;
			}
			// A visible after-sale dialog blocks a new request; the dialog itself is created in
			// the callback, after the refund log arrives.
			if (afterSaleOrderDialog == null || !afterSaleOrderDialog.Visible)
			{
				HttpAction.getOrderApplyForRefundLog(orderData.OrderId, delegate(List<AfterSaleOrderData> afterSaleOrderDatas)
				{
					afterSaleOrderDialog = new AfterSaleOrderDialog();
					afterSaleOrderDialog.show(afterSaleOrderDatas);
				});
			}
		}
	}
}
