/*
 * Holds a reply made of a long task id and a text string. Both properties pass through with no
 * checks, and TaskId reads 0 and Text reads null until set.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 微信服务通知返回
    /// </summary>
    public class CancelPayResult
    {
        private long taskId;
        private string text;
        /// <summary>
        /// 服务工单号
        /// </summary>
        public long TaskId
        {
            get
            {
                return taskId;
            }

            set
            {
                taskId = value;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }
    }
}
