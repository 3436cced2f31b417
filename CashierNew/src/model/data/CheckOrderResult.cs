/*
 * Pairs an integer status with a SaveOrderDetailData detail object from a pending-order check.
 * OrderDetail stays null unless assigned, so callers should test it before use.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 待结算订单检查结果
    /// </summary>
    public class CheckOrderResult
    {
        private int status;
        private SaveOrderDetailData orderDetail;

        public int Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public SaveOrderDetailData OrderDetail
        {
            get
            {
                return orderDetail;
            }

            set
            {
                orderDetail = value;
            }
        }
    }
}
