/*
 * Bundles three lists that travel together: products, save categories and warehouses. None is
 * initialized, so each stays null until assigned and must be checked before iterating.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class QuerySaveResult
    {
        private List<ProductData> productList;

        public List<ProductData> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        private List<SaveCategoryData> catelist;

        public List<SaveCategoryData> Catelist
        {
            get { return catelist; }
            set { catelist = value; }
        }
        private List<WarehouseData> warehouse;

        public List<WarehouseData> Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }
    }
}
