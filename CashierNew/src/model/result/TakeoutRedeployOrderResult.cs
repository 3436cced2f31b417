/*
 * Returns an order id, a task id and a module string through plain properties; ids start at zero
 * and the module at null, and nothing checks them.
 */
namespace CashierNew.application.model.result
{
    public class TakeoutRedeployOrderResult
    {
        private long orderId;
        private long taskId;
        private string module;

        public long OrderId
        {
            get { return this.orderId; }
            set { this.orderId = value; }
        }
        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
        public string Module
        {
            get { return this.module; }
            set { this.module = value; }
        }
    }
}
