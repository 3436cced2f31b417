using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A tile of an MxDataGridView. The grid makes one per item (a new instance of the type of
    /// its DataGridViewItem) and shows the control that onBindViewHolder returns.
    /// </summary>
    public interface GridViewItemInterface
    {
        Control onBindViewHolder(object value, int index, int itemType);

        /// <summary>
        /// True when the tile has a background of its own, which setDefaultBackColor restores.
        /// </summary>
        bool isDefaultBackColor();

        void setDefaultBackColor();

        void setSelect(bool isSelect);
    }
}
