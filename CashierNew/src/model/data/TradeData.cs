/*
 * Models one trade as a mutable record of raw amounts, ids and display texts, plus a few derived
 * readers used for printing and listing. Four discount fields feed the coupon logic:
 * getCouponAmount sums them, calculateOrderAmount adds them to IncomeAmount, and getCouponDetail
 * turns the positive ones into one text. IsMixed switches the gas readers and getRealPayTypeText
 * to order-level values and a fixed combined label. IsFromFacePay together with PayType decides
 * whether getPayTypeText appends a tag. Strings start empty and decimals at zero, so the derived
 * readers run on a freshly created instance without hitting null.
 */
using System;using System.Text;using System.Globalization;
using System.Collections.Generic;
using log4net;
using System.Reflection;
namespace CashierNew.application.model.data
{
    public class TradeData
    {
        /// <summary>
        /// Starts empty, and the Module getter also turns a later null back into an empty string.
        /// </summary>
        private string module = "";
        private int isPaid;
        private int refundStatus;
        private int starLevel;
        private int consumeCount;
        private int posType;
        private int printCount;
        private int type;
        private int relevancePosType;
        /// <summary>
        /// Only the value 1 has an effect in getPayTypeText; any other value leaves the pay text
        /// unchanged.
        /// </summary>
        private int isFromFacePay = 0;
        private long id;
        private long tradeId;
        private long merchantId;
        private long shopId;
        private long userId;
        private long memberId;
        private long wordRecordId;
        private long relevanceTradeId;
        private long codeId;
        private long orderId;
        private long reserveOrderId;
        /// <summary>
        /// String fields start as empty strings, so their getters return empty rather than null
        /// unless null is assigned later. Module is the only getter that guards against an assigned
        /// null.
        /// </summary>
        private string fromType = "";
        private string payType = "";
        private string payStatus = "";
        private string payTime = "";
        private string payError = "";
        private string remark = "";
        private string createTime = "";
        private string realname = "";
        private string username = "";
        private string number = "";
        private string cellphone = "";
        private string content = "";
        private string payTypeText = "";
        private string payStatusText = "";
        private string posTypeText = "";
        private string sn = "";
        private string unionMerchantId = "";
        private string unionMerchantName = "";
        private string unionTerminalId = "";
        private string unionTradeNo = "";
        private string unionReferenceNo = "";
        private string transactionId = "";
        private string gasOilTypeText = "";
        private string cardNum = "";
        private string operateTime = "";
        private string merchantUserName = "";
        private string refundId = "";
        private string refundTime = "";
        /// <summary>
        /// Decimals default to zero. getCouponDetail prints only values above zero, so a zero
        /// discount counts as absent.
        /// </summary>
        private decimal orderAmount ;
        private decimal memberCoupon ;
        private decimal activityCoupon ;
        private decimal cardCoupon ;
        private decimal pointDeduction ;
        private decimal noDiscountAmount ;
        /// <summary>
        /// Stored as set. getCouponAmount does not read this field; it recomputes the total from
        /// the four discount fields, so the two are independent values.
        /// </summary>
        private decimal couponAmount ;
        private decimal incomeAmount ;
        private decimal refundAmount ;
        private decimal amount ;
        private decimal couponFee;
        private decimal settlementTotalFee;
        /// <summary>
        /// Null until it is assigned. getSuccessRefundListCount treats null as a list with no
        /// refunds.
        /// </summary>
        private List<RefundData> refundList;
        private MemberData memberInfo;
        private List<CustomFormData> customForm = null;
        private InvoicePrintData invoicePrintData;

        private decimal giftCash;
        private decimal originProductAmount;
        private decimal productCoupon;
        private string spuName = "";
        private string gunName = "";
        private decimal principalBaseCash = 0;
        private decimal principalGiftCash = 0;
        private string payAccount = "";
        private string staffNumber ="";
        private string shopName = "";
        private decimal originalPrice;
        private decimal gasPrice;
        private decimal gasCount;
        private string unit = "";

        /// <summary>
        /// getGasIncomeAmount and getGasOrderAmount read these two order-level fields in place of
        /// IncomeAmount and OriginProductAmount when isMixed is 1.
        /// </summary>
        private decimal orderIncomeAmount;
        private decimal orderOrderAmount;
        /// <summary>
        /// getTotalRefundAmount adds this to refundAmount.
        /// </summary>
        private decimal refundCouponAmount;

        /// <summary>
        /// This list and the nested objects below start null, and nothing in this class creates
        /// them, so readers must check for null before using them.
        /// </summary>
        private List<MemberCouponsData> consumeCouponList = null;
        private string invoiceUrl = "";


        private PointTicketData pointTicket = null;

        private InvoiceCheck invoiceCheck = null;

        /// <summary>
        /// Only the value 1 switches to order-level amounts and the combined pay label; zero and
        /// every other value keep the per-trade values.
        /// </summary>
        private int isMixed=0;

        private RechargeWalletRecord walletRecord=null;

        /// <summary>
        /// Sums the member, card, activity and point-deduction discounts; with 5, 3, 2 and 0 it
        /// returns 10. ProductCoupon, CouponFee and CouponAmount are not part of this total.
        /// decimal.Add throws OverflowException rather than wrapping if the sum leaves the decimal
        /// range.
        /// </summary>
        public decimal getCouponAmount()
        {
            return decimal.Add(this.memberCoupon, decimal.Add(decimal.Add(this.cardCoupon, this.activityCoupon), this.pointDeduction));
        }
        /// <summary>
        /// The total refund is the cash refund plus the refunded coupon part, so 20 and 5 give 25.
        /// </summary>
        public decimal getTotalRefundAmount()
        {
            return decimal.Add(refundAmount, refundCouponAmount);
        }
        /// <summary>
        /// Adds one per call with no cap; the PrintCount setter can overwrite the count at any
        /// time.
        /// </summary>
        public void plusPrintCount()
        {
            this.printCount++;
        }


        /// <summary>
        /// Builds one line with a labelled segment for each discount above zero, in the fixed order
        /// member, activity, card, points. Zero and negative discounts are left out, and when none
        /// is positive the result is an empty string.
        /// </summary>
        public string getCouponDetail()
        {
            StringBuilder rStr = new StringBuilder();
            // Every segment after the member one starts with a comma, so without a member discount
            // the text would begin with a comma. In that case this flag stays true and the first
            // character is removed. Example: member 0, activity 5 and card 2 build ",activity
            // 5,card 2" before the leading comma is dropped.
            bool isFrist = true;
            if (this.memberCoupon.CompareTo(Decimal.Zero) > 0)
            {
                rStr.Append(string.Format("会员优惠{0}元", this.memberCoupon));
                isFrist = false;
            }
            if (this.activityCoupon.CompareTo(Decimal.Zero) > 0)
            {
                rStr.Append(string.Format(",活动优惠{0}元", this.activityCoupon));
            }
            if (this.cardCoupon.CompareTo(Decimal.Zero) > 0)
            {
                rStr.Append(string.Format(",卡券优惠{0}元", this.cardCoupon));
            }
            if (this.pointDeduction.CompareTo(Decimal.Zero) > 0)
            {
                rStr.Append(string.Format(",积分抵扣{0}元", this.pointDeduction));
            }
            // The Length check keeps Remove from running on an empty builder when no discount is
            // positive.
            if (isFrist && rStr.Length > 0)
            {
                rStr.Remove(0, 1);
            }
            return rStr.ToString();
        }


        public long MerchantUserId { get; set; }
        public int IsPaid
        {
            get
            {
                return this.isPaid;
            }
            set
            {
                this.isPaid = value;
            }
        }
        public int RefundStatus
        {
            get
            {
                return this.refundStatus;
            }
            set
            {
                this.refundStatus = value;
            }
        }
        public int StarLevel
        {
            get
            {
                return this.starLevel;
            }
            set
            {
                this.starLevel = value;
            }
        }
        public int ConsumeCount
        {
            get
            {
                return this.consumeCount;
            }
            set
            {
                this.consumeCount = value;
            }
        }
        public int PosType
        {
            get
            {
                return this.posType;
            }
            set
            {
                this.posType = value;
            }
        }
        public int PrintCount
        {
            get
            {
                return this.printCount;
            }
            set
            {
                this.printCount = value;
            }
        }
        public int Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public int RelevancePosType
        {
            get
            {
                return this.relevancePosType;
            }
            set
            {
                this.relevancePosType = value;
            }
        }
        public long TradeId
        {
            get
            {
                return this.tradeId;
            }
            set
            {
                this.tradeId = value;
            }
        }
        public long MerchantId
        {
            get
            {
                return this.merchantId;
            }
            set
            {
                this.merchantId = value;
            }
        }
        public long ShopId
        {
            get
            {
                return this.shopId;
            }
            set
            {
                this.shopId = value;
            }
        }
        public long UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }
        public long MemberId
        {
            get
            {
                return this.memberId;
            }
            set
            {
                this.memberId = value;
            }
        }
        public long WordRecordId
        {
            get
            {
                return this.wordRecordId;
            }
            set
            {
                this.wordRecordId = value;
            }
        }
        public string RefundId
        {
            get
            {
                return this.refundId;
            }
            set
            {
                this.refundId = value;
            }
        }

        public long RelevanceTradeId
        {
            get
            {
                return this.relevanceTradeId;
            }
            set
            {
                this.relevanceTradeId = value;
            }
        }
        public long CodeId
        {
            get
            {
                return this.codeId;
            }
            set
            {
                this.codeId = value;
            }
        }
        /// <summary>
        /// Returns an empty string even after null was assigned, so callers can compare or
        /// concatenate Module without a null check.
        /// </summary>
        public string Module
        {
            get
            {
                if (this.module != null)
                {
                    return this.module;
                }
                return "";
            }
            set
            {
                this.module = value;
            }
        }
        public string FromType
        {
            get
            {
                return this.fromType;
            }
            set
            {
                this.fromType = value;
            }
        }
        public string PayType
        {
            get
            {
                return this.payType;
            }
            set
            {
                this.payType = value;
            }
        }
        public string PayStatus
        {
            get
            {
                return this.payStatus;
            }
            set
            {
                this.payStatus = value;
            }
        }
        public string PayTime
        {
            get
            {
                return this.payTime;
            }
            set
            {
                this.payTime = value;
            }
        }
        public string PayError
        {
            get
            {
                return this.payError;
            }
            set
            {
                this.payError = value;
            }
        }
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
        public string CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }
        public string Realname
        {
            get
            {
                return this.realname;
            }
            set
            {
                this.realname = value;
            }
        }
        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }
        public string Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }
        public string Cellphone
        {
            get
            {
                return this.cellphone;
            }
            set
            {
                this.cellphone = value;
            }
        }
        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
        public string PayTypeText
        {
            get
            {
                return this.payTypeText;
            }
            set
            {
                this.payTypeText = value;
            }
        }
        public string PayStatusText
        {
            get
            {
                return this.payStatusText;
            }
            set
            {
                this.payStatusText = value;
            }
        }
        public string PosTypeText
        {
            get
            {
                return this.posTypeText;
            }
            set
            {
                this.posTypeText = value;
            }
        }
        public string Sn
        {
            get
            {
                return this.sn;
            }
            set
            {
                this.sn = value;
            }
        }
        public string UnionMerchantId
        {
            get
            {
                return this.unionMerchantId;
            }
            set
            {
                this.unionMerchantId = value;
            }
        }
        public string UnionMerchantName
        {
            get
            {
                return this.unionMerchantName;
            }
            set
            {
                this.unionMerchantName = value;
            }
        }
        public string UnionTerminalId
        {
            get
            {
                return this.unionTerminalId;
            }
            set
            {
                this.unionTerminalId = value;
            }
        }
        public string UnionTradeNo
        {
            get
            {
                return this.unionTradeNo;
            }
            set
            {
                this.unionTradeNo = value;
            }
        }
        public string UnionReferenceNo
        {
            get
            {
                return this.unionReferenceNo;
            }
            set
            {
                this.unionReferenceNo = value;
            }
        }
        public string TransactionId
        {
            get
            {
                return this.transactionId;
            }
            set
            {
                this.transactionId = value;
            }
        }
        public string CardNum
        {
            get
            {
                return this.cardNum;
            }
            set
            {
                this.cardNum = value;
            }
        }
        public string OperateTime
        {
            get
            {
                return this.operateTime;
            }
            set
            {
                this.operateTime = value;
            }
        }
        public string MerchantUserName
        {
            get
            {
                return this.merchantUserName;
            }
            set
            {
                this.merchantUserName = value;
            }
        }
        public decimal OrderAmount
        {
            get
            {
                return this.orderAmount;
            }
            set
            {
                this.orderAmount = value;
            }
        }
        public decimal MemberCoupon
        {
            get
            {
                return this.memberCoupon;
            }
            set
            {
                this.memberCoupon = value;
            }
        }
        public decimal ActivityCoupon
        {
            get
            {
                return this.activityCoupon;
            }
            set
            {
                this.activityCoupon = value;
            }
        }
        public decimal CardCoupon
        {
            get
            {
                return this.cardCoupon;
            }
            set
            {
                this.cardCoupon = value;
            }
        }
        public decimal PointDeduction
        {
            get
            {
                return this.pointDeduction;
            }
            set
            {
                this.pointDeduction = value;
            }
        }
        public decimal NoDiscountAmount
        {
            get
            {
                return this.noDiscountAmount;
            }
            set
            {
                this.noDiscountAmount = value;
            }
        }
        public decimal CouponAmount
        {
            get
            {
                return this.couponAmount;
            }
            set
            {
                this.couponAmount = value;
            }
        }
        public decimal IncomeAmount
        {
            get
            {
                return this.incomeAmount;
            }
            set
            {
                this.incomeAmount = value;
            }
        }
        public decimal RefundAmount
        {
            get
            {
                return this.refundAmount;
            }
            set
            {
                this.refundAmount = value;
            }
        }
        public decimal Amount
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.amount = value;
            }
        }
        public decimal CouponFee
        {
            get
            {
                return this.couponFee;
            }
            set
            {
                this.couponFee = value;
            }
        }
        public decimal SettlementTotalFee
        {
            get
            {
                return this.settlementTotalFee;
            }
            set
            {
                this.settlementTotalFee = value;
            }
        }
        public List<RefundData> RefundList
        {
            get
            {
                return this.refundList;
            }
            set
            {
                this.refundList = value;
            }
        }
        public MemberData MemberInfo
        {
            get
            {
                return this.memberInfo;
            }
            set
            {
                this.memberInfo = value;
            }
        }
        
        public List<CustomFormData> CustomForm
        {
            get
            {
                return this.customForm;
            }
            set
            {
                this.customForm = value;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can reach it, although TradeData itself is
        /// public.
        /// </summary>
        internal InvoicePrintData InvoicePrintData
        {
            get
            {
                return this.invoicePrintData;
            }
            set
            {
                this.invoicePrintData = value;
            }
        }

        
        public int IsFromFacePay
        {
            get
            {
                return this.isFromFacePay;
            }
            set
            {
                this.isFromFacePay = value;
            }
        }
        public int IsMixed
        {
            get
            {
                return this.isMixed;
            }
            set
            {
                this.isMixed = value;
            }
        }
        public long ReserveOrderId
        {
            get
            {
                return this.reserveOrderId;
            }
            set
            {
                this.reserveOrderId = value;
            }
        }
        public long OrderId
        {
            get
            {
                return this.orderId;
            }
            set
            {
                this.orderId = value;
            }
        }
        public List<MemberCouponsData> ConsumeCouponList
        {
            get
            {
                return consumeCouponList;
            }
            set
            {
                consumeCouponList = value;
            }
        }

        public PointTicketData PointTicket
        {
            get
            {
                return pointTicket;
            }
            set
            {
                pointTicket = value;
            }
        }

        public RechargeWalletRecord WalletRecord
        {
            get { return walletRecord; }
            set { walletRecord = value; }
        }
        public InvoiceCheck InvoiceCheck
        {
            get { return invoiceCheck; }
            set { invoiceCheck = value; }
        }

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public string RefundTime
        {
            get { return refundTime; }
            set { refundTime = value; }
        }

        public decimal GiftCash
        {
            get
            {
                return giftCash;
            }
            set
            {
                giftCash = value;
            }
        }

        public decimal OriginProductAmount
        {
            get
            {
                return originProductAmount;
            }
            set
            {
                originProductAmount = value;
            }
        }

        public decimal ProductCoupon
        {
            get
            {
                return productCoupon;
            }
            set
            {
                productCoupon = value;
            }
        }

        public string SpuName
        {
            get
            {
                return spuName;
            }
            set
            {
                spuName = value;
            }
        }

        public string GunName
        {
            get
            {
                return gunName;
            }
            set
            {
                gunName = value;
            }
        }

        public decimal PrincipalBaseCash
        {
            get
            {
                return principalBaseCash;
            }

            set
            {
                principalBaseCash = value;
            }
        }

        public decimal PrincipalGiftCash
        {
            get
            {
                return principalGiftCash;
            }

            set
            {
                principalGiftCash = value;
            }
        }

        public string PayAccount { get => payAccount; set => payAccount = value; }
        public decimal OriginalPrice { get => originalPrice; set => originalPrice = value; }
        public decimal GasPrice { get => gasPrice; set => gasPrice = value; }
        public decimal GasCount { get => gasCount; set => gasCount = value; }
        public decimal OrderIncomeAmount { get => orderIncomeAmount; set => orderIncomeAmount = value; }
        public decimal OrderOrderAmount { get => orderOrderAmount; set => orderOrderAmount = value; }
        public decimal RefundCouponAmount { get => refundCouponAmount; set => refundCouponAmount = value; }
        public string StaffNumber { get => staffNumber; set => staffNumber = value; }
        public string ShopName { get => shopName; set => shopName = value; }
        public string Unit { get => unit; set => unit = value; }
        public string GasOilTypeText { get => gasOilTypeText; set => gasOilTypeText = value; }

        public string InvoiceUrl { get => invoiceUrl; set => invoiceUrl = value; }

        /// <summary>
        /// Rebuilds the pre-discount amount as IncomeAmount plus the same four discounts that
        /// getCouponAmount sums. Income 90 with discounts 5, 3, 2 and 0 returns 100. The stored
        /// OrderAmount is not read here.
        /// </summary>
        public decimal calculateOrderAmount()
        {
            return incomeAmount + cardCoupon + activityCoupon + memberCoupon + pointDeduction;
        }

        /// <summary>
        /// Counts refunds whose RefundStatus is 1 and skips null entries; a null list returns 0.
        /// Statuses 1, 0, a null entry and 1 give 2.
        /// </summary>
        public int getSuccessRefundListCount()
        {
            int count = 0;
            if (RefundList != null)
            {
                foreach (RefundData vo in RefundList)
                {
                    if (vo != null && vo.RefundStatus == 1)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns OrderOrderAmount when IsMixed is 1 and OriginProductAmount for every other
        /// value.
        /// </summary>
        public decimal getGasOrderAmount()
        {
            if (isMixed == 1)
            {
                return OrderOrderAmount;
            }else
            {
                return originProductAmount;
            }
        }

        /// <summary>
        /// Uses the same switch for income: OrderIncomeAmount when IsMixed is 1, otherwise
        /// IncomeAmount.
        /// </summary>
        public decimal getGasIncomeAmount()
        {
            if (isMixed == 1)
            {
                return OrderIncomeAmount;
            }
            else
            {
                return incomeAmount;
            }
        }

        /// <summary>
        /// A trade with IsMixed of 1 gets a fixed combined-payment literal; every other trade
        /// returns PayTypeText as stored.
        /// </summary>
        public string getRealPayTypeText()
        {
            if (isMixed == 1)
            {
                return "组合支付";
            }
            else
            {
                return PayTypeText;
            }
        }

        /// <summary>
        /// Appends a bracketed face-pay tag to PayTypeText only when IsFromFacePay is 1 and PayType
        /// exactly equals "ali_pay" or "wx_pay", case-sensitive. isSplit puts the tag on a new line
        /// instead of directly after the text.
        /// </summary>
        public string getPayTypeText(bool isSplit = false)
        {
            int payType = IsFromFacePay;
            switch (payType)
            {
                case 1:
                    // PayType.Equals is an instance call, so PayType must not be null here. The
                    // field starts as an empty string, which fails both comparisons and falls
                    // through to PayTypeText.
                    if (PayType.Equals("ali_pay") || PayType.Equals("wx_pay"))
                    {
                        // With PayTypeText "X", this yields "X" followed by the tag, or "X", a
                        // newline and the tag when isSplit is true.
                        return string.Format(isSplit ? "{0}\n{1}" : "{0}{1}", PayTypeText, "[刷脸支付]");
                    }
                    else
                    {
                        return PayTypeText;
                    }
                default:
                    return PayTypeText;
            }
        }
    };
}
