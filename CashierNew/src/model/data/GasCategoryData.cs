/*
 * Groups one fuel product: its id, product name, a list of GasGunData nozzles and a list of
 * GasLimitPayType payment entries. Both lists start as null and are replaced wholesale by their
 * setters.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 油品类数据结构
    /// </summary>
    public class GasCategoryData
    {
        private long id;
        private string productName;
        /// <summary>
        /// Either list may be null or empty, so callers must check before iterating.
        /// </summary>
        private List<GasGunData> gunList;
        private List<GasLimitPayType> payTypeList;
        public string ProductName
        {
            get
            {
                return productName;
            }

            set
            {
                productName = value;
            }
        }

        public List<GasGunData> GunList
        {
            get
            {
                return gunList;
            }

            set
            {
                gunList = value;
            }
        }

        public long Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public List<GasLimitPayType> PayTypeList
        {
            get
            {
                return payTypeList;
            }

            set
            {
                payTypeList = value;
            }
        }
    }
}
