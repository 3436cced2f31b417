/*
 * An internal holder for a list of integer instalment counts. The list is null until assigned, so
 * check it before iterating.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 花呗分期返回数据结构
    /// </summary>
    class HuabeiData
    {
        private List<int> hbFqNums;

        public List<int> HbFqNums
        {
            get
            {
                return hbFqNums;
            }

            set
            {
                hbFqNums = value;
            }
        }
    }
}
