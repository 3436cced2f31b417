/*
 * Groups deposit settings: five integer flags and a default number of deposit days. Each property
 * is a pass-through with no range check, and every value reads 0 until assigned.
 */
namespace CashierNew.application.model.data
{
    public class DepositInfo
    {
        /// <summary>
        /// The flag fields are ints rather than bools, so any integer can be stored, not just 0 or
        /// 1.
        /// </summary>
        private int isInBoxName;
        /// <summary>
        /// A day count stored as an int. Zero and negative values are accepted because the setter
        /// does no check.
        /// </summary>
        private int defaultDepositDay;
        private int isNewQrcode;
        private int isAutoPrint;
        private int isSensitiveCheck;
        private int bindWareHouse;

        /// <summary>
        /// 是否绑定仓位
        /// </summary>
        public int BindWareHouse
        {
            get
            {
                return bindWareHouse;
            }

            set
            {
                bindWareHouse = value;
            }
        }

        public int DefaultDepositDay
        {
            get
            {
                return defaultDepositDay;
            }

            set
            {
                defaultDepositDay = value;
            }
        }

        public int IsAutoPrint
        {
            get
            {
                return isAutoPrint;
            }

            set
            {
                isAutoPrint = value;
            }
        }

        public int IsInBoxName
        {
            get
            {
                return isInBoxName;
            }

            set
            {
                isInBoxName = value;
            }
        }

        public int IsNewQrcode
        {
            get
            {
                return isNewQrcode;
            }

            set
            {
                isNewQrcode = value;
            }
        }

        public int IsSensitiveCheck
        {
            get
            {
                return isSensitiveCheck;
            }

            set
            {
                isSensitiveCheck = value;
            }
        }
    }

}
