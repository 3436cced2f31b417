/*
 * Holds the four editor widgets for one auto-checkout row: the key-type combo box and the key,
 * count and X/Y text fields. Callers can reach those controls through this one object.
 */
namespace CashierNew.application.model.data
{
    class AutoCheckoutUiData
    {
        /// <summary>
        /// These are references to existing widgets, not copies. Changing a control through a
        /// property changes the control on screen.
        /// </summary>
        private CashierNew.application.view.widget.MxCombobox cbKeyType;
        private CashierNew.application.view.widget.EditText etKey;
        private CashierNew.application.view.widget.EditText etCount;
        private CashierNew.application.view.widget.EditText etXY;
        public CashierNew.application.view.widget.MxCombobox CbKeyType
        {
            get { return cbKeyType; }
            set { cbKeyType = value; }
        }
        public CashierNew.application.view.widget.EditText EtCount
        {
            get { return etCount; }
            set { etCount = value; }
        }
        public CashierNew.application.view.widget.EditText EtKey
        {
            get { return etKey; }
            set { etKey = value; }
        }
        public CashierNew.application.view.widget.EditText EtXY
        {
            get { return etXY; }
            set { etXY = value; }
        }
    }
}
