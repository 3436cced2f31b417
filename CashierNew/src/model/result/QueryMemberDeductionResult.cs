/*
 * Holds the Index, PageCount and TotalCount counters with two separate lists of
 * MemberDeductionData; the class never merges or compares the lists, so any relation between them
 * is up to callers.
 */
using CashierNew.application.model.data;
using System.Collections.Generic;

namespace CashierNew.application.model.result {
    class QueryMemberDeductionResult {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberDeductionData> deductionList;
        /// <summary>
        /// Kept apart from deductionList; nothing here copies entries between the two.
        /// </summary>
        private List<MemberDeductionData> moreDeductionList;

        public int Index { get => index; set => index = value; }
        public int PageCount { get => pageCount; set => pageCount = value; }
        public int TotalCount { get => totalCount; set => totalCount = value; }
        public List<MemberDeductionData> DeductionList { get => deductionList; set => deductionList = value; }
        public List<MemberDeductionData> MoreDeductionList { get => moreDeductionList; set => moreDeductionList = value; }
    }
}
