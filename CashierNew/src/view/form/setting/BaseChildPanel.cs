using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// Base of the panels of the settings page: initUI styles the controls once, initData fills
    /// them from the stored settings, saveData stores what was changed.
    /// </summary>
    public class BaseChildPanel : UserControl
    {
        protected virtual void initUI()
        {
        }

        public virtual void initData()
        {
        }

        public virtual void saveData()
        {
        }
    }
}
