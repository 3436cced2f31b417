/*
 * Plain holder for an integer status, a message text and an untyped data payload.
 */
namespace CashierNew.application.data.result {
    class HttpResult {
        public int status { get; set; }
        public string message { get; set; }
        public object data { get;set; }
    }
}
