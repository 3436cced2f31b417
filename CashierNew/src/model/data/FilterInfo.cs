/*
 * A filter choice: a key, a value to show or match, and whether it is selected.
 */
namespace CashierNew.application.model.data
{
    class FilterInfo
    {
        private string key;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        private bool selected;

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
        /// <summary>
        /// Inside the setter, "this.value" is the field and "value" is the incoming argument.
        /// </summary>
        private string value;

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
