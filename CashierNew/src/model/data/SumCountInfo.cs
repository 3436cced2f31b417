/*
 * Holds order counters: new and remind counts per channel, takeout delivered, delivering and
 * appointment counts, self-take appointment and delivered counts, and two waiting task counts.
 * Every counter is an int that starts at 0, so a fresh instance shows nothing pending. The class
 * only stores counts and never keeps any total in step with them.
 */
namespace CashierNew.application.model.data
{
    public class SumCountInfo
    {
        /// <summary>
        /// New counts exist for eat-in, takeout and self-take.
        /// </summary>
        private int eatInNewCount;

        public int EatInNewCount
        {
            get { return eatInNewCount; }
            set { eatInNewCount = value; }
        }
        private int takeOutNewCount;

        public int TakeOutNewCount
        {
            get { return takeOutNewCount; }
            set { takeOutNewCount = value; }
        }

        private int selfTakeNewCount;

        public int SelfTakeNewCount
        {
            get { return selfTakeNewCount; }
            set { selfTakeNewCount = value; }
        }

        /// <summary>
        /// Remind counts exist only for eat-in and takeout; there is no self-take remind count in
        /// this class.
        /// </summary>
        private int eatInRemindCount;

        public int EatInRemindCount
        {
            get { return eatInRemindCount; }
            set { eatInRemindCount = value; }
        }
        private int takeOutRemindCount;

        public int TakeOutRemindCount
        {
            get { return takeOutRemindCount; }
            set { takeOutRemindCount = value; }
        }
        /// <summary>
        /// Takeout has delivered, delivering and appointment counts, while self-take has only
        /// appointment and delivered counts.
        /// </summary>
        private int takeOutDeliveredCount;

        public int TakeOutDeliveredCount
        {
            get { return takeOutDeliveredCount; }
            set { takeOutDeliveredCount = value; }
        }
        private int takeOutAppointCount;

        public int TakeOutAppointCount
        {
            get { return takeOutAppointCount; }
            set { takeOutAppointCount = value; }
        }

        private int selfTakeAppointCount;

        public int SelfTakeAppointCount
        {
            get { return selfTakeAppointCount; }
            set { selfTakeAppointCount = value; }
        }

        private int selfTakeDeliveredCount;

        public int SelfTakeDeliveredCount
        {
            get { return selfTakeDeliveredCount; }
            set { selfTakeDeliveredCount = value; }
        }

        /// <summary>
        /// This count and SmWaitingTaskCount are kept separately, and nothing here combines them.
        /// </summary>
        private int waitingTaskCount;

        public int WaitingTaskCount
        {
            get { return waitingTaskCount; }
            set { waitingTaskCount = value; }
        }



        private int smWaitingTaskCount;

        public int SmWaitingTaskCount
        {
            get { return smWaitingTaskCount; }
            set { smWaitingTaskCount = value; }
        }

        private int takeOutDeliveringCount;

        public int TakeOutDeliveringCount
        {
            get { return takeOutDeliveringCount; }
            set { takeOutDeliveringCount = value; }
        }
    }
}
