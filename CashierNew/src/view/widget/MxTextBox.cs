using System;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// TextBox that draws HintText in grey over itself while it is empty. The hint is only
    /// painted, so it never becomes part of Text.
    /// </summary>
    public class MxTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string hintText;
        private bool isCenterToVertical = true;

        public string HintText
        {
            get { return this.hintText; }
            set
            {
                this.hintText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether the owner centres the text vertically; EditText and EditIconText set it and
        /// leftToTop clears it. A centred multi-line box draws its hint centred too.
        /// </summary>
        public bool IsCenterToVertical
        {
            get { return this.isCenterToVertical; }
            set
            {
                this.isCenterToVertical = value;
                this.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.TextLength == 0 && !string.IsNullOrEmpty(this.hintText))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis;
                    flags |= this.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                        : this.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                    flags |= !this.Multiline || this.isCenterToVertical ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
                    Rectangle rect = new Rectangle(1, 0, Math.Max(0, this.ClientSize.Width - 2), this.ClientSize.Height);
                    TextRenderer.DrawText(g, this.hintText, this.Font, rect, MxColor.Default.text_edit, flags);
                }
            }
        }
    }
}
