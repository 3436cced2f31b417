/*
 * Defines two plain holders whose properties store and return values unchanged. GasGunData
 * describes one fuel nozzle: two long ids, a decimal unit price, a unit string, the gun, product
 * and category names, a sort key and an integer gun type. GasLimitPayType pairs a key string with
 * payment type text. GasCategoryData keeps lists of both types.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 油枪数据结构
    /// </summary>
    public class GasGunData
    {
        /// <summary>
        /// GunId and Id are two separate longs. Neither is derived from the other here.
        /// </summary>
        private long gunId;
        private long id;
        /// <summary>
        /// The unit price is a decimal. The unit it applies to is held separately in Unit.
        /// </summary>
        private decimal price;
        private String unit;
        private String gunName;
        /// <summary>
        /// Product and category names are held on each nozzle as plain strings. They are
        /// independent of any GasCategoryData that lists this nozzle.
        /// </summary>
        private String productName;
        private String categoryName;
        /// <summary>
        /// Used only as an ordering key. This class does no sorting itself, so any ordering by Sort
        /// happens in the caller.
        /// </summary>
        private int sort;
        /// <summary>
        /// An integer type code with no meaning defined in this class. It defaults to 0.
        /// </summary>
        private int gunType;

        public string CategoryName
        {
            get
            {
                return categoryName;
            }

            set
            {
                categoryName = value;
            }
        }

        public long GunId
        {
            get
            {
                return gunId;
            }

            set
            {
                gunId = value;
            }
        }

        public string GunName
        {
            get
            {
                return gunName;
            }

            set
            {
                gunName = value;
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

        public decimal Price
        {
            get
            {
                return price;
            }

            set
            {
                price = value;
            }
        }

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

        public string Unit
        {
            get
            {
                return unit;
            }

            set
            {
                unit = value;
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort
        {
            get
            {
                return sort;
            }

            set
            {
                sort = value;
            }
        }

        public int GunType
        {
            get
            {
                return gunType;
            }

            set
            {
                gunType = value;
            }
        }
    }

    /// <summary>
    /// A key string paired with display text. GasCategoryData.PayTypeList holds a list of these.
    /// </summary>
    public class GasLimitPayType
    {
        private String key;
        private String payTypeText;

        public string Key
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }
        /// <summary>
        /// 可支持的支付方式
        /// </summary>
        public string PayTypeText
        {
            get
            {
                return payTypeText;
            }

            set
            {
                payTypeText = value;
            }
        }
    }
}
