namespace CashierNew.application.model.data
{
    /// <summary>
    /// One wallet change of a member (member wallet list).
    /// </summary>
    public class WalletRecordData
    {
        private string walletRecord;

        /// <summary>
        /// 金额变动, e.g. "+10.00"
        /// </summary>
        public string WalletRecord
        {
            get { return walletRecord; }
            set { walletRecord = value; }
        }

        private string fromTypeText;

        /// <summary>
        /// 来源
        /// </summary>
        public string FromTypeText
        {
            get { return fromTypeText; }
            set { fromTypeText = value; }
        }

        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
