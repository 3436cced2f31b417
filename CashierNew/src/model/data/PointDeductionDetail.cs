/*
 * Holds a list of point options, each pairing the points spent with the decimal amount they
 * deduct; the list is null until assigned.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class PointDeductionDetail
    {
        private List<PointData> pointList;

        public List<PointData> PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }
    }

    public class PointData
    {
        private int spentPoint;

        public int SpentPoint
        {
            get { return spentPoint; }
            set { spentPoint = value; }
        }
        private decimal pointDeduction;

        public decimal PointDeduction
        {
            get { return pointDeduction; }
            set { pointDeduction = value; }
        }

        /// <summary>
        /// Returns only the spent points, so anything that shows these objects through ToString
        /// displays e.g. "100" and not the deduction amount.
        /// </summary>
        public override string ToString()
        {
            return this.spentPoint.ToString() ;
        }
    }
}
