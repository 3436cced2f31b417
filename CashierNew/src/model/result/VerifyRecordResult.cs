/*
 * Holds one page of verify records: index, page count, total count, and RecordList and
 * MoreRecordList. The lists hold MemberCouponsData, the same element type as GiftCardResult and
 * QueryMemberCardResult use, not VerifyRecord.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class VerifyRecordResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberCouponsData> recordList;
        /// <summary>
        /// Null until set, and the setter stores the given list reference rather than a copy.
        /// </summary>
        private List<MemberCouponsData> moreRecordList;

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
        public List<MemberCouponsData> RecordList
        {
            get { return this.recordList; }
            set { this.recordList = value; }
        }
        public List<MemberCouponsData> MoreRecordList
        {
            get { return this.moreRecordList; }
            set { this.moreRecordList = value; }
        }
    }
}
