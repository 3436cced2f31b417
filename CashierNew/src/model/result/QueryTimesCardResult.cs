/*
 * Holds one page of TimesCardData: index, page count, total count and a single card list, without
 * the second list that the other paged results carry.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class QueryTimesCardResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        /// <summary>
        /// Null until assigned, and the setter stores the caller's list reference.
        /// </summary>
        private List<TimesCardData> cardList;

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
        public List<TimesCardData> CardList
        {
            get { return this.cardList; }
            set { this.cardList = value; }
        }
    }
}
