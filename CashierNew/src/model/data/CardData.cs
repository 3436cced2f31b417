/*
 * Holds the coupon cards returned for a member. CardData wraps a list of CardCouponData entries
 * with two integer fields, CanUse and CanNotUse. Each entry has a title, coupon text, rule text, a
 * minimum cost, an integer CanUse and a list of reasons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierNew.application.model.data
{
    public class CardCouponData
    {
        private long cardMemberRelationId;

        public long CardMemberRelationId
        {
            get { return cardMemberRelationId; }
            set { cardMemberRelationId = value; }
        }
        private string title;
        /// <summary>
        /// Returns the title with every "/" removed, so "A/B/C" becomes "ABC". The getter calls
        /// Contains on the field, so the title must be set before it is read.
        /// </summary>
        public string Title
        {
            get
            {
                if (title.Contains("/"))
                {
                    return title.Replace("/", "");
                }
                return title;
            }
            set { title = value; }
        }
        /// <summary>
        /// Returns the title exactly as stored, slashes included.
        /// </summary>
        public string showTitle()
        {
            return title;
        }
        private String couponText;

        public String CouponText
        {
            get { return couponText; }
            set { couponText = value; }
        }

        private string limitSuperposedText;

        public string LimitSuperposedText
        {
            get { return limitSuperposedText; }
            set { limitSuperposedText = value; }
        }
        /// <summary>
        /// Kept as a string here. MemberCouponsData keeps its LeastCost as a decimal.
        /// </summary>
        private string leastCost;

        public string LeastCost
        {
            get { return leastCost; }
            set { leastCost = value; }
        }
        private string cardType;

        public string CardType
        {
            get { return cardType; }
            set { cardType = value; }
        }
        private int canUse;

        public int CanUse
        {
            get { return canUse; }
            set { canUse = value; }
        }
        /// <summary>
        /// Null until assigned. Readers must check it before walking the list.
        /// </summary>
        private List<string> reason;

        public List<string> Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        private int limitSuperposed;

        public int LimitSuperposed
        {
            get { return limitSuperposed; }
            set { limitSuperposed = value; }
        }
        private int isTimeDiscountSuperpose;

        public int IsTimeDiscountSuperpose
        {
            get { return isTimeDiscountSuperpose; }
            set { isTimeDiscountSuperpose = value; }
        }
    }
    public class CardData
    {
        /// <summary>
        /// Null until assigned. No list is created by default.
        /// </summary>
        private List<CardCouponData> cardList;

        public List<CardCouponData> CardList
        {
            get { return cardList; }
            set { cardList = value; }
        }
        private int canUse;

        public int CanUse
        {
            get { return canUse; }
            set { canUse = value; }
        }
        private int canNotUse;

        public int CanNotUse
        {
            get { return canNotUse; }
            set { canNotUse = value; }
        }
    }
}
