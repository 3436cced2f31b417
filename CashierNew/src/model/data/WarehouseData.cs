/*
 * Holds a warehouse as an int id and its name. Unlike most ids in this model, the id is an int
 * rather than a long.
 */
namespace CashierNew.application.model.data
{
    public class WarehouseData
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string warehouse;

        public string Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

    }
}
