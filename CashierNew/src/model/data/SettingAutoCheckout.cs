namespace CashierNew.application.model.data
{
    /// <summary>
    /// Automatic checkout switches, kept locally (CashierConfig key auto_checkout_setting).
    /// </summary>
    class SettingAutoCheckout
    {
        private bool autoCheckout;

        public bool AutoCheckout
        {
            get { return autoCheckout; }
            set { autoCheckout = value; }
        }

        private bool allCheckout;

        public bool AllCheckout
        {
            get { return allCheckout; }
            set { allCheckout = value; }
        }
    }
}
