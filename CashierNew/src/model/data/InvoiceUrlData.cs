/*
 * Wraps a single invoice URL string in a pass-through property that is null until set.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 发票地址数据结构
    /// </summary>
    public class InvoiceUrlData
    {
        private String url;

        public string Url
        {
            get
            {
                return url;
            }

            set
            {
                url = value;
            }
        }
    }
}
