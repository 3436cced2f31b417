namespace CashierNew.application.model.data
{
    class OemInfo
    {
		private string oemName;
		private string company;
		private string address;
		private string slogan;
        private string logoUrl;
		private string siteUrl;
		private string domain;
		private string ipc;
        private string copyright;
        private string telephone;
        private string contact;
        /// <summary>
        /// Each title field pairs with a value field: ComplaintTelephoneTitle with
        /// ComplaintTelephone, and PrivacyAgreementTitle with PrivacyAgreementUrl. The two in each
        /// pair are set independently, so one may be filled while the other stays null.
        /// </summary>
        private string complaintTelephoneTitle;
        private string complaintTelephone;
        private string privacyAgreementTitle;
        private string privacyAgreementUrl;
        private string printSupportText;

		public string Address
		{
			get { return address; }
			set { address = value; }
		}

		public string Company
		{
			get { return company; }
			set { company = value; }
		}

        public string ComplaintTelephone
        {
            get { return complaintTelephone; }
            set { complaintTelephone = value; }
        }

        public string ComplaintTelephoneTitle
        {
            get { return complaintTelephoneTitle; }
            set { complaintTelephoneTitle = value; }
        }

		public string Contact
		{
			get { return contact; }
			set { contact = value; }
		}

		public string Copyright
		{
			get { return copyright; }
			set { copyright = value; }
		}

		public string Domain
		{
			get { return domain; }
			set { domain = value; }
		}

		public string Ipc
		{
			get { return ipc; }
			set { ipc = value; }
		}

		public string LogoUrl
		{
			get { return logoUrl; }
			set { logoUrl = value; }
		}

		public string OemName
		{
			get { return oemName; }
			set { oemName = value; }
		}

        public string PrintSupportText
        {
            get { return printSupportText; }
            set { printSupportText = value; }
        }

        public string PrivacyAgreementTitle
        {
            get { return privacyAgreementTitle; }
            set { privacyAgreementTitle = value; }
        }

        public string PrivacyAgreementUrl
        {
            get { return privacyAgreementUrl; }
            set { privacyAgreementUrl = value; }
        }

		public string SiteUrl
		{
			get { return siteUrl; }
			set { siteUrl = value; }
		}

		public string Slogan
		{
			get { return slogan; }
			set { slogan = value; }
		}

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
    }
}
