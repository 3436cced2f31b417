/*
 * Describes one delivery. It holds the delivery provider's name, the rider's name and phone, a
 * creation time string, an order status and a driver status. Only the driver status has a
 * display-text companion. Every property passes through its field unchanged.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 配送信息
    /// </summary>
    public class DeliverInfo
    {
        private string deliverySysName;
        private string riderName;
        private string riderPhone;
        /// <summary>
        /// The time is stored as text and never parsed here, so its format depends entirely on the
        /// source.
        /// </summary>
        private string createTime;
        /// <summary>
        /// Display text that pairs with DriverStatus only. Nothing here keeps the text and the
        /// number in step.
        /// </summary>
        private string driverStatusText;
        /// <summary>
        /// OrderStatus and DriverStatus are separate integers that read 0 until assigned. No valid
        /// range is enforced.
        /// </summary>
        private int orderStatus;
        private int driverStatus;

        /// <summary>
        /// 配送时间
        /// </summary>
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
        /// <summary>
        /// 配送方
        /// </summary>
        public string DeliverySysName
        {
            get
            {
                return deliverySysName;
            }

            set
            {
                deliverySysName = value;
            }
        }

        public int DriverStatus
        {
            get
            {
                return driverStatus;
            }

            set
            {
                driverStatus = value;
            }
        }

        public string DriverStatusText
        {
            get
            {
                return driverStatusText;
            }

            set
            {
                driverStatusText = value;
            }
        }

        public int OrderStatus
        {
            get
            {
                return orderStatus;
            }

            set
            {
                orderStatus = value;
            }
        }

        public string RiderName
        {
            get
            {
                return riderName;
            }

            set
            {
                riderName = value;
            }
        }

        public string RiderPhone
        {
            get
            {
                return riderPhone;
            }

            set
            {
                riderPhone = value;
            }
        }
    }
}
