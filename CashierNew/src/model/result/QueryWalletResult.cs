/*
 * Holds one page of wallet records: int index, page count and total count, plus WalletList and
 * MoreWalletList of WalletRecordData. The class is internal and has plain properties with no
 * checks.
 */
using System;
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    class QueryWalletResult
    {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<WalletRecordData> walletList;
        /// <summary>
        /// Kept apart from walletList, so a caller that shows both must handle each being null on
        /// its own.
        /// </summary>
        private List<WalletRecordData> moreWalletList;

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
        public List<WalletRecordData> WalletList
        {
            get { return this.walletList; }
            set { this.walletList = value; }
        }
        public List<WalletRecordData> MoreWalletList
        {
            get { return this.moreWalletList; }
            set { this.moreWalletList = value; }
        }
    }
}
