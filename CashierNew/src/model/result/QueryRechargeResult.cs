/*
 * Wraps a single list of RechargeData with no paging counts, unlike the other query results here;
 * the list is null until set.
 */
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class QueryRechargeResult
    {
        private List<RechargeData> rechargeList;

        public List<RechargeData> RechargeList
        {
            get { return this.rechargeList; }
            set { this.rechargeList = value; }
        }
    }
}
