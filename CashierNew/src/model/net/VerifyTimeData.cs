/*
 * Holds a current timestamp as a string rather than a number. It is never parsed here and is null
 * until set.
 */
using System;

namespace CashierNew.application.model.net
{
    class VerifyTimeData
    {
        private String currentTimestamp;

        public string CurrentTimestamp
        {
            get
            {
                return currentTimestamp;
            }

            set
            {
                currentTimestamp = value;
            }
        }
    }
}
