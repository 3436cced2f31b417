/*
 * Carries a payment result: trade and member ids, several display strings and fourteen decimal
 * amounts covering income, balances, deductions, coupons, fees and order totals. The constructor
 * is the only logic in the class: it sets PayStatus to an empty string, so a freshly built result
 * has a non-null status, while every other string stays null and every number zero until a setter
 * runs. No amount is derived from another here.
 */
namespace CashierNew.application.model.result
{
    public class PayResult
    {
        public PayResult()
        {
            // Callers can compare PayStatus right after construction without a null check, though
            // a setter can still store null later.
            this.payStatus = "";
        }
        
        private long tradeId;
        private long memberId;
        private string payType;
        private string nickname;
        private string cellphone;
        /// <summary>
        /// Underscore-named unlike its neighbours, and the property Member_status_text keeps that
        /// spelling, so code using it must match it exactly.
        /// </summary>
        private string member_status_text;
        private string payStatus;
        /// <summary>
        /// Separate from payType; setting one leaves the other unchanged.
        /// </summary>
        private string payTypeText;
        /// <summary>
        /// All amounts below are decimal, so 0.1 + 0.2 sums to exactly 0.3, where double arithmetic
        /// would not.
        /// </summary>
        private decimal incomeAmount;
        private decimal remainPoint;
        private decimal baseAmount;
        private decimal giftAmount;
        private decimal memberCoupon;
        private decimal pointDeduction;
        private decimal remainDeduction;
        private decimal cardCoupon;
        private decimal activityCoupon;
        private decimal remainAmount;
        private decimal couponFee;
        /// <summary>
        /// Stored as given; the class does not compute it from the income, coupon or deduction
        /// fields, so each figure must be set on its own.
        /// </summary>
        private decimal settlementTotalFee;
        private decimal orderAmount;
        private decimal originProductAmount;

        public long TradeId
        {
            get { return this.tradeId; }
            set { this.tradeId = value; }
        }
        public long MemberId
        {
            get { return this.memberId; }
            set { this.memberId = value; }
        }
        public string PayType
        {
            get { return this.payType; }
            set { this.payType = value; }
        }
        public string Nickname
        {
            get { return this.nickname; }
            set { this.nickname = value; }
        }
        public string Cellphone
        {
            get { return this.cellphone; }
            set { this.cellphone = value; }
        }
        public string Member_status_text
        {
            get { return this.member_status_text; }
            set { this.member_status_text = value; }
        }
        public string PayStatus
        {
            get { return this.payStatus; }
            set { this.payStatus = value; }
        }
        public decimal IncomeAmount
        {
            get { return this.incomeAmount; }
            set { this.incomeAmount = value; }
        }
        public decimal RemainPoint
        {
            get { return this.remainPoint; }
            set { this.remainPoint = value; }
        }
        public decimal RemainDeduction
        {
            get { return this.remainDeduction; }
            set { this.remainDeduction = value; }
        }
        public decimal BaseAmount
        {
            get { return this.baseAmount; }
            set { this.baseAmount = value; }
        }
        public decimal GiftAmount
        {
            get { return this.giftAmount; }
            set { this.giftAmount = value; }
        }
        public decimal MemberCoupon
        {
            get { return this.memberCoupon; }
            set { this.memberCoupon = value; }
        }
        public decimal PointDeduction
        {
            get { return this.pointDeduction; }
            set { this.pointDeduction = value; }
        }
        public decimal CardCoupon
        {
            get { return this.cardCoupon; }
            set { this.cardCoupon = value; }
        }
        public decimal ActivityCoupon
        {
            get { return this.activityCoupon; }
            set { this.activityCoupon = value; }
        }
        public decimal RemainAmount
        {
            get { return this.remainAmount; }
            set { this.remainAmount = value; }
        }
        public decimal CouponFee
        {
            get { return this.couponFee; }
            set { this.couponFee = value; }
        }
        public decimal SettlementTotalFee
        {
            get { return this.settlementTotalFee; }
            set { this.settlementTotalFee = value; }
        }
        public decimal OrderAmount
        {
            get { return this.orderAmount; }
            set { this.orderAmount = value; }
        }
        public decimal OriginProductAmount
        {
            get { return this.originProductAmount; }
            set { this.originProductAmount = value; }
        }
        public string PayTypeText
        {
            get { return this.payTypeText; }
            set { this.payTypeText = value; }
        }
    }
}
