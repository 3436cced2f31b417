/*
 * Two enums for the customer display: what the display shows, and which kind of amount a value is.
 */
namespace DeviceLib.display
{
    public enum CustomerDispiayType
    {
        Clear,
        Price,
        Total,
        Recive,
        Change
    }

    public enum DisplayAmountType
    {
        NONE,
        TOTAL_PRICE,
        CHECKOUT_PRICE,
        UNIT_PRICE,
        CHANGE_PRICE,
        CLEAR,
        ALL//任意金额
    }
}
