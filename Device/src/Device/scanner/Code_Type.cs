/*
 * Categories for a scanned code, covering product codes and payment codes from other sources.
 */
namespace Device.scanner
{
    public enum Code_Type
    {
        DELAY,
        NO_DELAY,
        PRODUCT,//商品码
        STRING_CODE//其它来源的付款码(刷脸)
    }
}
