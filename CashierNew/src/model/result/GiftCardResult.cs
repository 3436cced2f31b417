/*
 * Holds one page of cards: int index, page count and total count, plus two MemberCouponsData lists
 * named CardList and MoreCardList. The class keeps no link between the counts and the list sizes,
 * and both lists stay null until set.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class GiftCardResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberCouponsData> cardList;
        /// <summary>
        /// Set independently of cardList, so readers must check each list for null on its own.
        /// </summary>
        private List<MemberCouponsData> moreCardList;

        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }
        public int PageCount
        {
            get { return this.pageCount; }
            set { this.pageCount = value; }
        }
        public int TotalCount
        {
            get { return this.totalCount; }
            set { this.totalCount = value; }
        }
        public List<MemberCouponsData> CardList
        {
            get { return this.cardList; }
            set { this.cardList = value; }
        }
        public List<MemberCouponsData> MoreCardList
        {
            get { return this.moreCardList; }
            set { this.moreCardList = value; }
        }
    }
}
