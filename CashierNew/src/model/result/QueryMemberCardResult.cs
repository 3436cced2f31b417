/*
 * Holds one page of member cards: int index, page count and total count plus two MemberCouponsData
 * lists. Its members match GiftCardResult's, but this class is internal and the two types are
 * distinct and not interchangeable.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    class QueryMemberCardResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberCouponsData> cardList;
        /// <summary>
        /// Null until assigned, since no empty list is created here; check before iterating.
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
