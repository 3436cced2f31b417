/*
 * Collects the discount amounts for one payment: income amount, member coupon, card coupon, point
 * deduction and a product coupon, plus detail objects for some of them. getAllCounpon adds the
 * discounts into one formatted string.
 */
namespace CashierNew.application.model.data
{
    public class DiscountParams
    {
        private decimal incomeAmount;
        private decimal memberCoupon;
        private decimal cardCoupon;
        private decimal pointDeduction;
        private PointDeductionDetail pointDeductionDetail;
        private MemberCouponDetailData memberCouponDetail;
        private ProductCoupon productCoupon;


        public decimal CardCoupon
        {
            get { return cardCoupon; }
            set { cardCoupon = value; }
        }
        public decimal IncomeAmount
        {
            get { return incomeAmount; }
            set { incomeAmount = value; }
        }
        public decimal MemberCoupon
        {
            get { return memberCoupon; }
            set { memberCoupon = value; }
        }
        public decimal PointDeduction
        {
            get { return pointDeduction; }
            set { pointDeduction = value; }
        }

        public PointDeductionDetail PointDeductionDetail
        {
            get { return pointDeductionDetail; }
            set { pointDeductionDetail = value; }
        }

        public MemberCouponDetailData MemberCouponDetail
        {
            get { return memberCouponDetail; }
            set { memberCouponDetail = value; }
        }

        public ProductCoupon ProductCoupon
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

        /// <summary>
        /// Adds the card coupon, point deduction and member coupon, plus the product coupon's
        /// Coupon value. A null ProductCoupon counts as 0. IncomeAmount is not included. Example: 5
        /// + 2 + 3 with no product coupon gives 10, which DecimalUtil.decimal2String then formats.
        /// </summary>
        public string getAllCounpon()
        {
            return CommonLib.DecimalUtil.decimal2String(cardCoupon + pointDeduction + memberCoupon + (ProductCoupon!=null ? ProductCoupon.Coupon : 0));
        }
    }
}
