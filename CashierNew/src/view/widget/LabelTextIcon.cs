/*
 * Label that acts as an input target for a floating keyboard, turning key codes into text edits.
 * Digits are appended, a point is added only once, and backspace removes the last character.
 */
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Label used as an input target of the floating WindowKeyboard: windowKeyboard takes its
    /// keys (digits, point, backspace) and clear empties it.
    /// </summary>
    public class LabelTextIcon : Label
    {
        public LabelTextIcon()
        {
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public void clear()
        {
            this.Text = "";
        }

        /// <summary>
        /// The digit ranges of Keys are contiguous, so subtracting D0 or NumPad0 gives the digit:
        /// Keys.D7 becomes '7'. Any key that matches no branch is ignored.
        /// </summary>
        public void windowKeyboard(Keys keycode)
        {
            // A null Text is treated as empty, so the first key starts a new value.
            string text = this.Text ?? "";
            if (keycode >= Keys.D0 && keycode <= Keys.D9)
            {
                this.Text = text + (char)('0' + (keycode - Keys.D0));
            }
            else if (keycode >= Keys.NumPad0 && keycode <= Keys.NumPad9)
            {
                this.Text = text + (char)('0' + (keycode - Keys.NumPad0));
            }
            else if ((keycode == Keys.Decimal || keycode == Keys.OemPeriod) && !text.Contains("."))
            {
                this.Text = text + ".";
            }
            else if (keycode == Keys.Back && text.Length > 0)
            {
                this.Text = text.Substring(0, text.Length - 1);
            }
        }
    }
}
