/*
 * Holds one page of member point data: int index, page count and total count, plus a PointList and
 * a MorePointList of MemberPointData. The counts are plain ints with no check against the list
 * lengths, so a TotalCount of 50 can sit beside a PointList of 10.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    class QueryMemberPointResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberPointData> pointList;
        /// <summary>
        /// Starts null like pointList, and the setter stores the given reference.
        /// </summary>
        private List<MemberPointData> morePointList;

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
        public List<MemberPointData> PointList
        {
            get { return this.pointList; }
            set { this.pointList = value; }
        }
        public List<MemberPointData> MorePointList
        {
            get { return this.morePointList; }
            set { this.morePointList = value; }
        }
    }
}
