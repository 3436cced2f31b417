/*
 * Returns a single url string, which is null until assigned and is not format-checked on set.
 */
using System;

namespace CashierNew.application.model.result
{
    public class FreshQrResult
    {
        private String url;
        public String Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
    }
}
