namespace CashierNew.application.model.data
{
    /// <summary>
    /// A making area of the kitchen.
    /// </summary>
    public class AreaData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
