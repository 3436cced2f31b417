/*
 * Holds one member's record as a mutable object: profile text, level values, card identifiers,
 * balance and point totals, usage counts, and the wallet cards linked to the member. Every
 * property only reads or writes its backing field, with no checks, conversions or derived values,
 * so any rule about these values lives in whatever fills or reads the object. Money and point
 * figures are decimal, dates and times are strings, and identifiers are long. A new instance has
 * zero for every number and null for its list, its wallet card and its text fields, except the
 * card number, which starts as an empty string.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// This is the type of ModifyMemberResult.MemberInfo, so the result of a member change carries
    /// a full record of this shape rather than the short MemberInfo class.
    /// </summary>
    public class MemberData
    {
        /// <summary>
        /// These ints hold codes and counts exactly as given; IsDefault, IsRechargeJump and Sex are
        /// not limited here to 0 and 1 or to any other range.
        /// </summary>
        private int sex;
        private int levelId;
        private int levelSort;
        private int isDefault;
        private int cardCount;
        private int timesCardCount;
        private int isRechargeJump;
        private int consumeTimes;

        /// <summary>
        /// Ids are long, the same type as MemberInfo.Id, so a member id moves between the full and
        /// short forms without a cast.
        /// </summary>
        private long memberId;
        private long merchantId;

        /// <summary>
        /// This is the only field with an initializer, so CardNumber on a new object returns an
        /// empty string instead of null; assigning null through the property still stores null.
        /// </summary>
        private string cardNumber="";
        /// <summary>
        /// oldCardNumber, chipNumber, entityCardNumber, electronicCard and aliCardNumber are
        /// separate identifiers; setting one never updates another, and CardNumber does not fall
        /// back to any of them.
        /// </summary>
        private string oldCardNumber;
        private string chipNumber;
        private string nickname;
        private string cellphone;
        private string headImg;
        /// <summary>
        /// birthday and the time fields below, such as createTime, activatedTime and
        /// levelValidTime, are strings, so any date comparison needs them parsed first.
        /// </summary>
        private string birthday;
        private string referrer;
        private string levelName;
        private string levelDescription;
        private string memberBenefits;
        /// <summary>
        /// Spelled backgroupUrl here, while RechargeData uses BackgroundUrl, so code that copies
        /// values between the two by name has to map this one by hand.
        /// </summary>
        private string backgroupUrl;
        private string createTime;
        /// <summary>
        /// Held as text while the other balances are decimal, so RemainDeduction must be parsed
        /// before it is used in arithmetic.
        /// </summary>
        private string remainDeduction;
        private string activatedTime;
        private string remark;
        private string entityCardNumber;
        private string memberStatusText;
        private string electronicCard;
        private string memberEntityStatusText;
        private string levelValidTime;
        private string referrerCellphone;
        private string entityCardActivatedTime;
        private string aliCardNumber;
        private string realCellphone;


        /// <summary>
        /// decimal keeps money and point values exact in base ten: for example, 0.1 plus 0.2 gives
        /// exactly 0.3, which double would not.
        /// </summary>
        private decimal remainAmount;
        private decimal spentAmount;
        private decimal baseAmount;
        private decimal giftAmount;
        private decimal upgradeAmount;
        private decimal spentPoint;
        private decimal remainPoint;
        private decimal experience;
        private decimal consumeAmount;
        private decimal costOfProduction;
        private decimal cashPledge;


        /// <summary>
        /// Holds one wallet card and a list of wallet cards, both null until assigned; nothing here
        /// requires the single card to appear in the list.
        /// </summary>
        private WalletCardData walletCardRelationData;
        private List<WalletCardData> walletCardList;

        /// <summary>
        /// Returns the stored list itself, so a caller that adds or removes items changes this
        /// member's list; the list is null until set, so check it before enumerating.
        /// </summary>
        public List<WalletCardData> WalletCardList
        {
            get { return walletCardList; }
            set { walletCardList = value; }
        }

        public int Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public int LevelId
        {
            get { return levelId; }
            set { levelId = value; }
        }

        public int LevelSort
        {
            get { return levelSort; }
            set { levelSort = value; }
        }

        public int IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public int CardCount
        {
            get { return cardCount; }
            set { cardCount = value; }
        }

        public int TimesCardCount
        {
            get { return timesCardCount; }
            set { timesCardCount = value; }
        }

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        public string CardNumber
        {
            get { return cardNumber; }
            set { cardNumber = value; }
        }

        public string OldCardNumber
        {
            get { return oldCardNumber; }
            set { oldCardNumber = value; }
        }

        public string ChipNumber
        {
            get { return chipNumber; }
            set { chipNumber = value; }
        }

        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        public string Cellphone
        {
            get { return cellphone; }
            set { cellphone = value; }
        }

        public string HeadImg
        {
            get { return headImg; }
            set { headImg = value; }
        }

        public string Birthday
        {
            get { return birthday; }
            set { birthday = value; }
        }

        public string Referrer
        {
            get { return referrer; }
            set { referrer = value; }
        }

        public string LevelName
        {
            get { return levelName; }
            set { levelName = value; }
        }

        public string LevelDescription
        {
            get { return levelDescription; }
            set { levelDescription = value; }
        }

        public string MemberBenefits
        {
            get { return memberBenefits; }
            set { memberBenefits = value; }
        }

        public string BackgroupUrl
        {
            get { return backgroupUrl; }
            set { backgroupUrl = value; }
        }

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string ActivatedTime
        {
            get { return activatedTime; }
            set { activatedTime = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// A decimal here but a string in MemberInfo.RemainAmount and
        /// ModifyMemberResult.Remain_amount, so passing a balance between them needs a format or
        /// parse step.
        /// </summary>
        public decimal RemainAmount
        {
            get { return remainAmount; }
            set { remainAmount = value; }
        }

        public decimal SpentAmount
        {
            get { return spentAmount; }
            set { spentAmount = value; }
        }

        public decimal BaseAmount
        {
            get { return baseAmount; }
            set { baseAmount = value; }
        }

        public decimal GiftAmount
        {
            get { return giftAmount; }
            set { giftAmount = value; }
        }

        public decimal UpgradeAmount
        {
            get { return upgradeAmount; }
            set { upgradeAmount = value; }
        }

        public decimal SpentPoint
        {
            get { return spentPoint; }
            set { spentPoint = value; }
        }

        public decimal RemainPoint
        {
            get { return remainPoint; }
            set { remainPoint = value; }
        }

        public decimal Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public decimal ConsumeAmount
        {
            get { return consumeAmount; }
            set { consumeAmount = value; }
        }

        public string EntityCardNumber
        {
            get { return entityCardNumber; }
            set { entityCardNumber = value; }
        }

        public decimal CostOfProduction
        {
            get { return costOfProduction; }
            set { costOfProduction = value; }
        }

        public decimal CashPledge
        {
            get { return cashPledge; }
            set { cashPledge = value; }
        }

        public int IsRechargeJump
        {
            get { return isRechargeJump; }
            set { isRechargeJump = value; }
        }

        public string MemberStatusText
        {
            get { return memberStatusText; }
            set { memberStatusText = value; }
        }

        public string ElectronicCard
        {
            get { return electronicCard; }
            set { electronicCard = value; }
        }

        public string LevelValidTime
        {
            get { return levelValidTime; }
            set { levelValidTime = value; }
        }

        public string MemberEntityStatusText
        {
            get { return memberEntityStatusText; }
            set { memberEntityStatusText = value; }
        }

        /// <summary>
        /// consumeTimes is an int count while consumeAmount is a decimal total; the two are set
        /// separately and nothing keeps them consistent.
        /// </summary>
        public int ConsumeTimes
        {
            get { return consumeTimes; }
            set { consumeTimes = value; }
        }

        public string ReferrerCellphone
        {
            get { return referrerCellphone; }
            set { referrerCellphone = value; }
        }

        public string EntityCardActivatedTime
        {
            get { return entityCardActivatedTime; }
            set { entityCardActivatedTime = value; }
        }

        public string AliCardNumber
        {
            get { return aliCardNumber; }
            set { aliCardNumber = value; }
        }


        public string RealCellphone
        {
            get { return realCellphone; }
            set { realCellphone = value; }
        }

        public string RemainDeduction
        {
            get { return remainDeduction; }
            set { remainDeduction = value; }
        }

        public WalletCardData WalletCardRelationData
        {
            get { return walletCardRelationData; }
            set { walletCardRelationData = value; }
        }
    }
}
