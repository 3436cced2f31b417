/*
 * Generic holder of three integer counters with two lists of the same element type T, List and
 * RecordList, each null until set.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.result {
    public class QueryResult<T> {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<T> list;
        private List<T> recordList;

        public int Index { get => index; set => index = value; }
        public int PageCount { get => pageCount; set => pageCount = value; }
        public int TotalCount { get => totalCount; set => totalCount = value; }
        public List<T> List { get => list; set => list = value; }
        /// <summary>
        /// A second list independent of List; nothing here keeps the two in step.
        /// </summary>
        public List<T> RecordList { get => recordList; set => recordList = value; }
    }
}
