/*
 * Holds three integer counters (Index, PageCount, TotalCount) next to a list of CashCardData; the
 * list has no initializer, so it is null until assigned.
 */
using CashierNew.application.model.data;
using System.Collections.Generic;

namespace CashierNew.application.model.result
{
    public class QueryCashCardResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<CashCardData> cardList;

        public int Index { get => index; set => index = value; }
        public int PageCount { get => pageCount; set => pageCount = value; }
        public int TotalCount { get => totalCount; set => totalCount = value; }
        public List<CashCardData> CardList { get => cardList; set => cardList = value; }
    }
}
