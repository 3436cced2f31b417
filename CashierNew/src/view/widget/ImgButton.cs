using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Flat picture button: TabImage is its icon, Data carries the caller's object, IsShowBorder
    /// draws a thin edge and Selectable decides whether it takes the focus.
    /// </summary>
    public class ImgButton : Button
    {
        private Image tabImage;
        private bool isShowBorder;

        public ImgButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseOverBackColor = MxColor.Default.them_3;
            this.FlatAppearance.MouseDownBackColor = MxColor.Default.them_4;
            this.BackColor = Color.Transparent;
            this.UseVisualStyleBackColor = false;
            this.Cursor = Cursors.Hand;
            this.TextImageRelation = TextImageRelation.Overlay;
        }

        public object Data { get; set; }

        /// <summary>
        /// The icon; setting it also sets Image.
        /// </summary>
        public Image TabImage
        {
            get { return this.tabImage; }
            set
            {
                this.tabImage = value;
                this.Image = value;
            }
        }

        public bool IsShowBorder
        {
            get { return this.isShowBorder; }
            set
            {
                this.isShowBorder = value;
                this.FlatAppearance.BorderSize = value ? 1 : 0;
                this.FlatAppearance.BorderColor = MxColor.Default.line_1px;
            }
        }

        public bool Selectable
        {
            get { return this.GetStyle(ControlStyles.Selectable); }
            set { this.SetStyle(ControlStyles.Selectable, value); }
        }
    }
}
