/*
 * Holds the pick-up point of a group-buying order and joins its address parts into one display
 * string.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// The group-buying pick-up point of an order.
    /// </summary>
    public class GroupInfoData
    {
        /// <summary>
        /// Each field is a plain field-backed property with no checks, so any part may be null.
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string phone;

        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private string province;

        public string Province
        {
            get { return province; }
            set { province = value; }
        }

        private string city;

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        private string area;

        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        private string address;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Province, city, area and address joined.
        /// </summary>
        public string groupAddress()
        {
            // Concat treats null parts as empty and adds no separators. For example, province "A",
            // city null, area "C" and address "D" give "ACD".
            return string.Concat(province, city, area, address);
        }
    }
}
