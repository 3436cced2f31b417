/*
 * Carries a long task id together with a list of long values, both through plain properties.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.net
{
    class BroadcastReceiveData
    {
        private long taskId;
        /// <summary>
        /// Starts null, and the assigned list is shared with the caller rather than copied.
        /// </summary>
        private List<long> broadcastList;
        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
        public List<long> BroadcastList
        {
            get { return this.broadcastList; }
            set { this.broadcastList = value; }
        }
    }
}
