/*
 * Holds one invoice detail category as an id plus a service name, and uses the name as its display
 * text.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 开票明细类别
    /// </summary>
    public class InvoiceCate
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private string serviceName;

        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }

        /// <summary>
        /// Returns the service name so list controls can show it directly; if no name was set, it
        /// returns null.
        /// </summary>
        public override string ToString()
        {
            return serviceName;
        }
    }
}
