/*
 * Holds one entry: a long record id, an int times count, an int infinite flag and strings for
 * title, start time, expire time, system type and unit. Each member is a plain property, so
 * nothing is derived or checked here.
 */
namespace CashierNew.application.model.result
{
    public class WaitForVerifyResult
    {
        private long recordId;
        private int times;
        /// <summary>
        /// An int rather than a bool, so any integer can be stored, and nothing here links it to
        /// times.
        /// </summary>
        private int isInfinite;
        private string title;
        /// <summary>
        /// Start and expire times are strings, and this class does no parsing or comparison between
        /// them.
        /// </summary>
        private string startTime;
        private string expireTime;
        private string systemType;
        private string unit;

        public string ExpireTime
        {
            get { return this.expireTime; }
            set { this.expireTime = value; }
        }
        public int IsInfinite
        {
            get { return this.isInfinite; }
            set { this.isInfinite = value; }
        }
        public long RecordId
        {
            get { return this.recordId; }
            set { this.recordId = value; }
        }
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        public string SystemType
        {
            get { return this.systemType; }
            set { this.systemType = value; }
        }
        public int Times
        {
            get { return this.times; }
            set { this.times = value; }
        }
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        public string Unit
        {
            get { return this.unit; }
            set { this.unit = value; }
        }
    }
}
