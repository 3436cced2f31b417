/*
 * Carries the reservation totals that come back with a reservation list: one overall count and one
 * count for each of six states. The class only stores the numbers and does not check that the six
 * state counts add up to the overall count, so a caller that needs them consistent has to compare
 * them itself.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// Reservation counts per order state in a reservation list answer.
    /// </summary>
    public class ReserveStatusCountData
    {
        /// <summary>
        /// Overall total, held apart from the per-state counts that follow.
        /// </summary>
        private int allCount;

        public int AllCount
        {
            get { return allCount; }
            set { allCount = value; }
        }

        private int waitCount;

        public int WaitCount
        {
            get { return waitCount; }
            set { waitCount = value; }
        }

        private int acceptCount;

        public int AcceptCount
        {
            get { return acceptCount; }
            set { acceptCount = value; }
        }

        private int finishCount;

        public int FinishCount
        {
            get { return finishCount; }
            set { finishCount = value; }
        }

        private int refuseCount;

        public int RefuseCount
        {
            get { return refuseCount; }
            set { refuseCount = value; }
        }

        private int expireCount;

        public int ExpireCount
        {
            get { return expireCount; }
            set { expireCount = value; }
        }

        private int cancelCount;

        public int CancelCount
        {
            get { return cancelCount; }
            set { cancelCount = value; }
        }
    }
}
