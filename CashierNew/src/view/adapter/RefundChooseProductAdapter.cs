/*
 * Builds one row of a refund product picker: a seven-column, two-row table showing the position,
 * the product name with a properties line beneath it, the ordered count, the cancelled count, and
 * a minus, input and plus quantity editor. The list passes an OrderDetailData and a position to
 * onBindViewHolder, which fills the labels, wires the handlers and resets RefundCountTemp from
 * RefundCount. Typing and the arrow buttons both write only RefundCountTemp, kept between 0 and
 * Count minus CancelCount. After each paint message the row draws its own separator line.
 */
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 退款订单选品适配器
    /// </summary>
    public class RefundChooseProductAdapter : TableLayoutPanel, AdapterInterface<OrderDetailData>
    {
        private Label lbIndex;
        private Label lbSpuName;
        private Label lbPropertiesText;
        private Label lbCount;
        private Label lbCancelCount;
        private Button btnPlus;
        private Button btnMinus;
        private EditText etInputCount;
        private int index;
        /// <summary>
        /// The item bound most recently; both handlers read its counts and write its
        /// RefundCountTemp, so onBindViewHolder must set it before any click or text change.
        /// </summary>
        private OrderDetailData data;


        /// <summary>
        /// Builds the fixed grid and child controls once. onBindViewHolder only restyles and
        /// refills these same controls, so the same instance can be bound again with another item.
        /// </summary>
        public RefundChooseProductAdapter()
        {
            InitializeComponent();
            this.Margin = new Padding(0);
            this.Padding = new Padding(0, 5, 0, 5);
            this.Height = 50;

            this.ColumnCount = 7;
            this.RowCount = 2;

            // The seven percentages add up to 100 (10+40+15+15+6+8+6), so the columns share the
            // full row width. The name column gets the widest share.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6));

            this.Margin = new Padding(0);

            // The two rows split the height evenly; with Height 50 and 5 pixels of padding above
            // and below, each row gets about 20 pixels.
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.lbIndex = new Label();
            this.lbSpuName = new Label();
            this.lbPropertiesText = new Label();
            this.lbCount = new Label();
            this.lbCancelCount = new Label();
            this.btnPlus = new Button();
            this.etInputCount = new EditText();
            this.btnMinus = new Button();
            // Layout is suspended while the children are placed, so the grid is not recalculated
            // after every Add.
            this.SuspendLayout();


            // The row spans are set before the controls are added, so the arrows and the input
            // each cover both rows. The name and the properties line stack in column 1.
            this.SetRowSpan(btnPlus, 2);
            this.SetRowSpan(etInputCount, 2);
            this.SetRowSpan(btnMinus, 2);
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbSpuName, 1, 0);
            this.Controls.Add(this.lbCount, 2, 0);
            this.Controls.Add(this.lbCancelCount, 3, 0);
            this.Controls.Add(this.btnMinus, 4, 0);
            this.Controls.Add(this.etInputCount, 5, 0);
            this.Controls.Add(this.btnPlus, 6, 0);
            this.Controls.Add(this.lbPropertiesText, 1, 1);
            // Passing false resumes without forcing a layout pass now; the pending layout runs on
            // the next layout event, after onBindViewHolder has set docking.
            this.ResumeLayout(false);
        }



        /// <summary>
        /// Stores the item and position first, because the handlers wired below depend on
        /// this.data. Returns this same panel, so the caller displays the adapter itself as the
        /// row.
        /// </summary>
        public Control onBindViewHolder(MxListView<OrderDetailData> list, object value, int index, int itemType)
        {
            this.data = (OrderDetailData)value;
            this.index = index;
            this.setDefaultBackColor();

            this.lbIndex.Dock = DockStyle.Fill;
            this.lbIndex.Font = MxFont.Default.font_10px;
            // The position is zero-based, so the first item shows "1".
            this.lbIndex.Text = (index + 1).ToString();
            this.lbIndex.TextAlign = ContentAlignment.MiddleCenter;

            this.lbSpuName.Dock = DockStyle.Fill;
            this.lbSpuName.Font = MxFont.Default.font_10px;
            this.lbSpuName.Text = this.data.SpuName;
            this.lbSpuName.TextAlign = ContentAlignment.MiddleLeft;

            this.lbPropertiesText.Dock = DockStyle.Fill;
            this.lbPropertiesText.Font = MxFont.Default.font_8px;
            this.lbPropertiesText.TextAlign = ContentAlignment.MiddleLeft;
            // The properties line is filled when either part has text; otherwise it is cleared.
            if (!string.IsNullOrEmpty(this.data.PropertiesText) ||
                !string.IsNullOrEmpty(this.data.SkuSpecString))
            {
                // The two parts are joined with a full-width semicolon only when PropertiesText is
                // non-empty. "A" and "B" give "A；B", while "" and "B" give "B".
                this.lbPropertiesText.Text = string.Format("{0}{1}{2}",
                    this.data.PropertiesText, string.IsNullOrEmpty(this.data.PropertiesText) ? "" : "；",
                    this.data.SkuSpecString);
            }
            else
            {
                // Clearing matters on a rebind, where the label would otherwise keep the text of
                // the earlier item.
                this.lbPropertiesText.Text = "";
            }

            this.lbCount.Dock = DockStyle.Fill;
            this.lbCount.Font = MxFont.Default.font_10px;
            this.lbCount.Text = this.data.Count.ToString();
            this.lbCount.TextAlign = ContentAlignment.MiddleCenter;

            this.lbCancelCount.Dock = DockStyle.Fill;
            this.lbCancelCount.Font = MxFont.Default.font_10px;
            this.lbCancelCount.Text = this.data.CancelCount.ToString();
            this.lbCancelCount.TextAlign = ContentAlignment.MiddleCenter;




            this.btnPlus.BackgroundImage = Resources.right_arrows_gray_icon;
            this.btnPlus.BackgroundImageLayout = ImageLayout.Center;
            this.btnPlus.Dock = DockStyle.Fill;
            this.btnPlus.Location = new Point(5, 5);
            this.btnPlus.Margin = new Padding(0);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new Size(24, 30);
            this.btnPlus.TabIndex = 0;
            // Removing before adding keeps exactly one handler per button across binds. Without
            // the removal each rebind would add another subscription, and one click would step the
            // count several times.
            this.btnPlus.Click -= new EventHandler(this.btnCount_click);
            this.btnPlus.Click += new EventHandler(this.btnCount_click);
            this.btnPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlus.BackColor = System.Drawing.Color.Transparent;
            this.btnPlus.FlatAppearance.BorderSize = 0;
            this.btnPlus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;


            this.btnMinus.BackgroundImage = Resources.left_arrows_gray_icon;
            this.btnMinus.BackgroundImageLayout = ImageLayout.Center;
            this.btnMinus.Dock = DockStyle.Fill;
            this.btnMinus.Location = new Point(5, 5);
            this.btnMinus.Margin = new Padding(0);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new Size(24, 30);
            this.btnMinus.TabIndex = 0;
            this.btnMinus.Click -= new EventHandler(this.btnCount_click);
            this.btnMinus.Click += new EventHandler(this.btnCount_click);
            this.btnMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinus.FlatAppearance.BorderSize = 0;
            this.btnMinus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMinus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;


            this.etInputCount.Dock = DockStyle.Fill;
            this.etInputCount.Font = new Font("微软雅黑", 10);
            this.etInputCount.Location = new Point(32, 8);
            // Three characters cap typed quantities at 999 before the maximum check applies.
            this.etInputCount.MaxLength = 3;
            this.etInputCount.Name = "etInputCount";
            this.etInputCount.Size = new Size(40, 24);
            this.etInputCount.TabIndex = 1;
            this.etInputCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.etInputCount.Margin = new Padding(3, 8, 3, 8);
            this.etInputCount.centerToVertical(3, 3);
            this.etInputCount.Text = this.data.RefundCount.ToString();
            // The same remove-then-add pattern on the inner TextBox, so one keystroke runs the
            // handler once.
            this.etInputCount.TextBox.TextChanged -= etInputCount_TextChanged;
            this.etInputCount.TextBox.TextChanged += etInputCount_TextChanged;
            this.etInputCount.InputType = EditText.InputTypeEnum.Number;
            // Each bind resets the working count to the stored RefundCount, so unsaved edits from
            // an earlier bind are dropped.
            this.data.RefundCountTemp = this.data.RefundCount;

            return this;
        }


        /// <summary>
        /// Edits go into RefundCountTemp, never into RefundCount. The text is then rewritten with
        /// the clamped value, so typing 9 against a maximum of 3 shows a toast and leaves "3", and
        /// "007" becomes "7".
        /// </summary>
        private void etInputCount_TextChanged(object sender, EventArgs e)
        {
            // Empty text counts as 0 but returns before rewriting the box, so the user can clear
            // it and type a new number.
            if (string.IsNullOrEmpty(this.etInputCount.Text))
            {
                this.data.RefundCountTemp = 0;
                return;
            }
            else
            {
                try
                {
                    // A number too long for int or non-numeric text makes int.Parse throw, and the
                    // catch below handles it.
                    int input = int.Parse(etInputCount.Text);
                    // The refundable maximum is Count minus CancelCount. For example, Count 5 and
                    // CancelCount 2 give a maximum of 3.
                    int max = this.data.Count - this.data.CancelCount;
                    if (input > max)
                    {
                        DialogManage.getInstance().showToast(string.Format("当前可退数量为{0},不能超过{1}", max, max), 2);
                        // The value is capped at the maximum rather than rejected, so the box
                        // shows the largest allowed count after the toast.
                        input = max;
                    }
                    this.data.RefundCountTemp = input;
                }
                catch
                {
                    this.data.RefundCountTemp = 0;
                }
            }
            // Reached only for non-empty input; after this the box shows the same number that
            // RefundCountTemp holds.
            this.etInputCount.Text = this.data.RefundCountTemp.ToString();
            etInputCount.selectToEnd(false);
        }


        /// <summary>
        /// The buttons step by one and stay within 0 and the refundable maximum. Unparsable text is
        /// taken as 0 first, so plus turns it into 1 when the maximum allows.
        /// </summary>
        private void btnCount_click(object sender, EventArgs e)
        {
            // Starts at 0 so that a failed parse below leaves 0 as the base for stepping.
            int count = 0;
            try
            {
                count = int.Parse(this.etInputCount.Text);
            }
            catch
            {
            }
            // Both buttons share this handler, so the sender is compared by reference to tell plus
            // from minus.
            if (sender == this.btnPlus)
            {
                // With Count 5 and CancelCount 2 the maximum is 3, so at 3 a plus click leaves the
                // count at 3.
                if (count < this.data.Count - this.data.CancelCount)
                {
                    count++;
                }
            }
            else if (sender == this.btnMinus)
            {
                // Stops at 0, so minus on 0 or on unparsable text keeps 0.
                if (count > 0)
                {
                    count--;
                }
            }
            // Like the text handler, only the working count changes; RefundCount itself is not
            // touched here.
            this.data.RefundCountTemp = count;
            this.etInputCount.Text = this.data.RefundCountTemp.ToString();
            etInputCount.selectToEnd(false);
        }

        /// <summary>
        /// Part of AdapterInterface. This row keeps no default or selected background state, so it
        /// reports false, and the two methods below do nothing.
        /// </summary>
        public bool isDefaultBackColor()
        {
            return false;
        }

        public void setDefaultBackColor()
        {
        }

        public void setSelect(bool isSelect)
        {
        }


        /// <summary>
        /// Message 15 is WM_PAINT. After the normal paint, a 1-pixel line is drawn across the full
        /// width, 3 pixels above the bottom edge, as the row separator.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The normal paint runs first, so the separator is drawn on top of the painted row.
            base.WndProc(ref m);
            if (m.Msg == 15)
            {
                // Drawing goes through a Graphics created for the control, and the using block
                // disposes it after each paint.
                using (Graphics g = this.CreateGraphics())
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // With Height 50 the line sits at y 47, spanning the full width at 1 pixel
                    // tall.
                    Rectangle rec = new Rectangle(0, this.Height - 3, this.Width, 1);
                    // The start and end colours are the same, so the gradient paints a solid line.
                    LinearGradientBrush brush = new LinearGradientBrush(rec,
                        MxColor.Default.line_2px, MxColor.Default.line_2px,
                        LinearGradientMode.Horizontal);
                    GraphicsPath drg = new GraphicsPath();
                    drg.AddRectangle(rec);
                    g.FillPath(brush, drg);
                }
            }
        }

        /// <summary>
        /// Container for designer-created components; InitializeComponent creates it empty.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container when it exists, then lets the base panel dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
