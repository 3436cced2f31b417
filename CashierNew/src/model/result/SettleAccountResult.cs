/*
 * Holds one settlement account summary: a stat record id, a code id, a type text, start and end
 * times as strings, a SumInfoResult of totals and a list of untyped record rows. SettleResult
 * nests an instance of it under its Data property.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class SettleAccountResult
    {
        private long statRecordId;
        private long codeId;
        private string acountTypeText;
        /// <summary>
        /// Times are plain strings; no parsing or start-before-end check happens here.
        /// </summary>
        private string startTime;
        private string endTime;
        private SumInfoResult sumInfo;
        /// <summary>
        /// Each row is a Dictionary&lt;String, Object&gt;, so readers look values up by key and
        /// cast them, and reading a missing key through the indexer throws KeyNotFoundException.
        /// </summary>
        private List<Dictionary<String, Object>> recordList;

        public long StatRecordId
        {
            get { return this.statRecordId; }
            set { this.statRecordId = value; }
        }
        public long CodeId
        {
            get { return this.codeId; }
            set { this.codeId = value; }
        }
        public string AcountTypeText
        {
            get { return this.acountTypeText; }
            set { this.acountTypeText = value; }
        }
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        public string EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }
        public List<Dictionary<String, Object>> RecordList
        {
            get { return this.recordList; }
            set { this.recordList = value; }
        }
        public SumInfoResult SumInfo
        {
            get { return this.sumInfo; }
            set { this.sumInfo = value; }
        }
    }
}
