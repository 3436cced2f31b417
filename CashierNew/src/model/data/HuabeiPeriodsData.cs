/*
 * Pairs an instalment count with a per-period amount. Both are supplied through the single
 * constructor.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 花呗分期数据
    /// </summary>
    public class HuabeiPeriodsData
    {
        private int periods;
        private decimal periodsAmount;

        /// <summary>
        /// This is the only constructor, so both values must be given at creation. It assigns
        /// through the properties, which do no checks, so a zero or negative count is kept.
        /// PeriodsAmount is stored as given, not computed.
        /// </summary>
        public HuabeiPeriodsData(int periods, decimal periodsAmount)
        {
            this.Periods = periods;
            this.PeriodsAmount = periodsAmount;
        }

        public int Periods
        {
            get
            {
                return periods;
            }

            set
            {
                periods = value;
            }
        }

        public decimal PeriodsAmount
        {
            get
            {
                return periodsAmount;
            }

            set
            {
                periodsAmount = value;
            }
        }
    }
}
