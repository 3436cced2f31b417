using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// One bookable day of a service and its times (HHMM as int).
    /// </summary>
    public class ReserveProductTimeData
    {
        private string date;

        /// <summary>
        /// yyyy-MM-dd
        /// </summary>
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        private string wk;

        /// <summary>
        /// 星期
        /// </summary>
        public string Wk
        {
            get { return wk; }
            set { wk = value; }
        }

        private List<int> time;

        public List<int> Time
        {
            get { return time; }
            set { time = value; }
        }
    }
}
