/*
 * Stores login preferences: the current account and previously used accounts, the auto-login and
 * remember-password flags, the password, and the chosen shop together with a name-to-id map of
 * shops. ShopName and ShopId describe the current choice, and ShopList holds all the options.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    class SettingLogin
    {
        private string account;

        public string Account
        {
            get { return account; }
            set { account = value; }
        }

        /// <summary>
        /// Starts as an empty list so accounts can be added without a null check.
        /// </summary>
        private List<string> accountList = new List<string>();

        public List<string> AccountList
        {
            get { return accountList; }
            set { accountList = value; }
        }

        private bool autoLogin;

        public bool AutoLogin
        {
            get { return autoLogin; }
            set { autoLogin = value; }
        }

        private string psw;

        public string Psw
        {
            get { return psw; }
            set { psw = value; }
        }

        private bool remindPsw;

        public bool RemindPsw
        {
            get { return remindPsw; }
            set { remindPsw = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so it can be shown or compared before any
        /// shop is chosen.
        /// </summary>
        private string shopName=string.Empty;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        private long shopId;

        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }

        /// <summary>
        /// Maps shop name to shop id. Because names are the keys, two shops with the same name
        /// cannot both be stored.
        /// </summary>
        private Dictionary<string, long> shopList = new Dictionary<string, long>();

        public Dictionary<string, long> ShopList
        {
            get { return shopList; }
            set { shopList = value; }
        }
    }
}
