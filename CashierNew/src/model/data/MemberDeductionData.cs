/*
 * Holds one member deduction record as plain properties: a record type code, ids for the point
 * entry, merchant, member, shop, user and trade, and text for shop name, user name, remark,
 * creation time, source and the deduction itself. No property checks or converts its value, and a
 * new instance holds zeros and nulls.
 */
namespace CashierNew.application.model.data
{
   public class MemberDeductionData
    {
        /// <summary>
        /// recordType is a bare int code; this class does not define what its values mean.
        /// </summary>
        private int recordType;
        private long pointId;
        private long merchantId;
        private long memberId;
        private long shopId;
        private long userId;
        /// <summary>
        /// tradeId is a long, while ModifyMemberResult.TradeId is a string, so matching the two
        /// needs a conversion.
        /// </summary>
        private long tradeId;
		private string shopName;
		private string username;
		private string remark;
		/// <summary>
		/// CreateTime and DeductionRecord are strings, so ordering or summing records needs parsing
		/// first.
		/// </summary>
		private string createTime;
        private string fromTypeText;
        private string deductionRecord;

        public int RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        public long PointId
        {
            get { return pointId; }
            set { pointId = value; }
        }

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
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

        public long TradeId
        {
            get { return tradeId; }
            set { tradeId = value; }
        }

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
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

        public string DeductionRecord
        {
            get { return deductionRecord; }
            set { deductionRecord = value; }
        }

        public string FromTypeText
        {
            get { return fromTypeText; }
            set { fromTypeText = value; }
        }
    }
}
