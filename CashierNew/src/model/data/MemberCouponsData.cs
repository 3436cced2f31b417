/*
 * Holds the full details of one member coupon: status and usage counters, several numeric ids,
 * card type and text fields, limit lists, minimum cost, the member it belongs to, and the coupon
 * count. Nothing is computed here. ToString is the only behavior, and it returns the title, so
 * list controls show each coupon by its title.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class MemberCouponsData
    {
        /// <summary>
        /// CardStatus, UseTime and ConsumeNum are stored as plain integers. Each starts at 0 and
        /// has no range check.
        /// </summary>
        private int cardStatus;

        public int CardStatus
        {
            get { return cardStatus; }
            set { cardStatus = value; }
        }

        private int useTime;

        public int UseTime
        {
            get { return useTime; }
            set { useTime = value; }
        }

        private int consumeNum;

        public int ConsumeNum
        {
            get { return consumeNum; }
            set { consumeNum = value; }
        }

        /// <summary>
        /// WalletId, MerchantId, MemberId and CardInfoId are longs. CardId and CardCode are
        /// strings.
        /// </summary>
        private long walletId;

        public long WalletId
        {
            get { return walletId; }
            set { walletId = value; }
        }

        private long merchantId;

        public long MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }

        private long memberId;

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }

        private long cardInfoId;

        public long CardInfoId
        {
            get { return cardInfoId; }
            set { cardInfoId = value; }
        }

        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string cardId;

        public string CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }

        private string cardType;

        public string CardType
        {
            get { return cardType; }
            set { cardType = value; }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string effectiveTime;

        public string EffectiveTime
        {
            get { return effectiveTime; }
            set { effectiveTime = value; }
        }

        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private string cardLogoUrl;

        public string CardLogoUrl
        {
            get { return cardLogoUrl; }
            set { cardLogoUrl = value; }
        }

        private string cardBrandName;

        public string CardBrandName
        {
            get { return cardBrandName; }
            set { cardBrandName = value; }
        }

        private string cardTypeText;

        public string CardTypeText
        {
            get { return cardTypeText; }
            set { cardTypeText = value; }
        }

        /// <summary>
        /// Kept as a string. LeastCost below is a decimal.
        /// </summary>
        private string reduceCost;

        public string ReduceCost
        {
            get { return reduceCost; }
            set { reduceCost = value; }
        }

        private string couponText;

        public string CouponText
        {
            get { return couponText; }
            set { couponText = value; }
        }

        private string gift;

        public string Gift
        {
            get { return gift; }
            set { gift = value; }
        }

        private string limitSuperposedText;

        public string LimitSuperposedText
        {
            get { return limitSuperposedText; }
            set { limitSuperposedText = value; }
        }

        private string getLimitText;

        public string GetLimitText
        {
            get { return getLimitText; }
            set { getLimitText = value; }
        }

        private string dealDetail;

        public string DealDetail
        {
            get { return dealDetail; }
            set { dealDetail = value; }
        }

        private string shopName;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        private System.String cardCode;

        public System.String CardCode
        {
            get { return cardCode; }
            set { cardCode = value; }
        }
        /// <summary>
        /// Null until assigned. Readers must check for null before walking either limit list.
        /// </summary>
        private System.Collections.Generic.List<CashierNew.application.model.data.LimitUseTime> limitUseTimeFormat;

        public System.Collections.Generic.List<CashierNew.application.model.data.LimitUseTime> LimitUseTimeFormat
        {
            get { return limitUseTimeFormat; }
            set { limitUseTimeFormat = value; }
        }
        private System.Collections.Generic.List<CashierNew.application.model.data.LimitShop> limitShopList;

        public System.Collections.Generic.List<CashierNew.application.model.data.LimitShop> LimitShopList
        {
            get { return limitShopList; }
            set { limitShopList = value; }
        }
        /// <summary>
        /// Kept as a decimal here, unlike the string LeastCost in CardCouponData.
        /// </summary>
        private decimal leastCost;

        public decimal LeastCost
        {
            get { return leastCost; }
            set { leastCost = value; }
        }

        /// <summary>
        /// A reference to the member record. It is not copied.
        /// </summary>
        private MemberData memberInfo;

        public MemberData MemberInfo
        {
            get { return memberInfo; }
            set { memberInfo = value; }
        }

        private string defaultDetail;

        public string DefaultDetail
        {
            get { return defaultDetail; }
            set { defaultDetail = value; }
        }

        /// <summary>
        /// Starts at 1, like CouponNumber in GiftData.
        /// </summary>
        private int couponNumber=1;

        public int CouponNumber
        {
            get { return couponNumber; }
            set { couponNumber = value; }
        }

        /// <summary>
        /// Member name and phone fields are stored directly on the coupon as strings.
        /// </summary>
        private string userRealname;

        public string UserRealname
        {
            get { return userRealname; }
            set { userRealname = value; }
        }
        private string memberNickname;

        public string MemberNickname
        {
            get { return memberNickname; }
            set { memberNickname = value; }
        }
        private string memberCellphone;

        public string MemberCellphone
        {
            get { return memberCellphone; }
            set { memberCellphone = value; }
        }

        private string cardUseTime;

        public string CardUseTime
        {
            get { return cardUseTime; }
            set { cardUseTime = value; }
        }

        private string giftUserName;

        public string GiftUserName
        {
            get
            {
                return giftUserName;
            }

            set
            {
                giftUserName = value;
            }
        }

        /// <summary>
        /// Returns Title, so list controls show the coupon by its title. It returns null if no
        /// title was set.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
