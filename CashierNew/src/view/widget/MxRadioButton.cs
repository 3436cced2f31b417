/*
 * Radio button that starts with the 10px application font and a hand cursor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Plain RadioButton in the application font.
    /// </summary>
    public class MxRadioButton : RadioButton
    {
        public MxRadioButton() : base()
        {
            this.Font = MxFont.Default.font_10px;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Adding the button to the container means it is disposed along with that container.
        /// </summary>
        public MxRadioButton(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
