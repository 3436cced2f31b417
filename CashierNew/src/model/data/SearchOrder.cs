/*
 * Holds the filter for one order list request, with paging starting at page 1 and 20 rows unless
 * changed. Every other field starts at its type's default: null strings, zero ids and states, and
 * false for IsSm. A caller therefore sets only the filters it needs before sending the object as
 * the body.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// The filter of an order list query (sent as the request body).
    /// </summary>
    public class SearchOrder
    {
        /// <summary>
        /// Page number, 1 by default.
        /// </summary>
        private int index = 1;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        private int pageCount = 20;

        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }

        private string module;

        public string Module
        {
            get { return module; }
            set { module = value; }
        }

        private string search;

        /// <summary>
        /// 订单号/手机号
        /// </summary>
        public string Search
        {
            get { return search; }
            set { search = value; }
        }

        /// <summary>
        /// Starts at zero, like OrderStatus and ApiOrderStatus, so an unset value and an explicit
        /// zero cannot be told apart in the request.
        /// </summary>
        private long orderId;

        public long OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        private int orderStatus;

        public int OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }

        private int apiOrderStatus;

        /// <summary>
        /// -1 催单列表
        /// </summary>
        public int ApiOrderStatus
        {
            get { return apiOrderStatus; }
            set { apiOrderStatus = value; }
        }

        private int waitingTask;

        /// <summary>
        /// 1 后台轮询
        /// </summary>
        public int WaitingTask
        {
            get { return waitingTask; }
            set { waitingTask = value; }
        }

        private bool isSm;

        /// <summary>
        /// 扫码查询
        /// </summary>
        public bool IsSm
        {
            get { return isSm; }
            set { isSm = value; }
        }
    }
}
