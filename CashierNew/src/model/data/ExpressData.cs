/*
 * Pairs an express company name with its code. Both are strings with pass-through properties, and
 * each is null until assigned.
 */
using System;

namespace CashierNew.application.model.data
{
    public class ExpressData
    {
        private String expressName;
        private String expressCode;

        public string ExpressCode
        {
            get
            {
                return expressCode;
            }

            set
            {
                expressCode = value;
            }
        }

        public string ExpressName
        {
            get
            {
                return expressName;
            }

            set
            {
                expressName = value;
            }
        }
    }
}
