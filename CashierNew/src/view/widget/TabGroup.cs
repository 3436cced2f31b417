using System.Collections.Generic;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Groups the title bar's TabButtons: a click on one checks it, unchecks the others and calls
    /// onCheckListener with the clicked button.
    /// </summary>
    public class TabGroup
    {
        public delegate void OnCheckListener(TabButton btn);

        public OnCheckListener onCheckListener;

        private List<TabButton> tabList = new List<TabButton>();

        /// <summary>
        /// The buttons in the order they were added.
        /// </summary>
        public List<TabButton> TabList
        {
            get { return this.tabList; }
        }

        public void Add(TabButton btn)
        {
            btn.parent = this;
            this.tabList.Add(btn);
        }

        public void check(TabButton btn)
        {
            foreach (TabButton tab in this.tabList)
            {
                tab.Checked = tab == btn;
            }
            if (this.onCheckListener != null)
            {
                this.onCheckListener(btn);
            }
        }
    }
}
