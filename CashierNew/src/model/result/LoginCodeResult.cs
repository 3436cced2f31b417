/*
 * Holds a code number, a URL, a remaining expiry count and two integer auth values, with a method
 * that counts the expiry down.
 */
namespace CashierNew.application.model.result
{
    public class LoginCodeResult
    {
        private string codeNum;
        private string url;
        private int expireIn;
        private int mobileLoginAuth;
        private int verifyCodeLoginAuth;

        public string CodeNum { get => codeNum; set => codeNum = value; }
        public int ExpireIn { get => expireIn; set => expireIn = value; }
        public int MobileLoginAuth { get => mobileLoginAuth; set => mobileLoginAuth = value; }
        public string Url { get => url; set => url = value; }
        public int VerifyCodeLoginAuth { get => verifyCodeLoginAuth; set => verifyCodeLoginAuth = value; }
        /// <summary>
        /// Lowers expireIn by one per call with no lower bound, e.g. 1 becomes 0, then -1.
        /// </summary>
        public void minusExpireIn() {
            expireIn--;
        }
    }
}
