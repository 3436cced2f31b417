/*
 * Records one reminder tied to an order: a read flag held as an int, a module name, order and
 * reminder ids, and reminder and reply times kept as strings. OrderData exposes one of these
 * through RemindInfo.
 */
namespace CashierNew.application.model.data
{
    public class RemindData
    {
        /// <summary>
        /// IsRead is an int, so it is compared numerically rather than used as a bool.
        /// </summary>
        private int isRead;

        public int IsRead
        {
            get { return isRead; }
            set { isRead = value; }
        }
        private string module;

        public string Module
        {
            get { return module; }
            set { module = value; }
        }
        private long orderId;

        public long OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
        private long remindId;

        public long RemindId
        {
            get { return remindId; }
            set { remindId = value; }
        }
        private string remindTime;

        public string RemindTime
        {
            get { return remindTime; }
            set { remindTime = value; }
        }
        private string replyTime;

        public string ReplyTime
        {
            get { return replyTime; }
            set { replyTime = value; }
        }
    }
}
