/*
 * Describes one line item of an order, tied to its order, merchant, member, shop, package and
 * product by long identifiers. Prices, totals, discounts and costs are held as strings and counts
 * as ints, and nothing here computes or checks them, so any total such as Count times Price is up
 * to the caller. The class is only get/set properties, and reference members such as ExtendForm
 * stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class OrderDetailData
    {
        private long detailId;

        public long DetailId
        {
            get { return detailId; }
            set { detailId = value; }
        }
        private long orderId;

        public long OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
        private long merchantId;

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }
        private long memberId;

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }
        private long packageId;

        public long PackageId
        {
            get { return packageId; }
            set { packageId = value; }
        }
        private long parentId;

        public long ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }
        /// <summary>
        /// ProductCateGoryId, CouponTatal and ProeuctDiscountAmount are public member names that
        /// other code refers to, so renaming one changes every reference to it.
        /// </summary>
        private long productCateGoryId;

        public long ProductCateGoryId
        {
            get { return productCateGoryId; }
            set { productCateGoryId = value; }
        }
        private long shopId;

        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private long spuId;

        public long SpuId
        {
            get { return spuId; }
            set { spuId = value; }
        }
        private string spuName;

        public string SpuName
        {
            get { return spuName; }
            set { spuName = value; }
        }
        /// <summary>
        /// PriceTotal, CancelAmount, CouponTatal and the other money members below are strings;
        /// parsing is left to the reader, and a null or empty value is not replaced here.
        /// </summary>
        private string priceTotal;

        public string PriceTotal
        {
            get { return priceTotal; }
            set { priceTotal = value; }
        }
        private string cancelAmount;

        public string CancelAmount
        {
            get { return cancelAmount; }
            set { cancelAmount = value; }
        }
        private string couponTatal;

        public string CouponTatal
        {
            get { return couponTatal; }
            set { couponTatal = value; }
        }
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// Count, CancelCount and RefundCount are independent ints; nothing here keeps CancelCount
        /// or RefundCount at or below Count.
        /// </summary>
        private int count;

        public int Count
        {
            get { return count; }
            set { count = value; }
        }
        private int boxNum;

        public int BoxNum
        {
            get { return boxNum; }
            set { boxNum = value; }
        }
        private int cancelCount;

        public int CancelCount
        {
            get { return cancelCount; }
            set { cancelCount = value; }
        }
        private string imageUrl;

        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }
        /// <summary>
        /// IsOrderDiscount is an int flag, so it is compared numerically rather than used as a
        /// bool.
        /// </summary>
        private int isOrderDiscount;

        public int IsOrderDiscount
        {
            get { return isOrderDiscount; }
            set { isOrderDiscount = value; }
        }
        private string module;

        public string Module
        {
            get { return module; }
            set { module = value; }
        }
        private string orderCoupon;

        public string OrderCoupon
        {
            get { return orderCoupon; }
            set { orderCoupon = value; }
        }
        private string orderCouponTotal;

        public string OrderCouponTotal
        {
            get { return orderCouponTotal; }
            set { orderCouponTotal = value; }
        }
        private string orderPrice;

        public string OrderPrice
        {
            get { return orderPrice; }
            set { orderPrice = value; }
        }
        private string originalPrice;

        public string OriginalPrice
        {
            get { return originalPrice; }
            set { originalPrice = value; }
        }
        /// <summary>
        /// PackageType is a plain int code that nothing in this class interprets.
        /// </summary>
        private int packageType;

        public int PackageType
        {
            get { return packageType; }
            set { packageType = value; }
        }
        private string price;

        public string Price
        {
            get { return price; }
            set { price = value; }
        }
        private string productCategoryName;

        public string ProductCategoryName
        {
            get { return productCategoryName; }
            set { productCategoryName = value; }
        }
        private string productDirectCoupon;

        public string ProductDirectCoupon
        {
            get { return productDirectCoupon; }
            set { productDirectCoupon = value; }
        }
        private string productDiscount;

        public string ProductDiscount
        {
            get { return productDiscount; }
            set { productDiscount = value; }
        }
        private string proeuctDiscountAmount;

        public string ProeuctDiscountAmount
        {
            get { return proeuctDiscountAmount; }
            set { proeuctDiscountAmount = value; }
        }
        private string propertiesText;

        public string PropertiesText
        {
            get { return propertiesText; }
            set { propertiesText = value; }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string skuBarCode;

        public string SkuBarCode
        {
            get { return skuBarCode; }
            set { skuBarCode = value; }
        }
        private string skuCost;

        public string SkuCost
        {
            get { return skuCost; }
            set { skuCost = value; }
        }
        private string skuSpecString;

        public string SkuSpecString
        {
            get { return skuSpecString; }
            set { skuSpecString = value; }
        }
        private string skuSystemCode;

        public string SkuSystemCode
        {
            get { return skuSystemCode; }
            set { skuSystemCode = value; }
        }
        private string skuUserCode;

        public string SkuUserCode
        {
            get { return skuUserCode; }
            set { skuUserCode = value; }
        }
        private string spuSystemCode;

        public string SpuSystemCode
        {
            get { return spuSystemCode; }
            set { spuSystemCode = value; }
        }
        private string spuUserCode;

        public string SpuUserCode
        {
            get { return spuUserCode; }
            set { spuUserCode = value; }
        }
        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// ExtendForm uses the same ExtendFormData element type as the order-level list in
        /// OrderData.
        /// </summary>
        private List<ExtendFormData> extendForm;

        public List<ExtendFormData> ExtendForm
        {
            get { return extendForm; }
            set { extendForm = value; }
        }

        /// <summary>
        /// Like every long id here, MakingId is 0 when never set, so 0 cannot be told apart from an
        /// unset id.
        /// </summary>
        private long makingId;

        public long MakingId
        {
            get { return makingId; }
            set { makingId = value; }
        }

        private int refundCount;

        public int RefundCount
        {
            get { return refundCount; }
            set { refundCount = value; }
        }
        /// <summary>
        /// RefundCountTemp is a second refund count kept apart from RefundCount; the class never
        /// copies one into the other.
        /// </summary>
        private int refundCountTemp;

        public int RefundCountTemp
        {
            get { return refundCountTemp; }
            set { refundCountTemp = value; }
        }
        private string refundTime;

        public string RefundTime
        {
            get { return refundTime; }
            set { refundTime = value; }
        }
        private String gunName;
        public String GunName
        {
            get { return gunName; }
            set { gunName = value; }
        }

        /// <summary>
        /// PrintIndex and PrintAllCount are plain ints with no link enforced here, e.g. nothing
        /// stops PrintIndex exceeding PrintAllCount.
        /// </summary>
        private int printIndex;

        public int PrintIndex
        {
            get { return printIndex; }
            set { printIndex = value; }
        }

        private int printAllCount;
        public int PrintAllCount
        {
            get { return printAllCount; }
            set { printAllCount = value; }
        }
    }
}
