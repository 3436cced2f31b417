/*
 * Holds three integer counters with two OrderData lists, plus a separate ReserveOrderData list, a
 * SumCountInfo and a ReserveStatusCountData. No field has an initializer, so the lists and objects
 * are null and the counters 0 until a caller assigns them.
 */
using CashierNew.application.model.data;
using System.Collections.Generic;

namespace CashierNew.application.model.result {
    public class QueryOrderListResult {
        private int index;
        private int pageCount;
        private int totalCount;
        private List<OrderData> orderList;
        private List<OrderData> moreOrderList;

        //预约订单
        private List<ReserveOrderData> list;
        private SumCountInfo sumCountInfo;
        /// <summary>
        /// Per-status counts stored beside the ReserveOrderData list; nothing here derives them
        /// from that list.
        /// </summary>
        private ReserveStatusCountData statusCount;

        public int Index { get => index; set => index = value; }
        public int PageCount { get => pageCount; set => pageCount = value; }
        public int TotalCount { get => totalCount; set => totalCount = value; }
        public List<OrderData> OrderList { get => orderList; set => orderList = value; }
        public List<OrderData> MoreOrderList { get => moreOrderList; set => moreOrderList = value; }
        public SumCountInfo SumCountInfo { get => sumCountInfo; set => sumCountInfo = value; }
        public ReserveStatusCountData StatusCount { get => statusCount; set => statusCount = value; }
        /// <summary>
        /// The property named List exposes the ReserveOrderData field, not either of the OrderData
        /// lists above.
        /// </summary>
        public List<ReserveOrderData> List { get => list; set => list = value; }
    }
}
