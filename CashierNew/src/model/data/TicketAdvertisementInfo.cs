/*
 * Holds a ticket advertisement's state, name and link, all as strings, so the state must be
 * compared as text.
 */
namespace CashierNew.application.model.data
{
    class TicketAdvertisementInfo
    {
        private string state;

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        private string advertisingName;

        public string AdvertisingName
        {
            get { return advertisingName; }
            set { advertisingName = value; }
        }

        private string advertisingLink;

        public string AdvertisingLink
        {
            get { return advertisingLink; }
            set { advertisingLink = value; }
        }
    }
}
