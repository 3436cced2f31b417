/*
 * Holds the receipt templates for checkout, order, gas checkout and whole-order printing, plus
 * paper-width flags. Each template is a name-to-PrintData map that PrintTemplate builds when an
 * instance is constructed. SettingPrint creates one of these at construction, so a fresh settings
 * object always carries the default templates.
 */
using System.Collections.Generic;
using System.Linq;
using CashierNew.application.app.print;
using Device.print;

namespace CashierNew.application.model.data
{
    class TemplateSetting
    {
        private Dictionary<string, PrintData> checkoutTempalte = PrintTemplate.Checkout();

        public Dictionary<string, PrintData> CheckoutTempalte
        {
            get { return checkoutTempalte; }
            set { checkoutTempalte = value; }
        }
        private Dictionary<string, PrintData> orderTemplate = PrintTemplate.Order();

        public Dictionary<string, PrintData> OrderTemplate
        {
            // Replaces a null map with a new empty one and stores it, so later reads return that
            // same instance. The other template getters return whatever was assigned, including
            // null.
            get { return orderTemplate=orderTemplate??new Dictionary<string, PrintData>(); }
            set { orderTemplate = value; }
        }
        /// <summary>
        /// The checkout, order and gas checkout width flags all start true.
        /// </summary>
        private bool isCheckoutUse58 = true;

        public bool IsCheckoutUse58
        {
            get { return isCheckoutUse58; }
            set { isCheckoutUse58 = value; }
        }

        private bool isOrderUse58 = true;

        public bool IsOrderUse58
        {
            get { return isOrderUse58; }
            set { isOrderUse58 = value; }
        }

       

        /// <summary>
        /// Printing order prices starts on.
        /// </summary>
        private bool isPrintOrderPrice = true;

        public bool IsPrintOrderPrice
        {
            get { return isPrintOrderPrice; }
            set { isPrintOrderPrice = value; }
        }

        private bool isCheckoutGasUse58 = true;

        public bool IsCheckoutGasUse58
        {
            get { return isCheckoutGasUse58; }
            set { isCheckoutGasUse58 = value; }
        }

        private Dictionary<string, PrintData> gasTemplate = PrintTemplate.GasCheckout();

        public Dictionary<string, PrintData> GasTemplate
        {
            get { return gasTemplate; }
            set { gasTemplate = value; }
        }

        private Dictionary<string, PrintData> orderAllTemplate = PrintTemplate.OrderAll();

        public Dictionary<string, PrintData> OrderAllTemplate
        {
            get { return orderAllTemplate; }
            set { orderAllTemplate = value; }
        }
    }
}
