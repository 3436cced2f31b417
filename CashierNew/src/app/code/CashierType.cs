namespace CashierNew.application.app.code
{
    /// <summary>
    /// What a text change on the checkout screen carries (MainController.textChange).
    /// </summary>
    class CashierType
    {
        public const int amount = 0;//金额
        public const int code = 1;//付款码
    }
}
