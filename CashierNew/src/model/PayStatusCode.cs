/*
 * Lists the payment status strings the server sends in payStatus, for comparison against
 * responses.
 */
namespace CashierNew.application.model
{
    /// <summary>
    /// Payment states as the server sends them (payStatus).
    /// </summary>
    class PayStatusCode
    {
        /// <summary>
        /// Comparisons with == are exact and case-sensitive, so the server text must match these
        /// values letter for letter.
        /// </summary>
        public const string SUCCESS = "SUCCESS";//支付成功
        public const string NOTPAY = "NOTPAY";//未支付
        public const string USERPAYING = "USERPAYING";//用户支付中
        public const string OPERATE_SUCCESS = "OPERATE_SUCCESS";//操作成功
        public const string REVOKED = "REVOKED";//已撤销
        public const string REVOKED_SUCCESS = "REVOKED_SUCCESS";//撤销成功
        public const string REFUND = "REFUND";//转入退款
        public const string REFUND_SUCCESS = "REFUND_SUCCESS";//退款成功
    }
}
