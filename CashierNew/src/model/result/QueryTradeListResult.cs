/*
 * Holds one page of trades: index, page count and total count, two TradeData lists and a SumInfo
 * object. It mirrors MemberTradeListResult but replaces the string sum with a SumInfo reference
 * and is public.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class QueryTradeListResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<TradeData> tradeList;
        private List<TradeData> moreTradeList;
        /// <summary>
        /// A reference to a SumInfo object, null until set; no totals are computed from the trade
        /// lists here.
        /// </summary>
        private SumInfo sumInfo;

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
        public SumInfo SumInfo
        {
            get { return this.sumInfo; }
            set { this.sumInfo = value; }
        }
    }
}
