/*
 * Holds two decimal values, Coupon and CouponPer, plus a unit string. All are pass-through
 * properties with no checks.
 */
using System;

namespace CashierNew.application.model.data
{
    public class ProductCoupon
    {
        private decimal coupon;
        /// <summary>
        /// A second decimal kept separately from Coupon. This class does not compute either value
        /// from the other.
        /// </summary>
        private decimal couponPer;
        private String unit;

        public decimal Coupon
        {
            get
            {
                return coupon;
            }

            set
            {
                coupon = value;
            }
        }

        public decimal CouponPer
        {
            get
            {
                return couponPer;
            }

            set
            {
                couponPer = value;
            }
        }

        public string Unit
        {
            get
            {
                return unit;
            }

            set
            {
                unit = value;
            }
        }
    }
}
