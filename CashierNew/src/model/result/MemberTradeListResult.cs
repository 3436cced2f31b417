/*
 * Holds one page of member trades: index, page count and total count as ints, two TradeData lists
 * and a sum amount. It is internal, so only code in this assembly can use it.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    class MemberTradeListResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<TradeData> tradeList;
        private List<TradeData> moreTradeList;
        /// <summary>
        /// Kept as a string, not a decimal, so any arithmetic needs parsing first, for example
        /// decimal.Parse on "12.50" gives 12.50m.
        /// </summary>
        private string sumAmount;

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
        public List<TradeData> TradeList
        {
            get { return this.tradeList; }
            set { this.tradeList = value; }
        }
        public List<TradeData> MoreTradeList
        {
            get { return this.moreTradeList; }
            set { this.moreTradeList = value; }
        }
        public string SumAmount
        {
            get { return this.sumAmount; }
            set { this.sumAmount = value; }
        }
    }
}
