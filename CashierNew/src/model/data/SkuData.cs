/*
 * Models coupon SKU data as a list of goods details, where each detail has an id, a name, a
 * quantity and a price. Property names keep their underscores as they stand.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 优惠券sku数据
    /// </summary>
    public class SkuData
    {
        /// <summary>
        /// Not created here, so a coupon can arrive with no list at all rather than an empty one.
        /// </summary>
        private List<SkuDetailData> goods_detail;

        public List<SkuDetailData> Goods_detail
        {
            get { return goods_detail; }
            set { goods_detail = value; }
        }
    }
    public class SkuDetailData
    {
        private string goods_id;

        public string Goods_id
        {
            get { return goods_id; }
            set { goods_id = value; }
        }

        private string goods_name;

        public string Goods_name
        {
            get { return goods_name; }
            set { goods_name = value; }
        }
        /// <summary>
        /// Quantity and price both start at 0 when they are missing.
        /// </summary>
        private int quantity;

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// An int, whereas WxCouponSkuData.Price is a decimal, so copying a value from there into
        /// here needs a cast.
        /// </summary>
        private int price;

        public int Price
        {
            get { return price; }
            set { price = value; }
        }
    }
}
