/*
 * Describes one cash coupon. It holds a coupon id and a merchant stock id, an availability window
 * as two strings, a name, a description and type text, and two decimals: the coupon amount and the
 * minimum transaction amount. All properties are pass-through with no validation.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 代金券数据结构
    /// </summary>
    public class CashCardData
    {
        /// <summary>
        /// 优惠券id
        /// </summary>
        private long couponId;
        /// <summary>
        /// 商家优惠券id
        /// </summary>
        private long stockId;
        /// <summary>
        /// The availability window is kept as two strings that are never parsed or compared here.
        /// This class therefore does not ensure that the begin time comes before the end time.
        /// </summary>
        private String availableBeginTime;
        private String availableEndTime;
        private String stockName;
        private String description;
        /// <summary>
        /// Display text for the coupon type. No numeric type code is stored beside it.
        /// </summary>
        private String couponTypeText;
        /// <summary>
        /// The face value is a decimal, so money amounts avoid binary floating-point rounding. No
        /// sign check is made.
        /// </summary>
        private decimal couponAmount;
        /// <summary>
        /// The minimum spend is a decimal. Any comparison of an order total against it happens
        /// outside this class.
        /// </summary>
        private decimal transactionMinimum;

        public long CouponId
        {
            get
            {
                return couponId;
            }

            set
            {
                couponId = value;
            }
        }

        public long StockId
        {
            get
            {
                return stockId;
            }

            set
            {
                stockId = value;
            }
        }

        public string AvailableBeginTime
        {
            get
            {
                return availableBeginTime;
            }

            set
            {
                availableBeginTime = value;
            }
        }

        public string AvailableEndTime
        {
            get
            {
                return availableEndTime;
            }

            set
            {
                availableEndTime = value;
            }
        }

        public string StockName
        {
            get
            {
                return stockName;
            }

            set
            {
                stockName = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public string CouponTypeText
        {
            get
            {
                return couponTypeText;
            }

            set
            {
                couponTypeText = value;
            }
        }

        public decimal CouponAmount
        {
            get
            {
                return couponAmount;
            }

            set
            {
                couponAmount = value;
            }
        }

        public decimal TransactionMinimum
        {
            get
            {
                return transactionMinimum;
            }

            set
            {
                transactionMinimum = value;
            }
        }
    }
}
