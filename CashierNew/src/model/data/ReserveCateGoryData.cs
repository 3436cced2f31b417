/*
 * Describes one category with its own id, merchant and shop ids, a parent id, a name, a sort value
 * and a status. The class has no access modifier, so it is internal to the assembly; every int and
 * long starts at 0, so an unset ParentId looks the same as a parent id of 0.
 */
namespace CashierNew.application.model.data
{
    class ReserveCategoryData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private long merchantId;

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }
        private long shopId;

        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private long parentId;

        public long ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }
        private string categoryName;

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }
        private int sort;

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
