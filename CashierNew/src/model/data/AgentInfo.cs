/*
 * Holds an agent's profile. It has an id, a name, an introduction, contact person, two phone
 * strings, a split address (province, city, area, street), a WeChat id, a remark and a logo URL.
 * It also has two integer settings and a nested PrintJson object. Every property is a pass-through
 * to its field with no validation. The strings and PrintJson are null until assigned, and the
 * numbers are 0.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and visible only inside its
    /// own assembly.
    /// </summary>
    class AgentInfo
    {
        private long agentId;
        private String agentName;
        private String introduction;
        private String contact;
        /// <summary>
        /// Phone and Telephone are separate strings. Neither is derived from or checked against the
        /// other.
        /// </summary>
        private String phone;
        private String telephone;
        /// <summary>
        /// Province, city, area and address are stored as independent strings. Nothing here joins
        /// them into one full address.
        /// </summary>
        private String province;
        private String city;
        private String area;
        private String address;
        /// <summary>
        /// This field keeps an underscore name, and its property Wechat_id mirrors it exactly,
        /// unlike the other camel-case members.
        /// </summary>
        private String wechat_id;
        private String remark;
        private String logoUrl;
        /// <summary>
        /// IsPrint and CashStatus are plain ints. This class gives no meaning to their values and
        /// accepts any integer.
        /// </summary>
        private int isPrint;
        private int cashStatus;
        /// <summary>
        /// Nested print settings object. It is null until assigned, so read PrintJson with a null
        /// check.
        /// </summary>
        private PrintJson printJson;

        public string Address
        {
            get
            {
                return address;
            }

            set
            {
                address = value;
            }
        }

        public long AgentId
        {
            get
            {
                return agentId;
            }

            set
            {
                agentId = value;
            }
        }

        public string AgentName
        {
            get
            {
                return agentName;
            }

            set
            {
                agentName = value;
            }
        }

        public string Area
        {
            get
            {
                return area;
            }

            set
            {
                area = value;
            }
        }

        public int CashStatus
        {
            get
            {
                return cashStatus;
            }

            set
            {
                cashStatus = value;
            }
        }

        public string City
        {
            get
            {
                return city;
            }

            set
            {
                city = value;
            }
        }

        public string Contact
        {
            get
            {
                return contact;
            }

            set
            {
                contact = value;
            }
        }

        public string Introduction
        {
            get
            {
                return introduction;
            }

            set
            {
                introduction = value;
            }
        }

        public int IsPrint
        {
            get
            {
                return isPrint;
            }

            set
            {
                isPrint = value;
            }
        }

        public string LogoUrl
        {
            get
            {
                return logoUrl;
            }

            set
            {
                logoUrl = value;
            }
        }

        public string Phone
        {
            get
            {
                return phone;
            }

            set
            {
                phone = value;
            }
        }

        public PrintJson PrintJson
        {
            get
            {
                return printJson;
            }

            set
            {
                printJson = value;
            }
        }

        public string Province
        {
            get
            {
                return province;
            }

            set
            {
                province = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }

        public string Telephone
        {
            get
            {
                return telephone;
            }

            set
            {
                telephone = value;
            }
        }

        public string Wechat_id
        {
            get
            {
                return wechat_id;
            }

            set
            {
                wechat_id = value;
            }
        }
    }
}
