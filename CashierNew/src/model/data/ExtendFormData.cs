namespace CashierNew.application.model.data
{
    /// <summary>
    /// One extra form field of an order (name and the customer's answer).
    /// </summary>
    public class ExtendFormData
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string value;

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
