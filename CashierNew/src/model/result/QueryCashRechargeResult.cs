/*
 * Wraps a single RechargeData value behind a property; it is null until set.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class QueryCashRechargeResult
    {
        private RechargeData rechargeData;

        public RechargeData RechargeData { get => rechargeData; set => rechargeData = value; }
    }
}
