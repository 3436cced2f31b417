/*
 * Holds one member discount line: a decimal discount amount and its description text. Both are
 * pass-through properties with no checks.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 会员优惠明细
    /// </summary>
    public class MemberCouponDetailData
    {
        private decimal discount;
        private String text;

        public decimal Discount
        {
            get
            {
                return discount;
            }

            set
            {
                discount = value;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }
    }
}
