/*
 * Holds a ticket URL and an integer print flag. Both are pass-through properties with no
 * validation.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 小票数据结构
    /// </summary>
    public class PointTicketData
    {
        private String ticketUrl;
        /// <summary>
        /// 是否打印(1是)
        /// </summary>
        private int isPrint;

        public string TicketUrl
        {
            get
            {
                return ticketUrl;
            }

            set
            {
                ticketUrl = value;
            }
        }

        /// <summary>
        /// Accepts any int, although the field comment documents only 1 as meaning print.
        /// </summary>
        public int IsPrint
        {
            get
            {
                return isPrint;
            }

            set
            {
                isPrint = value;
            }
        }
    }
}
