/*
 * Groups what a member change returns: the updated member record, trade details, a trade id, a
 * remark, and several amount, coupon and remainder values. All of the scalar values are held as
 * strings. The properties do no parsing, so callers must convert Amount, Remain_amount or
 * Remain_point before doing arithmetic.
 */
namespace CashierNew.application.model.data
{
    public class ModifyMemberResult
    {
		private string activityCoupon;
		private string amount;
		private string cardCoupon;
		private string memberCoupon;
		private string pointDeduction;
		private string remain_amount;
		private string remain_point;
		private string tradeId;
        private string remark;

		/// <summary>
		/// The MemberInfo property is typed MemberData, not the MemberInfo class of this namespace,
		/// so it carries the full member record.
		/// </summary>
		private MemberData memberInfo;
		private TradeData tradeInfo;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

		public string ActivityCoupon
		{
			get { return activityCoupon; }
			set { activityCoupon = value; }
		}

		public string Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		public string CardCoupon
		{
			get { return cardCoupon; }
			set { cardCoupon = value; }
		}

		public string MemberCoupon
		{
			get { return memberCoupon; }
			set { memberCoupon = value; }
		}

		public MemberData MemberInfo
		{
			get { return memberInfo; }
			set { memberInfo = value; }
		}

		public string PointDeduction
		{
			get { return pointDeduction; }
			set { pointDeduction = value; }
		}

		public string Remain_amount
		{
			get { return remain_amount; }
			set { remain_amount = value; }
		}

		public string Remain_point
		{
			get { return remain_point; }
			set { remain_point = value; }
		}

		public string TradeId
		{
			get { return tradeId; }
			set { tradeId = value; }
		}

		public TradeData TradeInfo
		{
			get { return tradeInfo; }
			set { tradeInfo = value; }
		}

    }
}
