/*
 * Gates checkout actions by permission: each method carries a permission key and only runs the
 * given action, so the check comes from the Policy Injection proxy returned by getInstance.
 */
using CashierNew.application.app.attribute;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;

namespace CashierNew.application.app.controller
{
	internal class PayPermissionController : MarshalByRefObject
	{
		private static PayPermissionController instance;

		public static PayPermissionController getInstance()
		{
			if (instance == null)
			{
				instance = PolicyInjection.Create<PayPermissionController>();
			}
			return instance;
		}

		[CheckPermission(permission = "cashier")]
		public void checkoutByCashier(Action action = null)
		{
			if (action != null)
			{
				action();
			}
		}

		[CheckPermission(permission = "gas_pay_amount")]
		public void checkoutByGas(Action action = null)
		{
			if (action != null)
			{
				action();
			}
		}
	}
}
