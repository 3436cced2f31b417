/*
 * Holds the result of adding a saved item: a QR code URL string and an integer order id. Each
 * property stores and returns its value unchanged, so the URL is null and the id is 0 until
 * assigned.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 寄存取物数据结构
    /// </summary>
    public class AddSaveItemResult
    {
        private String qrcodeUrl;
        private int orderId;
        public string QrcodeUrl
        {
            get
            {
                return qrcodeUrl;
            }

            set
            {
                qrcodeUrl = value;
            }
        }

        public int OrderId
        {
            get
            {
                return orderId;
            }

            set
            {
                orderId = value;
            }
        }
    }
}
