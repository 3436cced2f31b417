/*
 * Groups the deposited items of one deposit order under the depositor's nickname and the order's
 * creation time. The item list is null until assigned, and each item carries its own state and
 * history, so the order itself holds no totals.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// A deposit order with its items (the deposit slip).
    /// </summary>
    public class SaveOrderDetailData
    {
        private string nickname;

        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private List<SaveItemData> productList;

        public List<SaveItemData> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }
    }
}
