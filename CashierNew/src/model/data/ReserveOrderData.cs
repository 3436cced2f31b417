/*
 * Carries one reservation order from the server as plain field-backed properties, with status and
 * payment fields as integer codes and money as decimals.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// One reservation order.
    /// </summary>
    public class ReserveOrderData
    {
        /// <summary>
        /// Id, OrderId, TradeId and ReserveProductId are separate numbers, and each defaults to 0
        /// when not set.
        /// </summary>
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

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

        private long reserveProductId;

        public long ReserveProductId
        {
            get { return reserveProductId; }
            set { reserveProductId = value; }
        }

        private string reserveProductName;

        public string ReserveProductName
        {
            get { return reserveProductName; }
            set { reserveProductName = value; }
        }

        /// <summary>
        /// Kept as a string, so sorting compares text: "10" sorts before "9".
        /// </summary>
        private string reserveIndex;

        /// <summary>
        /// 当日序号
        /// </summary>
        public string ReserveIndex
        {
            get { return reserveIndex; }
            set { reserveIndex = value; }
        }

        /// <summary>
        /// The time stays a string and is never parsed here, so a value in another format passes
        /// through unchecked.
        /// </summary>
        private string reserveTime;

        /// <summary>
        /// 预约时间 "yyyy-MM-dd HH:mm"
        /// </summary>
        public string ReserveTime
        {
            get { return reserveTime; }
            set { reserveTime = value; }
        }

        private int orderNum;

        /// <summary>
        /// 预约数量
        /// </summary>
        public int OrderNum
        {
            get { return orderNum; }
            set { orderNum = value; }
        }

        private int consumePersonNum;

        /// <summary>
        /// 到店人数
        /// </summary>
        public int ConsumePersonNum
        {
            get { return consumePersonNum; }
            set { consumePersonNum = value; }
        }

        private string memberName;

        public string MemberName
        {
            get { return memberName; }
            set { memberName = value; }
        }

        private string tel;

        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private int orderStatus;

        /// <summary>
        /// 0 待接单, 1 已接单, 2 已拒绝, 3 已完成, 4 已过期, 5 已取消
        /// </summary>
        public int OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }

        private int payFrom;

        /// <summary>
        /// 1 线上支付, 其它 到店支付
        /// </summary>
        public int PayFrom
        {
            get { return payFrom; }
            set { payFrom = value; }
        }

        /// <summary>
        /// An int code, unlike the string constants of PayStatusCode. Those constants cannot be
        /// compared with this field.
        /// </summary>
        private int payStatus;

        /// <summary>
        /// 2 已支付
        /// </summary>
        public int PayStatus
        {
            get { return payStatus; }
            set { payStatus = value; }
        }

        private string payStyleTxt;

        public string PayStyleTxt
        {
            get { return payStyleTxt; }
            set { payStyleTxt = value; }
        }

        /// <summary>
        /// Decimal keeps amounts in base ten, so a sum such as 0.1 + 0.2 is exactly 0.3. Unset
        /// amounts read as 0.
        /// </summary>
        private decimal reservePrice;

        public decimal ReservePrice
        {
            get { return reservePrice; }
            set { reservePrice = value; }
        }

        private decimal totalPrice;

        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }

        private decimal payPrice;

        public decimal PayPrice
        {
            get { return payPrice; }
            set { payPrice = value; }
        }

        private decimal cardDiscount;

        public decimal CardDiscount
        {
            get { return cardDiscount; }
            set { cardDiscount = value; }
        }

        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private string finishTime;

        public string FinishTime
        {
            get { return finishTime; }
            set { finishTime = value; }
        }

        /// <summary>
        /// Stays null until set, so callers must check before iterating.
        /// </summary>
        private List<FormData> reserveFormData;

        public List<FormData> ReserveFormData
        {
            get { return reserveFormData; }
            set { reserveFormData = value; }
        }

        /// <summary>
        /// Also null until set, like the form data list above.
        /// </summary>
        private ReserveProductData product;

        public ReserveProductData Product
        {
            get { return product; }
            set { product = value; }
        }
    }
}
