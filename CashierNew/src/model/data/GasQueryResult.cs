/*
 * Holds two lists of GasCategoryData, GasList and GasListV2, side by side. Either may be null, and
 * nothing here relates one list to the other.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 查询加油机
    /// </summary>
    public class GasQueryResult
    {
        private List<GasCategoryData> gasList;
        private List<GasCategoryData> gasListV2;

        public List<GasCategoryData> GasList
        {
            get
            {
                return gasList;
            }

            set
            {
                gasList = value;
            }
        }

        public List<GasCategoryData> GasListV2
        {
            get
            {
                return gasListV2;
            }

            set
            {
                gasListV2 = value;
            }
        }
    }

}
