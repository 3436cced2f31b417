/*
 * A name and value pair, both stored as strings and null until set.
 */
namespace CashierNew.application.model.data
{
    public class CustomFormData
    {
        private string formName;

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }
        private string value;

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
