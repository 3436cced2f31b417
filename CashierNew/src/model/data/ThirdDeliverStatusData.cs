/*
 * Pairs a third-party delivery status code with its display text.
 */
namespace CashierNew.application.model.data
{
    public class ThirdDeliverStatusData
    {
        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
