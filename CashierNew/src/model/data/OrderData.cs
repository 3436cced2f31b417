/*
 * Models one order: identifiers, money amounts kept as strings, integer status codes, customer and
 * address fields, and nested lists of line items, delivery records, trades and extension forms.
 * Most members are plain get/set properties whose reference values stay null until assigned. Three
 * pieces derive data: the ExpecteArriveTime getter reshapes the stored arrival time on every read,
 * getStatusText turns AfterSaleStatus, AcceptStatus, Module and DeliverStatus into a display
 * label, and isRedeployOrder checks the delivery record that getDeliverInfo picks. Nothing is
 * cached, so each call recomputes from the current field values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierNew.application.model.data
{
    public class OrderData
    {
        private long orderId;

        public long OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
        private long tradeId;

        public long TradeId
        {
            get { return tradeId; }
            set { tradeId = value; }
        }
        private string module;

        public string Module
        {
            get { return module; }
            set { module = value; }
        }
        private int dailySerialNumber;

        public int DailySerialNumber
        {
            get { return dailySerialNumber; }
            set { dailySerialNumber = value; }
        }
        private string username;

        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        private int peopleCount;

        public int PeopleCount
        {
            get { return peopleCount; }
            set { peopleCount = value; }
        }
        private int productCount;

        public int ProductCount
        {
            get { return productCount; }
            set { productCount = value; }
        }
        /// <summary>
        /// This amount and OrderAmount, PackageAmount, Freight, Postage and OriginProductAmount are
        /// strings, so any arithmetic on them needs parsing by the caller.
        /// </summary>
        private string productAmount;

        public string ProductAmount
        {
            get { return productAmount; }
            set { productAmount = value; }
        }
        private string orderAmount;

        public string OrderAmount
        {
            get { return orderAmount; }
            set { orderAmount = value; }
        }
        private string packageAmount;

        public string PackageAmount
        {
            get { return packageAmount; }
            set { packageAmount = value; }
        }
        private string freight;

        public string Freight
        {
            get { return freight; }
            set { freight = value; }
        }
        private string postage;

        public string Postage
        {
            get { return postage; }
            set { postage = value; }
        }
        /// <summary>
        /// AcceptStatus, OrderStatus, DeliverStatus and AfterSaleStatus are raw integer codes;
        /// getStatusText tests specific values of them, so changing what a code means changes the
        /// labels it produces.
        /// </summary>
        private int acceptStatus;

        public int AcceptStatus
        {
            get { return acceptStatus; }
            set { acceptStatus = value; }
        }
        private int orderStatus;

        public int OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }
        private int payStatus;

        public int PayStatus
        {
            get { return payStatus; }
            set { payStatus = value; }
        }
        private int deliverStatus;

        public int DeliverStatus
        {
            get { return deliverStatus; }
            set { deliverStatus = value; }
        }
        private int deliverPayType;

        public int DeliverPayType
        {
            get { return deliverPayType; }
            set { deliverPayType = value; }
        }
        private int afterSaleStatus;

        public int AfterSaleStatus
        {
            get { return afterSaleStatus; }
            set { afterSaleStatus = value; }
        }
        private int orderTimes;

        public int OrderTimes
        {
            get { return orderTimes; }
            set { orderTimes = value; }
        }
        private string nickname;

        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }
        private string telephone;

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
        private string province;

        public string Province
        {
            get { return province; }
            set { province = value; }
        }
        private string city;

        public string City
        {
            get { return city; }
            set { city = value; }
        }
        private string area;

        public string Area
        {
            get { return area; }
            set { area = value; }
        }
        private string address;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        private string bookingTime;

        public string BookingTime
        {
            get { return bookingTime; }
            set { bookingTime = value; }
        }
        /// <summary>
        /// Holds the raw arrival time; the setter stores it untouched and only the getter reshapes
        /// it.
        /// </summary>
        private string expecteArriveTime;

        public string ExpecteArriveTime
        {
            get
            {
                // A null stored value reads back as an empty string rather than null.
                if (expecteArriveTime != null)
                {
                    // An all-zero timestamp counts as no set time and reads as the text for
                    // deliver as soon as possible.
                    if (!expecteArriveTime.Equals("0000-00-00 00:00:00"))
                    {
                        // Longer values are cut to their first 16 characters, e.g. a 19-character
                        // "yyyy-MM-dd HH:mm:ss" string loses its ":ss"; anything of 16 characters
                        // or fewer is returned as stored.
                        if (expecteArriveTime.Length <= 16)
                        {
                            return this.expecteArriveTime;
                        }
                        else
                        {
                            return this.expecteArriveTime.Substring(0, 16);
                        }
                    }
                    else
                    {
                        return "尽快送达";
                    }
                }
                return "";
            }
            set { this.expecteArriveTime = value; }
        }
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string refundReason;

        public string RefundReason
        {
            get { return refundReason; }
            set { refundReason = value; }
        }
        private string areaBlockName;

        public string AreaBlockName
        {
            get { return areaBlockName; }
            set { areaBlockName = value; }
        }
        private string apiOrderStatusText;

        public string ApiOrderStatusText
        {
            get { return apiOrderStatusText; }
            set { apiOrderStatusText = value; }
        }
        private int apiOrderStatus;

        public int ApiOrderStatus
        {
            get { return apiOrderStatus; }
            set { apiOrderStatus = value; }
        }
        private string latitude;

        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        private string longitude;

        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
        private string refuseTime;

        public string RefuseTime
        {
            get { return refuseTime; }
            set { refuseTime = value; }
        }
        private string finishTime;

        public string FinishTime
        {
            get { return finishTime; }
            set { finishTime = value; }
        }
        private int printCount;

        public int PrintCount
        {
            get { return printCount; }
            set { printCount = value; }
        }
        /// <summary>
        /// DetailList, RefundDetailList, DeliverInfo, ExtendForm and TradeRefundDataList have no
        /// initializer, so they are null until assigned; getDeliverInfo copes with a null
        /// DeliverInfo, other readers must check.
        /// </summary>
        private List<OrderDetailData> detailList;

        public List<OrderDetailData> DetailList
        {
            get { return detailList; }
            set { detailList = value; }
        }
        private MemberData memberInfo;

        public MemberData MemberInfo
        {
            get { return memberInfo; }
            set { memberInfo = value; }
        }
        private RemindData remindInfo;

        public RemindData RemindInfo
        {
            get { return remindInfo; }
            set { remindInfo = value; }
        }
        private TradeData tradeInfo;

        public TradeData TradeInfo
        {
            get { return tradeInfo; }
            set { tradeInfo = value; }
        }
        private List<ExtendFormData> extendForm;

        public List<ExtendFormData> ExtendForm
        {
            get { return extendForm; }
            set { extendForm = value; }
        }
        private string afterSaleStatusText;

        public string AfterSaleStatusText
        {
            get { return afterSaleStatusText; }
            set { afterSaleStatusText = value; }
        }
        private string deliverStatusText;

        public string DeliverStatusText
        {
            get { return deliverStatusText; }
            set { deliverStatusText = value; }
        }
        private long shopId;

        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private int deliverType;

        public int DeliverType
        {
            get { return deliverType; }
            set { deliverType = value; }
        }
        private string expressNo;

        public string ExpressNo
        {
            get { return expressNo; }
            set { expressNo = value; }
        }
        /// <summary>
        /// The property and its element type share the name DeliverInfo, so inside this class the
        /// bare name means the property in expressions and the type in declarations, as
        /// getDeliverInfo shows.
        /// </summary>
        private List<DeliverInfo> deliverInfo;

        public List<DeliverInfo> DeliverInfo
        {
            get { return deliverInfo; }
            set { deliverInfo = value; }
        }
        private string expressName;

        public string ExpressName
        {
            get { return expressName; }
            set { expressName = value; }
        }
        private List<OrderDetailData> refundDetailList;

        public List<OrderDetailData> RefundDetailList
        {
            get { return refundDetailList; }
            set { refundDetailList = value; }
        }
        private List<TradeData> tradeRefundDataList;

        public List<TradeData> TradeRefundDataList
        {
            get { return tradeRefundDataList; }
            set {tradeRefundDataList = value ; }
        }
        private string merchantRemark;

        public string MerchantRemark
        {
            get { return merchantRemark; }
            set { merchantRemark = value; }
        }
        private string originProductAmount;

        public string OriginProductAmount
        {
            get { return originProductAmount; }
            set { originProductAmount = value; }
        }

        private GroupInfoData groupInfo;

        public GroupInfoData GroupInfo
        {
            get { return groupInfo; }
            set { groupInfo = value; }
        }

        /// <summary>
        /// IsAfterSale is an int, not a bool, so it is compared numerically rather than used
        /// directly as a condition.
        /// </summary>
        private int isAfterSale;

        public int IsAfterSale
        {
            get { return isAfterSale; }
            set { isAfterSale = value; }
        }

        private String afterSaleForStatusText;

        public string AfterSaleForStatusText
        {
            get { return afterSaleForStatusText; }
            set { afterSaleForStatusText = value; }
        }

        /// <summary>
        /// Builds a display label from the status codes; any combination not matched below yields
        /// an empty string, e.g. AcceptStatus 3 with AfterSaleStatus 0.
        /// </summary>
        public string getStatusText()
        {
            string temp = "";
            // AfterSaleStatus 2 always returns here: AcceptStatus 2 gives the refused-order label,
            // AcceptStatus 1 with OrderStatus 2 gives the merchant-cancelled label, and any other
            // pair gives an empty string.
            if (this.AfterSaleStatus == 2)
            {
                if (this.AcceptStatus == 2)
                {
                    temp = "拒绝订单";
                }
                else if(this.AcceptStatus==1 && this.OrderStatus == 2)
                {
                    temp = "商户取消订单";
                }
                return temp;
            }
            if (this.AcceptStatus == 0)
            {
                temp = "等待接单";
            }else if (this.AcceptStatus == 1)
            {
                // Module must be non-null on this path because Equals is called on it. Example:
                // "takeOut" with DeliverStatus 5 gives the delivery-completed label, "selfTake"
                // with 5 the self-pickup-completed label, and any other accepted order, such as
                // "takeOut" with DeliverStatus 3, falls through to the accepted label.
                if (this.Module.Equals("takeOut") && this.DeliverStatus == 2)
                {
                    temp = "待配送";
                }
                else if (this.Module.Equals("takeOut") && this.DeliverStatus == 5)
                {
                    temp = "完成配送";
                }
                else if (this.Module.Equals("selfTake") && this.DeliverStatus == 5)
                {
                    temp = "完成自取";
                }
                else
                {
                    temp = "已接单";
                }
            }
            return temp;
        }

        /// <summary>
        /// Picks one delivery record: null when DeliverInfo is null or empty, the only entry when
        /// there is one, and otherwise the entry with the latest CreateTime.
        /// </summary>
        public DeliverInfo getDeliverInfo()
        {
            // For a null list the null-conditional Count yields null, which compares false against
            // both 1 and greater than 1, so a null list reaches the final branch and returns null.
            if (this.DeliverInfo?.Count == 1)
            {
                return this.DeliverInfo[0];
            }
            else if(this.DeliverInfo?.Count > 1)
            {
                DeliverInfo temp = null;
                try
                {
                    // Sorts a copy by CreateTime parsed with the current culture, newest first,
                    // and takes the head; the stable sort keeps the earlier list entry among equal
                    // times. If any CreateTime is null or unparseable, DateTime.Parse throws and
                    // the catch returns the last list entry instead, e.g. records [a, b, c] with
                    // one bad time give c.
                    temp = this.DeliverInfo.OrderByDescending(r => DateTime.Parse(r.CreateTime)).ToList()[0];
                }
                catch
                {
                    temp = this.DeliverInfo[this.DeliverInfo.Count - 1];
                }

                return temp;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// True only when the record from getDeliverInfo has OrderStatus 10 and DriverStatus -1, -2
        /// or 15; no record gives false. getDeliverInfo is called again for each test and re-sorts
        /// every time, so all tests see the same record only while DeliverInfo is not changed
        /// between calls.
        /// </summary>
        public bool isRedeployOrder()
        {
            if (this.getDeliverInfo() != null && this.getDeliverInfo().OrderStatus == 10)
            {
                if (this.getDeliverInfo().DriverStatus == -1
            || this.getDeliverInfo().DriverStatus == -2
            || this.getDeliverInfo().DriverStatus == 15)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
