/*
 * Pairs a list of ExpressData entries with one ThirdDeliverStatusData value; neither field has an
 * initializer, so both are null until set.
 */
using CashierNew.application.model.data;
using System.Collections.Generic;

namespace CashierNew.application.model.result
{
    public class QueryExpressResult
    {
        private ThirdDeliverStatusData thirdPartyDeliver;
        private List<ExpressData> companyList;

        public List<ExpressData> CompanyList { get => companyList; set => companyList = value; }
        public ThirdDeliverStatusData ThirdPartyDeliver { get => thirdPartyDeliver; set => thirdPartyDeliver = value; }
    }
}
