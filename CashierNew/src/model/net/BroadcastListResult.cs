/*
 * Pairs a long task id with a list of BroadcastInfo entries; the class is internal and checks
 * nothing.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.net
{
    class BroadcastListResult
    {
        private long taskId;
        /// <summary>
        /// Null until set, and the setter keeps the given list reference, not a copy.
        /// </summary>
        private List<BroadcastInfo> broadcastList;

        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
        public List<BroadcastInfo> BroadcastList
        {
            get { return this.broadcastList; }
            set { this.broadcastList = value; }
        }
        
    }
}
