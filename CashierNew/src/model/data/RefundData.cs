/*
 * Represents one refund record: status and POS type codes, the refund, merchant, shop, user,
 * member, WordRecordId and trade ids, text fields for module, source, message and times along with
 * their display texts, the decimal amount, and a UserInfo. Every value is stored as given except
 * the print count, which plusPrintCount raises by one, so callers can count prints on the same
 * object.
 */
namespace CashierNew.application.model.data
{
    public class RefundData
    {
        /// <summary>
        /// refundStatus and posType are int codes, paired with the text fields Refund_status_text
        /// and PosTypeText; each pair is set independently, and nothing keeps the code and its text
        /// in step.
        /// </summary>
        private int refundStatus;
        /// <summary>
        /// Starts at 0 on a new object; it can also be assigned directly, after which
        /// plusPrintCount counts on from that value.
        /// </summary>
        private int printCount;
        private int posType;

        private long refundId;
        private long merchantId;
        private long shopId;
        private long userId;
        private long memberId;
        private long wordRecordId;
        private long tradeId;

        private string module;
        /// <summary>
        /// Display texts sit beside their coded values, FromType with From_type_text and Module
        /// with Module_text, and are set separately.
        /// </summary>
        private string fromType;
        private string refundMessage;
        /// <summary>
        /// refundTime, createTime and retryTime are strings, so sorting or comparing them by time
        /// needs parsing first.
        /// </summary>
        private string refundTime;
        private string remark;
        private string createTime;
        private string from_type_text;
        private string module_text;
        private string refund_status_text;
        private string posTypeText;
        private string retryTime;

        private decimal refundAmount;

        private UserInfo userInfo;

        public int RefundStatus
        {
            get { return refundStatus; }
            set { refundStatus = value; }
        }

        public string RetryTime
        {
            get { return retryTime; }
            set { retryTime = value; }
        }

        public int PrintCount
        {
            get { return printCount; }
            set { printCount = value; }
        }

        public int PosType
        {
            get { return posType; }
            set { posType = value; }
        }

        public long RefundId
        {
            get { return refundId; }
            set { refundId = value; }
        }

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }

        public long UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }

        public long WordRecordId
        {
            get { return wordRecordId; }
            set { wordRecordId = value; }
        }

        public long TradeId
        {
            get { return tradeId; }
            set { tradeId = value; }
        }

        public string Module
        {
            get { return module; }
            set { module = value; }
        }

        public string FromType
        {
            get { return fromType; }
            set { fromType = value; }
        }

        public string RefundMessage
        {
            get { return refundMessage; }
            set { refundMessage = value; }
        }

        public string RefundTime
        {
            get { return refundTime; }
            set { refundTime = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string From_type_text
        {
            get { return from_type_text; }
            set { from_type_text = value; }
        }

        public string Module_text
        {
            get { return module_text; }
            set { module_text = value; }
        }

        public string Refund_status_text
        {
            get { return refund_status_text; }
            set { refund_status_text = value; }
        }

        public string PosTypeText
        {
            get { return posTypeText; }
            set { posTypeText = value; }
        }

        public decimal RefundAmount
        {
            get { return refundAmount; }
            set { refundAmount = value; }
        }

        public UserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        /// <summary>
        /// Adds one to printCount in place: a record read with PrintCount 2 reads 3 after one call
        /// and 4 after two.
        /// </summary>
        public void plusPrintCount() {
            printCount++;
        }
    }
}
