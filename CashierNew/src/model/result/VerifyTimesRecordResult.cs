/*
 * Holds one page of TimesCardRecordData: index, page count, total count and a single RecordList,
 * without the second list that VerifyRecordResult carries.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class VerifyTimesRecordResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        /// <summary>
        /// Null until assigned, and the counts above are not checked against its length.
        /// </summary>
        private List<TimesCardRecordData> recordList;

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
        public List<TimesCardRecordData> RecordList
        {
            get { return this.recordList; }
            set { this.recordList = value; }
        }
    }
}
