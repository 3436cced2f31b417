/*
 * Carries a merchant's profile: a long id plus ten strings for the name, introduction, contact,
 * two phone numbers, province, city, area, street address and logo URL. Each of the eleven
 * properties only stores or returns its field, so nothing here checks phone formats or URLs, and
 * every text field stays null until assigned. The class has no access modifier, so it is internal
 * to its assembly.
 */
namespace CashierNew.application.model.data
{
    class MerchantInfo
    {
        private long merchantId;
        private string merchantName;
        private string introduction;
        private string contact;
        /// <summary>
        /// telephone and cellphone are separate fields; neither falls back to the other when empty.
        /// </summary>
        private string telephone;
        private string cellphone;
        private string province;
        private string city;
        private string area;
        private string address;
        private string logoUrl;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        public string Cellphone
        {
            get { return cellphone; }
            set { cellphone = value; }
        }

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        public string Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        public string Introduction
        {
            get { return introduction; }
            set { introduction = value; }
        }

        public string LogoUrl
        {
            get { return logoUrl; }
            set { logoUrl = value; }
        }

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        public string MerchantName
        {
            get { return merchantName; }
            set { merchantName = value; }
        }

        public string Province
        {
            get { return province; }
            set { province = value; }
        }

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
    }
}
