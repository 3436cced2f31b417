/*
 * An internal holder for a list of module name strings from mall settings. The list is null until
 * assigned, so check it before iterating.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 商城配置数据
    /// </summary>
    class ShopMallSettingData
    {
        private List<String> module;

        public List<string> Module
        {
            get
            {
                return module;
            }

            set
            {
                module = value;
            }
        }
    }
}
