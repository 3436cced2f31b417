/*
 * Holds one page of settlement records: index, page count and total count plus RecordList and
 * MoreRecordList of SettleRecordData. The counts and lists are independent plain properties.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class SettleRecordResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<SettleRecordData> recordList;
        /// <summary>
        /// Null until assigned like recordList, and the setter keeps the given reference.
        /// </summary>
        private List<SettleRecordData> moreRecordList;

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
        public List<SettleRecordData> RecordList
        {
            get { return this.recordList; }
            set { this.recordList = value; }
        }
        public List<SettleRecordData> MoreRecordList
        {
            get { return this.moreRecordList; }
            set { this.moreRecordList = value; }
        }
    }
}
