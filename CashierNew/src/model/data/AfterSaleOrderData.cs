/*
 * Carries one after-sale order record. It holds two ids that link it to an order and a trade, a
 * numeric status with a separate display text, a decimal refund amount, the applicant's remark, a
 * creation time kept as a string, and a list of image strings. Every property passes straight
 * through to its private field with no checks, so the values are exactly what the caller assigned.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 售后单数据
    /// </summary>
    public class AfterSaleOrderData
    {
        private long id;
        private long orderInfoId;
        private long tradeInfoId;
        /// <summary>
        /// The numeric status and StatusText are held independently. Nothing here keeps them
        /// consistent, so set both together.
        /// </summary>
        private int status;
        /// <summary>
        /// The refund amount is a decimal, so money values keep exact base-ten digits. No sign or
        /// range check is made.
        /// </summary>
        private decimal refundAmount;
        private string applyForRemark;
        /// <summary>
        /// The creation time is kept as text and never parsed here, so its format is whatever the
        /// source supplied.
        /// </summary>
        private string createTime;
        private string statusText;
        /// <summary>
        /// Starts as null rather than an empty list, so callers that iterate ImgData must check for
        /// null first.
        /// </summary>
        private List<string> imgData;
        /// <summary>
        /// 售后单id
        /// </summary>
        public long Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public long OrderInfoId
        {
            get
            {
                return orderInfoId;
            }

            set
            {
                orderInfoId = value;
            }
        }

        public long TradeInfoId
        {
            get
            {
                return tradeInfoId;
            }

            set
            {
                tradeInfoId = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public decimal RefundAmount
        {
            get
            {
                return refundAmount;
            }

            set
            {
                refundAmount = value;
            }
        }

        public string ApplyForRemark
        {
            get
            {
                return applyForRemark;
            }

            set
            {
                applyForRemark = value;
            }
        }

        public string CreateTime
        {
            get
            {
                return createTime;
            }

            set
            {
                createTime = value;
            }
        }

        public string StatusText
        {
            get
            {
                return statusText;
            }

            set
            {
                statusText = value;
            }
        }

        public List<string> ImgData
        {
            get
            {
                return imgData;
            }

            set
            {
                imgData = value;
            }
        }
    }
}
