/*
 * Carries one usage record of a times card as settable properties: the member, operator, shop and
 * trade it belongs to, plus its amounts and labels, all kept exactly as set. The one behaviour is
 * plusPrintCount, which adds one to PrintCount on each call. Reference fields start null and
 * numeric fields start at zero until they are assigned.
 */
using System;
namespace CashierNew.application.model.data
{
    public class TimesCardRecordData
    {
        private int status;
        private int num;
        private int remainTimes;
        /// <summary>
        /// Starts at zero. It changes only through plusPrintCount or when the PrintCount setter
        /// replaces it.
        /// </summary>
        private int printCount;
        private int isInfinite;
        private int day;
        private long recordId;
        private long userId;
        private long memberId;
        private long tradeId;
        private string title;
        private string shopName;
        private string createTime;
        private string typeText;
        private string systemType;
        private string realname;
        private string cardLogoUrl;
        /// <summary>
        /// Cellphone and MemberCellphone are independent fields; setting one never fills or changes
        /// the other.
        /// </summary>
        private string cellphone;
        private string username;
        private string nickname;
        /// <summary>
        /// This is a string here, unlike the decimal IncomeAmount on TradeData, so this class does
        /// no arithmetic or rounding on it and keeps its format as supplied.
        /// </summary>
        private string incomeAmount;
        private string payTypeText;
        private string fromTypeText;
        private string memberCellphone;
        private string type;
        /// <summary>
        /// Stored raw, with no fallback. TimesCardData substitutes a default literal when its own
        /// Unit is empty, but this class does not.
        /// </summary>
        private string unit;
        /// <summary>
        /// Defaults to false until it is assigned through IsPrintRemainTimes.
        /// </summary>
        private bool isPrintRemainTimes;
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        public int Num
        {
            get
            {
                return this.num;
            }
            set
            {
                this.num = value;
            }
        }
        public int RemainTimes
        {
            get
            {
                return this.remainTimes;
            }
            set
            {
                this.remainTimes = value;
            }
        }
        public int PrintCount
        {
            get
            {
                return this.printCount;
            }
            set
            {
                this.printCount = value;
            }
        }
        public long RecordId
        {
            get
            {
                return this.recordId;
            }
            set
            {
                this.recordId = value;
            }
        }
        public long UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }
        public long MemberId
        {
            get
            {
                return this.memberId;
            }
            set
            {
                this.memberId = value;
            }
        }
        public long TradeId
        {
            get
            {
                return this.tradeId;
            }
            set
            {
                this.tradeId = value;
            }
        }
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }
        public string ShopName
        {
            get
            {
                return this.shopName;
            }
            set
            {
                this.shopName = value;
            }
        }
        public string CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }
        public string TypeText
        {
            get
            {
                return this.typeText;
            }
            set
            {
                this.typeText = value;
            }
        }
        public string SystemType
        {
            get
            {
                return this.systemType;
            }
            set
            {
                this.systemType = value;
            }
        }
        public string Realname
        {
            get
            {
                return this.realname;
            }
            set
            {
                this.realname = value;
            }
        }
        public string CardLogoUrl
        {
            get
            {
                return this.cardLogoUrl;
            }
            set
            {
                this.cardLogoUrl = value;
            }
        }
        public string Cellphone
        {
            get
            {
                return this.cellphone;
            }
            set
            {
                this.cellphone = value;
            }
        }
        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }
        public string Nickname
        {
            get
            {
                return this.nickname;
            }
            set
            {
                this.nickname = value;
            }
        }
        public string IncomeAmount
        {
            get
            {
                return this.incomeAmount;
            }
            set
            {
                this.incomeAmount = value;
            }
        }
        public string PayTypeText
        {
            get
            {
                return this.payTypeText;
            }
            set
            {
                this.payTypeText = value;
            }
        }
        public string FromTypeText
        {
            get
            {
                return this.fromTypeText;
            }
            set
            {
                this.fromTypeText = value;
            }
        }
        public string MemberCellphone
        {
            get
            {
                return this.memberCellphone;
            }
            set
            {
                this.memberCellphone = value;
            }
        }
        /// <summary>
        /// The increment has no cap. At int.MaxValue it wraps to int.MinValue in the default
        /// unchecked context.
        /// </summary>
        public void plusPrintCount()
        {
            this.printCount++;
        }
        public bool IsPrintRemainTimes
        {
            get
            {
                return this.isPrintRemainTimes;
            }
            set
            {
                this.isPrintRemainTimes = value;
            }
        }
        public int IsInfinite
        {
            get
            {
                return this.isInfinite;
            }
            set
            {
                this.isInfinite = value;
            }
        }
        public int Day
        {
            get
            {
                return this.day;
            }
            set
            {
                this.day = value;
            }
        }
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }
    }
}
