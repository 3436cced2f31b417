/*
 * Describes one settlement: merchant, shop and user ids, a stat record id, start and end time
 * strings, an int current flag and a nested SettleAccountResult carrying its SumInfoResult totals.
 * A full read goes through Data and then Data.SumInfo, and either may be null.
 */
namespace CashierNew.application.model.result
{
    public class SettleResult
    {
        /// <summary>
        /// SettleAccountResult has a field of the same name; the two are stored separately and
        /// nothing keeps them equal.
        /// </summary>
        private long statRecordId;
        private long merchantId;
        private long shopId;
        private long userid;
        private string startTime;
        private string endTime;
        private SettleAccountResult data;
        /// <summary>
        /// An int rather than a bool, so any integer can be stored; nothing here limits it to two
        /// values.
        /// </summary>
        private int isCurrent;

        public long StatRecordId
        {
            get { return this.statRecordId; }
            set { this.statRecordId = value; }
        }
        public long MerchantId
        {
            get { return this.merchantId; }
            set { this.merchantId = value; }
        }
        public long ShopId
        {
            get { return this.shopId; }
            set { this.shopId = value; }
        }
        public long Userid
        {
            get { return this.userid; }
            set { this.userid = value; }
        }
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        public string EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }
        public SettleAccountResult Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        public int IsCurrent
        {
            get { return this.isCurrent; }
            set { this.isCurrent = value; }
        }
    }
}
