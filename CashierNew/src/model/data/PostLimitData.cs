/*
 * Pairs a millisecond timestamp with a counter; AddCount raises the counter by one, and nothing
 * here resets it or reads the timestamp, so any limit check lives with the caller.
 */
namespace CashierNew.application.model.data
{
    public class PostLimitData
    {
        private long currentTimeMillis;

        public long CurrentTimeMillis
        {
            get { return currentTimeMillis; }
            set { currentTimeMillis = value; }
        }
        private int count;

        public int Count
        {
            get { return count; }
            set { count = value; }
        }
        public void AddCount()
        {
            this.count++;
        }
    }
}
