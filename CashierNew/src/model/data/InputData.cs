using CashierNew.application.view.widget;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// The input row of one item in the deposit dialog: product choice and count.
    /// </summary>
    class InputData
    {
        public MxCombobox cbProduct;

        public EditText etCount;
    }
}
