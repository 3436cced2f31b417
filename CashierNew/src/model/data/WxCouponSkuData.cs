/*
 * Holds one coupon SKU: its ids, name, barcode, creation time, decimal price, type, source type, a
 * count and an add flag, and can copy itself. Clone makes a shallow copy. Every field is a value
 * type or a string, so a copy can change Count or IsAdd without touching the original.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 优惠券sku
    /// </summary>
    public class WxCouponSkuData:ICloneable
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
        private string skuName;

        public string SkuName
        {
            get { return skuName; }
            set { skuName = value; }
        }
        private string barcode;

        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// A decimal, so it keeps exact fractional amounts; SkuDetailData.Price is an int.
        /// </summary>
        private decimal price;

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        private int sourceType;

        public int SourceType
        {
            get { return sourceType; }
            set { sourceType = value; }
        }

        /// <summary>
        /// Count starts at 0 and IsAdd starts at false.
        /// </summary>
        private int count;

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        private bool isAdd;

        public bool IsAdd
        {
            get { return isAdd; }
            set { isAdd = value; }
        }
        #region ICloneable 成员

        /// <summary>
        /// MemberwiseClone copies all field values into a new object of the same runtime type, so
        /// the cast succeeds and the result is never null.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as WxCouponSkuData;
        }

        #endregion
    }
}
