/*
 * A shop that a coupon is limited to, with the id and name both stored as strings.
 */
namespace CashierNew.application.model.data
{
    public class LimitShop
    {
        private string shopId;

        public string ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private string shopName;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
    }
}
