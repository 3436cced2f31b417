/*
 * Holds one broadcast entry: two long ids, a text content and an attached TradeData, each in a
 * private field behind a plain get/set property with no checks.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model.net
{
    class BroadcastInfo
    {
        private long id;
        private long tradeInfoId;
        private string content;
        /// <summary>
        /// Null until assigned, and the setter keeps the caller's TradeData reference rather than a
        /// copy.
        /// </summary>
        private TradeData data;

        public long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public long TradeInfoId
        {
            get { return this.tradeInfoId; }
            set { this.tradeInfoId = value; }
        }
        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }
        public TradeData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
}
