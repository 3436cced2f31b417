using System.Collections.Generic;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// The data of an MxListView. Setting or adding items tells the list, which rebuilds its rows.
    /// </summary>
    public class ListSource<T>
    {
        public delegate void DataChanged();

        private List<T> dataList = new List<T>();

        /// <summary>
        /// Raised after every change; MxListView.setSource subscribes to it.
        /// </summary>
        public event DataChanged dataChanged;

        public List<T> getDataList()
        {
            return this.dataList;
        }

        /// <summary>
        /// Replaces the items; null empties the list.
        /// </summary>
        public void setDataList(List<T> list)
        {
            this.dataList = list == null ? new List<T>() : new List<T>(list);
            this.notifyDataChanged();
        }

        /// <summary>
        /// Appends items, for lists that load page by page.
        /// </summary>
        public void addDataList(List<T> list)
        {
            if (list != null)
            {
                this.dataList.AddRange(list);
            }
            this.notifyDataChanged();
        }

        public void notifyDataChanged()
        {
            if (this.dataChanged != null)
            {
                this.dataChanged();
            }
        }
    }
}
