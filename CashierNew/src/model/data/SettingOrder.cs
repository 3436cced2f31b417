/*
 * Holds order-handling preferences: the alert play count and window time for new orders and for
 * after-sale events, the auto-accept switches for eat-in, takeout, self-take and reservation
 * orders, auto-print on accept, and the default module. New orders and after-sale events each have
 * their own count and time pair, and both pairs start at 1 and 5.
 */
using CashierNew.application.model.result;

namespace CashierNew.application.model.data
{
    public class SettingOrder
    {
        /// <summary>
        /// Plays once by default; AfterSalePlayCount keeps a separate value with the same default.
        /// </summary>
        private int playCount = 1;

        public int PlayCount
        {
            get { return playCount; }
            set { playCount = value; }
        }
        /// <summary>
        /// Defaults to 5, and no range is enforced here.
        /// </summary>
        private int windowTime = 5;

        public int WindowTime
        {
            get { return windowTime; }
            set { windowTime = value; }
        }
        /// <summary>
        /// Every auto-accept switch starts false, so orders wait for a manual accept until one is
        /// turned on.
        /// </summary>
        private bool eatInAutoAccept = false;

        public bool EatInAutoAccept
        {
            get { return eatInAutoAccept; }
            set { eatInAutoAccept = value; }
        }

        private bool takeoutAutoAccept = false;

        public bool TakeoutAutoAccept
        {
            get { return takeoutAutoAccept; }
            set { takeoutAutoAccept = value; }
        }

        private bool selftAutoAccept = false;

        public bool SelftAutoAccept
        {
            get { return selftAutoAccept; }
            set { selftAutoAccept = value; }
        }

        /// <summary>
        /// Printing on accept starts on, so once an order is accepted it prints unless this flag is
        /// turned off.
        /// </summary>
        private bool acceptAutoPrint = true;

        public bool AcceptAutoPrint
        {
            get { return acceptAutoPrint; }
            set { acceptAutoPrint = value; }
        }

        /// <summary>
        /// Starts at 0, and the meaning of the value lies with the code that reads it.
        /// </summary>
        private int defaultModule = 0;

        public int DefaultModule
        {
            get { return defaultModule; }
            set { defaultModule = value; }
        }

        /// <summary>
        /// Has no initializer and therefore also starts false, like the other auto-accept flags.
        /// </summary>
        private bool reserverAutoAccept;

        public bool ReserverAutoAccept
        {
            get { return reserverAutoAccept; }
            set { reserverAutoAccept = value; }
        }

        private int afterSalePlayCount = 1;

        public int AfterSalePlayCount
        {
            get { return afterSalePlayCount; }
            set { afterSalePlayCount = value; }
        }

        private int afterSaleWindowTime = 5;

        public int AfterSaleWindowTime
        {
            get { return afterSaleWindowTime; }
            set { afterSaleWindowTime = value; }
        }
    }
}
