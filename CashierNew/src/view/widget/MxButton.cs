/*
 * Skinned button that maps each ButtonType to a corner radius and three colours. Every instance
 * starts in the filled theme style with the 10px application font and a hand cursor.
 */
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;
using CCWin.SkinControl;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// The application's skinned button. initStyle sets its shape and colours from a ButtonType;
    /// Radius can be changed afterwards.
    /// </summary>
    public class MxButton : SkinButton
    {
        /// <summary>
        /// raduis32_fill is the default, so a button that is never styled again is filled with the
        /// theme colour and has white text.
        /// </summary>
        public MxButton()
        {
            this.Font = MxFont.Default.font_10px;
            this.Cursor = Cursors.Hand;
            this.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// A type with no case here leaves the button's current style as it was.
        /// </summary>
        public void initStyle(ButtonType type)
        {
            switch (type)
            {
                case ButtonType.raduis32_fill:
                    // The fill styles use one colour for both the base and the border and show
                    // white text.
                    this.setStyle(32, MxColor.Default.them_main, MxColor.Default.them_main, MxColor.Default.color_white);
                    break;
                case ButtonType.raduis32_fill_them2:
                    this.setStyle(32, MxColor.Default.them_2, MxColor.Default.them_2, MxColor.Default.color_white);
                    break;
                case ButtonType.raduis32_line_them:
                    // The line styles use a white base and put the colour on the border and the
                    // text.
                    this.setStyle(32, MxColor.Default.color_white, MxColor.Default.them_main, MxColor.Default.them_main);
                    break;
                case ButtonType.raduis4_fill_them2:
                    this.setStyle(4, MxColor.Default.them_2, MxColor.Default.them_2, MxColor.Default.color_white);
                    break;
                case ButtonType.raduis4_line_gray:
                    this.setStyle(4, MxColor.Default.color_white, MxColor.Default.line_1px, MxColor.Default.text_1);
                    break;
                case ButtonType.raduis4_fill_green:
                    this.setStyle(4, MxColor.Default.text_greed, MxColor.Default.text_greed, MxColor.Default.color_white);
                    break;
                case ButtonType.transparent_them_font:
                    // Base and border are both transparent, so only the text shows, in the theme
                    // colour.
                    this.setStyle(4, Color.Transparent, Color.Transparent, MxColor.Default.them_main);
                    break;
            }
        }

        /// <summary>
        /// PressForeColor is set to the same colour as ForeColor, so the text colour does not
        /// change while the button is held down.
        /// </summary>
        private void setStyle(int radius, Color baseColor, Color borderColor, Color foreColor)
        {
            this.Radius = radius;
            this.BaseColor = baseColor;
            this.BorderColor = borderColor;
            this.ForeColor = foreColor;
            this.PressForeColor = foreColor;
        }
    }
}
