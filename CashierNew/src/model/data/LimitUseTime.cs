/*
 * One time limit for using a coupon, with the time and the week stored as text.
 */
using System;

namespace CashierNew.application.model.data
{
    public class LimitUseTime
    {
        private String time;

        public String Time
        {
            get { return time; }
            set { time = value; }
        }
        private String week;

        public String Week
        {
            get { return week; }
            set { week = value; }
        }
    }
}
