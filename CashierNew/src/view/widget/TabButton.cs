/*
 * Draws a clickable tab entirely in OnPaint: an optional image followed by text, centered within
 * the padding. A translucent white wash appears while hovered (alpha 30) or checked (alpha 60). A
 * 3-pixel underline in the text color shows while checked, and a red dot sits in the top-right
 * corner when ShowTips is set. Every property setter and the mouse enter/leave handlers call
 * Invalidate, so any state change repaints. A click goes to the owning TabGroup when parent is
 * set, and GetPreferredSize measures the same image-plus-text layout that OnPaint draws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A tab of the main window's title bar: icon and text side by side, a lighter background and
    /// an underline while checked, and a red dot when ShowTips is set.
    /// </summary>
    public class TabButton : UserControl
    {
        private bool isChecked;
        private bool showTips;
        /// <summary>
        /// Hover state only drives the lighter wash; the mouse enter and leave handlers set and
        /// clear it.
        /// </summary>
        private bool isHover;
        private Image tabImage;
        private string tabText = "";
        private Color textColor = Color.White;
        /// <summary>
        /// Gap in pixels between the image and the text, used both when measuring and when
        /// painting.
        /// </summary>
        private const int SPACING = 4;

        /// <summary>
        /// The group that is told when this tab is clicked; TabGroup.Add sets it.
        /// </summary>
        public TabGroup parent { get; set; }

        public TabButton()
        {
            // UserPaint, AllPaintingInWmPaint and double buffering let OnPaint draw everything
            // without flicker. SupportsTransparentBackColor has to be set before the next line,
            // because WinForms rejects a transparent BackColor on a control without that style.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.Font = MxFont.Default.font_10px;
        }

        public bool Checked
        {
            get { return this.isChecked; }
            set { this.isChecked = value; this.Invalidate(); }
        }

        public bool ShowTips
        {
            get { return this.showTips; }
            set { this.showTips = value; this.Invalidate(); }
        }

        public Image TabImage
        {
            get { return this.tabImage; }
            set { this.tabImage = value; this.Invalidate(); }
        }

        public string TabText
        {
            get { return this.tabText; }
            // Null is stored as an empty string, so later code can rely on a non-null tabText.
            set { this.tabText = value ?? ""; this.Invalidate(); }
        }

        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// Acts as a click by the user: the group checks this tab and calls its listener.
        /// </summary>
        public void performClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Without a group the tab only checks itself, and nothing here ever unchecks it.
            if (this.parent != null)
            {
                this.parent.check(this);
            }
            else
            {
                this.Checked = true;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.isHover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.isHover = false;
            this.Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(this.tabText, this.Font);
            // Worked example: Padding of 10 on each side, text measured 40 wide and a 16-pixel
            // image give 20 + 40 + 8 + 16 + 4 = 88. The extra 8 is added only here, not in
            // OnPaint's layout.
            int width = this.Padding.Horizontal + text.Width + 8;
            if (this.tabImage != null)
            {
                width += this.tabImage.Width + SPACING;
            }
            // Height never shrinks below the control's current height.
            return new Size(width, Math.Max(this.Height, text.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (this.isChecked || this.isHover)
            {
                // Checked wins over hover: a checked tab keeps alpha 60 even with the mouse over
                // it.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(this.isChecked ? 60 : 30, Color.White)))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }
            if (this.isChecked)
            {
                using (SolidBrush brush = new SolidBrush(this.textColor))
                {
                    g.FillRectangle(brush, 0, this.Height - 3, this.Width, 3);
                }
            }

            Size text = TextRenderer.MeasureText(this.tabText, this.Font);
            int contentWidth = text.Width + (this.tabImage != null ? this.tabImage.Width + SPACING : 0);
            // Centers image plus text inside the padded area. When the content is wider than that
            // area, the offset is clamped to 0, so drawing starts at Padding.Left. Example: Width
            // 100, no padding and content 60 wide give x = 20.
            int x = this.Padding.Left + Math.Max(0, (this.Width - this.Padding.Horizontal - contentWidth) / 2);
            if (this.tabImage != null)
            {
                g.DrawImage(this.tabImage, x, (this.Height - this.tabImage.Height) / 2, this.tabImage.Width, this.tabImage.Height);
                x += this.tabImage.Width + SPACING;
            }
            // The text box runs from x to the right edge, and NoPadding drops TextRenderer's side
            // margin so the text starts exactly at x.
            TextRenderer.DrawText(g, this.tabText, this.Font, new Rectangle(x, 0, this.Width - x, this.Height), this.textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

            if (this.showTips)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (SolidBrush brush = new SolidBrush(MxColor.Default.text_red))
                {
                    // An 8x8 dot whose right edge sits 4 pixels in from the right side and whose
                    // top is 8 pixels down; antialiasing is switched on just before so its edge is
                    // smooth.
                    g.FillEllipse(brush, this.Width - 12, 8, 8, 8);
                }
            }
        }
    }
}
