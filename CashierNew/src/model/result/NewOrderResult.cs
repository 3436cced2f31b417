/*
 * Plain data holder pairing a task id, an order id and a trade id, all long, with a Module string
 * and an integer AfterSale value.
 */
namespace CashierNew.application.model.result {
    public class NewOrderResult {

        private long taskId;
        private long orderId;
        private long tradeId;
        private string module;
        private int afterSale;

        public long TaskId { get => taskId; set => taskId = value; }
        public long OrderId { get => orderId; set => orderId = value; }
        public string Module { get => module; set => module = value; }
        public long TradeId { get => tradeId; set => tradeId = value; }
        public int AfterSale { get => afterSale; set => afterSale = value; }
    }
}
