using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A row of an MxListView. The list makes one adapter per row (a new instance of the type
    /// given to setAdapter) and shows the control that onBindViewHolder returns.
    /// </summary>
    public interface AdapterInterface<T>
    {
        /// <summary>
        /// Fills the row from value (an item of the list's source; null for a header row) at
        /// index and returns the row's control, usually the adapter itself.
        /// </summary>
        Control onBindViewHolder(MxListView<T> list, object value, int index, int itemType);

        /// <summary>
        /// True when the row has a background of its own, which setDefaultBackColor restores.
        /// </summary>
        bool isDefaultBackColor();

        void setDefaultBackColor();

        void setSelect(bool isSelect);
    }
}
