/*
 * One cash desk, with a numeric id, a display name and a selection flag.
 */
using CommonLib;

namespace CashierNew.application.model.data
{
    class CashDesk
    {
        private long codeId;

        public long CodeId
        {
            get { return codeId; }
            set { codeId = value; }
        }
        private string codeName;

        public string CodeName
        {
            get { return codeName; }
            set { codeName = value; }
        }
        private bool isSelected;

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Returns CodeName, so a list control or combo box shows the desk's name. It returns null
        /// if CodeName was never set.
        /// </summary>
        public override string ToString()
        {
            return CodeName;
        }

    }
}
