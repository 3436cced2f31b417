/*
 * Pairs a member coupon or a times-card with a count. CouponNumber starts at 1, not 0.
 */
namespace CashierNew.application.model.data
{
    public class GiftData
    {
        private MemberCouponsData memberCouponsData;

        public MemberCouponsData MemberCouponsData
        {
            get { return memberCouponsData; }
            set { memberCouponsData = value; }
        }
        private TimesCardData timesCardData;

        public TimesCardData TimesCardData
        {
            get { return timesCardData; }
            set { timesCardData = value; }
        }
        private int couponNumber = 1;

        public int CouponNumber
        {
            get { return couponNumber; }
            set { couponNumber = value; }
        }
    }
}
