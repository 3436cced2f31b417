/*
 * Carries a single integer check result with no logic; it is 0 until set.
 */
namespace CashierNew.application.model.data
{
    public class InvoiceCheck
    {
        private int checkResult;

        public int CheckResult
        {
            get { return checkResult; }
            set { checkResult = value; }
        }
    }
}
