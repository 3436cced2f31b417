/*
 * Defines the settlement statistics wrappers. StatInfo holds a status, a message and a
 * SettleAccountResult payload, and it is the type that SettleRecordData.StatInfo refers to.
 * SumInfo holds income, refund and order totals together with their counts, all stored as strings.
 */
namespace CashierNew.application.model.data
{
    public class StatInfo
    {
        /// <summary>
        /// Starts at 0 and is stored as a plain int with no meaning fixed in this class.
        /// </summary>
        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// The fully qualified type name is used because the result namespace is not imported in
        /// this file.
        /// </summary>
        private CashierNew.application.model.result.SettleAccountResult data;

        public CashierNew.application.model.result.SettleAccountResult Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    /// <summary>
    /// StatInfo does not refer to this class. Its amounts and counts are strings, so totals must be
    /// parsed before they can be added.
    /// </summary>
    public class SumInfo
    {
        private string incomeAmount;
        /// <summary>
        /// 实际收入金额
        /// </summary>
        public string IncomeAmount
        {
            get { return incomeAmount; }
            set { incomeAmount = value; }
        }
        private string incomeCount;
        /// <summary>
        /// 实际收入笔数
        /// </summary>
        public string IncomeCount
        {
            get { return incomeCount; }
            set { incomeCount = value; }
        }
        private string refundAmount;
        /// <summary>
        /// 实际退款金额
        /// </summary>
        public string RefundAmount
        {
            get { return refundAmount; }
            set { refundAmount = value; }
        }
        private string refundCount;
        /// <summary>
        /// 实际退款笔数
        /// </summary>
        public string RefundCount
        {
            get { return refundCount; }
            set { refundCount = value; }
        }


        /// <summary>
        /// Order amount and count sit beside the income and refund figures, and nothing here checks
        /// that the figures agree with each other.
        /// </summary>
        private string orderAmount;

        public string OrderAmount
        {
            get { return orderAmount; }
            set { orderAmount = value; }
        }

        private string orderCount;

        public string OrderCount
        {
            get { return orderCount; }
            set { orderCount = value; }
        }
    }
}
