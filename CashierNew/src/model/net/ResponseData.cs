/*
 * Holds only a long task id, which is zero until assigned, behind a plain property.
 */
namespace CashierNew.application.model.net
{
    class ResponseData
    {
        private long taskId;
        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
    }
}
