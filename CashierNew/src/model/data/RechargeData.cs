/*
 * Describes recharge offers. RechargeCoupon is one gift coupon line with two counts and a title,
 * and RechargeData is one recharge plan with its time window, linked member levels, text
 * descriptions, decimal amounts and a list of those coupon lines. All properties only store and
 * return their fields, so neither class holds any rule tying base and gift cash, levels or dates
 * together. Every field starts at its type's default, which leaves the coupon list null until
 * assigned.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// Used in this file only as the element type of RechargeData.RechargeGiftCashCard.
    /// </summary>
    public class RechargeCoupon
    {
        /// <summary>
        /// num and count are separate ints, and no relation between them is enforced here.
        /// </summary>
        private int num;
        private int count;
        private string title;

        public int Num
        {
            get { return num; }
            set { num = value; }
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
    }

    public class RechargeData
    {
        /// <summary>
        /// The level fields use the same names MemberData uses (LevelSort, IsDefault, LevelName,
        /// LevelDescription, MemberBenefits and UpgradeAmount), so those values map across by name.
        /// </summary>
        private int levelSort;
        private int isDefault;
        private int sort;
        /// <summary>
        /// limitRecharge, isActivatedInTime and isDefault are plain ints; nothing here restricts
        /// them to 0 or 1.
        /// </summary>
        private int limitRecharge;
        private int isActivatedInTime;

        private long rechargeId;
        private long merchantId;
        /// <summary>
        /// upgradeMemberLevelId and rechargeLevelId are stored separately and may differ; both are
        /// long, while MemberData.LevelId is int.
        /// </summary>
        private long upgradeMemberLevelId;
        private long rechargeLevelId;

        /// <summary>
        /// beginTime and endTime are text, so checking whether a plan is active needs the strings
        /// parsed first; nothing here compares them.
        /// </summary>
        private string beginTime;
        private string endTime;
        private string introduce;
        private string remark;
        private string createTime;
        private string levelName;
        private string levelDescription;
        private string memberBenefits;
        private string backgroundUrl;
        /// <summary>
        /// bonusRule, rechargeGiftCard and giftTimesCard are plain text, whereas gift coupons with
        /// counts go into rechargeGiftCashCard as structured RechargeCoupon items.
        /// </summary>
        private string bonusRule;
        private string rechargeGiftCard;
        private string rechargeLevelName;
        private string giftTimesCard;
        private string walletName;

        /// <summary>
        /// Amounts are decimal, which keeps cash values exact in base ten; baseCash and giftCash
        /// are held apart, and no total is computed here.
        /// </summary>
        private decimal baseCash;
        private decimal giftCash;
        private decimal giftPoint;
        private decimal experience;
        private decimal upgradeAmount;

        private List<RechargeCoupon> rechargeGiftCashCard;

        public string WalletName
        {
            get { return walletName; }
            set { walletName = value; }
        }

        public int LevelSort
        {
            get { return levelSort; }
            set { levelSort = value; }
        }

        public int IsActivatedInTime
        {
            get { return isActivatedInTime; }
            set { isActivatedInTime = value; }
        }

        public int IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public int LimitRecharge
        {
            get { return limitRecharge; }
            set { limitRecharge = value; }
        }

        public long RechargeId
        {
            get { return rechargeId; }
            set { rechargeId = value; }
        }

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        public long UpgradeMemberLevelId
        {
            get { return upgradeMemberLevelId; }
            set { upgradeMemberLevelId = value; }
        }

        public long RechargeLevelId
        {
            get { return rechargeLevelId; }
            set { rechargeLevelId = value; }
        }

        public string BeginTime
        {
            get { return beginTime; }
            set { beginTime = value; }
        }

        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public string Introduce
        {
            get { return introduce; }
            set { introduce = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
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

        public string BackgroundUrl
        {
            get { return backgroundUrl; }
            set { backgroundUrl = value; }
        }

        public string BonusRule
        {
            get { return bonusRule; }
            set { bonusRule = value; }
        }

        public string RechargeGiftCard
        {
            get { return rechargeGiftCard; }
            set { rechargeGiftCard = value; }
        }

        public string RechargeLevelName
        {
            get { return rechargeLevelName; }
            set { rechargeLevelName = value; }
        }

        public string GiftTimesCard
        {
            get { return giftTimesCard; }
            set { giftTimesCard = value; }
        }

        public decimal BaseCash
        {
            get { return baseCash; }
            set { baseCash = value; }
        }

        public decimal GiftCash
        {
            get { return giftCash; }
            set { giftCash = value; }
        }

        public decimal GiftPoint
        {
            get { return giftPoint; }
            set { giftPoint = value; }
        }

        public decimal Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public decimal UpgradeAmount
        {
            get { return upgradeAmount; }
            set { upgradeAmount = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through the getter alter this plan's
        /// list.
        /// </summary>
        public List<RechargeCoupon> RechargeGiftCashCard
        {
            get { return rechargeGiftCashCard; }
            set { rechargeGiftCashCard = value; }
        }
    }
}
