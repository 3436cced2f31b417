/*
 * Describes one product entry with an id, a separate productId, a quantity, name, specs, unit and
 * sort value as plain properties. Id and ProductId are distinct ints that nothing here relates,
 * and every int is 0 until set.
 */
namespace CashierNew.application.model.data
{
    public class ProductData
    {
        private int productId;

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
        private int num;

        public int Num
        {
            get { return num; }
            set { num = value; }
        }
        private string productName;

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        private string specs;

        public string Specs
        {
            get { return specs; }
            set { specs = value; }
        }
        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Sort is only stored; any ordering by it is up to the caller.
        /// </summary>
        private int sort;

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
    }
}
