/*
 * Holds one page of MemberData: index, page count and total count plus MemberList and
 * MoreMemberList, all as public plain properties. Counts start at zero and lists at null, so an
 * unset result has zero counts and null lists, and callers must handle both.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class QueryMemberResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<MemberData> memberList;
        /// <summary>
        /// A separate field from memberList; setting one leaves the other untouched.
        /// </summary>
        private List<MemberData> moreMemberList;

        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }
        public List<MemberData> MemberList
        {
            get { return this.memberList; }
            set { this.memberList = value; }
        }
        public List<MemberData> MoreMemberList
        {
            get { return this.moreMemberList; }
            set { this.moreMemberList = value; }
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
    }
}
