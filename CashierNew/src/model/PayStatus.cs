namespace CashierNew.application.model
{
    /// <summary>
    /// Payment states that the client sets itself.
    /// </summary>
    class PayStatus
    {
        /// <summary>
        /// The member is asked to pay by WeChat instead.
        /// </summary>
        public const string PS_MEMBER_CHANGE_WX_PAY = "PS_MEMBER_CHANGE_WX_PAY";
    }
}
