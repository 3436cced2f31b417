/*
 * Holds totals for a summary: two int counts, thirteen amount strings and twelve bool IsShow
 * flags. The amounts are strings, so they carry whatever text was assigned and need parsing before
 * arithmetic. On a new object, the flags for order, coupon, refund, income, poundage and
 * settlement are set, and those for recharge, recharge gift, member remain amount and point, and
 * channel income and settlement are cleared.
 */
namespace CashierNew.application.model.result
{
    public class SumInfoResult
    {
        /// <summary>
        /// Starts at zero; separate from totalIncomeCount and not derived from it.
        /// </summary>
        private int count;
        private int totalIncomeCount;
        /// <summary>
        /// Like every amount field here it is a string, null until set, so a value such as "12.50"
        /// must go through decimal.Parse or TryParse before it can be summed.
        /// </summary>
        private string amount;
        private string totalOrderAmount;
        private string totalCouponAmount;
        private string totalRefundAmount;
        private string totalIncomeAmount;
        private string totalPoundageAmount;
        /// <summary>
        /// Named Settle, while the matching flag uses Settlement and so does the channel figure, so
        /// searches must cover both spellings.
        /// </summary>
        private string totalSettleAmount;
        private string totalRechargeAmount;
        private string totalRechargeGiftAmount;
        private string totalMemberRemainAmount;
        /// <summary>
        /// A point total carried as a string like the amounts, although its name says Point rather
        /// than Amount.
        /// </summary>
        private string totalMemberRemainPoint;
        private string totalChannelIncomeAmount;
        private string totalChannelSettlementAmount;

        /// <summary>
        /// Initialized to true, so these six flags read true on a new object even if the source
        /// never sets them, and a missing value cannot be told apart from an explicit true.
        /// </summary>
        private bool isShowOrderAmount = true;
        private bool isShowCouponAmount = true;
        private bool isShowRefundAmount = true;
        private bool isShowIncomeAmount = true;
        private bool isShowPoundageAmount = true;
        private bool isShowSettlementAmount = true;
        /// <summary>
        /// No initializer, so this flag and the five after it default to false, and only an
        /// explicit set makes them true.
        /// </summary>
        private bool isShowRechargeAmount;
        private bool isShowRechargeGiftAmount;
        private bool isShowMemberRemainAmount;
        private bool isShowMemberRemainPoint;
        /// <summary>
        /// Named without the Amount suffix, unlike totalChannelIncomeAmount which it sits beside,
        /// and its property keeps the same short name.
        /// </summary>
        private bool isShowChannelIncome;
        private bool isShowChannelSettlement;

        public string TotalCouponAmount
        {
            get { return this.totalCouponAmount; }
            set { this.totalCouponAmount = value; }
        }
        public string TotalRefundAmount
        {
            get { return this.totalRefundAmount; }
            set { this.totalRefundAmount = value; }
        }
        public string TotalIncomeAmount
        {
            get { return this.totalIncomeAmount; }
            set { this.totalIncomeAmount = value; }
        }
        public string TotalOrderAmount
        {
            get { return this.totalOrderAmount; }
            set { this.totalOrderAmount = value; }
        }
        /// <summary>
        /// The properties come in a different order from the fields, which has no effect because
        /// each property reads and writes only its own field.
        /// </summary>
        public bool IsShowChannelIncome
        {
            get { return this.isShowChannelIncome; }
            set { this.isShowChannelIncome = value; }
        }
        public bool IsShowChannelSettlement
        {
            get { return this.isShowChannelSettlement; }
            set { this.isShowChannelSettlement = value; }
        }
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }
        public string Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        public int TotalIncomeCount
        {
            get { return this.totalIncomeCount; }
            set { this.totalIncomeCount = value; }
        }
        public bool IsShowOrderAmount
        {
            get { return this.isShowOrderAmount; }
            set { this.isShowOrderAmount = value; }
        }
        public bool IsShowCouponAmount
        {
            get { return this.isShowCouponAmount; }
            set { this.isShowCouponAmount = value; }
        }
        public bool IsShowRefundAmount
        {
            get { return this.isShowRefundAmount; }
            set { this.isShowRefundAmount = value; }
        }
        public bool IsShowIncomeAmount
        {
            get { return this.isShowIncomeAmount; }
            set { this.isShowIncomeAmount = value; }
        }
        public bool IsShowPoundageAmount
        {
            get { return this.isShowPoundageAmount; }
            set { this.isShowPoundageAmount = value; }
        }
        public bool IsShowSettlementAmount
        {
            get { return this.isShowSettlementAmount; }
            set { this.isShowSettlementAmount = value; }
        }
        public bool IsShowRechargeAmount
        {
            get { return this.isShowRechargeAmount; }
            set { this.isShowRechargeAmount = value; }
        }
        public bool IsShowRechargeGiftAmount
        {
            get { return this.isShowRechargeGiftAmount; }
            set { this.isShowRechargeGiftAmount = value; }
        }
        public bool IsShowMemberRemainAmount
        {
            get { return this.isShowMemberRemainAmount; }
            set { this.isShowMemberRemainAmount = value; }
        }
        public bool IsShowMemberRemainPoint
        {
            get { return this.isShowMemberRemainPoint; }
            set { this.isShowMemberRemainPoint = value; }
        }
        public string TotalPoundageAmount
        {
            get { return this.totalPoundageAmount; }
            set { this.totalPoundageAmount = value; }
        }
        public string TotalSettleAmount
        {
            get { return this.totalSettleAmount; }
            set { this.totalSettleAmount = value; }
        }
        public string TotalRechargeAmount
        {
            get { return this.totalRechargeAmount; }
            set { this.totalRechargeAmount = value; }
        }
        public string TotalRechargeGiftAmount
        {
            get { return this.totalRechargeGiftAmount; }
            set { this.totalRechargeGiftAmount = value; }
        }
        public string TotalMemberRemainAmount
        {
            get { return this.totalMemberRemainAmount; }
            set { this.totalMemberRemainAmount = value; }
        }
        public string TotalMemberRemainPoint
        {
            get { return this.totalMemberRemainPoint; }
            set { this.totalMemberRemainPoint = value; }
        }
        public string TotalChannelIncomeAmount
        {
            get { return this.totalChannelIncomeAmount; }
            set { this.totalChannelIncomeAmount = value; }
        }
        public string TotalChannelSettlementAmount
        {
            get { return this.totalChannelSettlementAmount; }
            set { this.totalChannelSettlementAmount = value; }
        }
    }
}
