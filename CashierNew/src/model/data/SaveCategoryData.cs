/*
 * Pairs a deposit goods category id with its display name; both are plain settable properties with
 * no checks, so the name may be null.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// A category of deposit goods.
    /// </summary>
    public class SaveCategoryData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string categoryName;

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }
    }
}
