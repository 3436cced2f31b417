/*
 * Draws one row of a member's coupon list as a six-column table: index, title, type, validity, use
 * state and a detail button. The list view calls onBindViewHolder for each position and passes
 * null for the header. The row keeps the bound coupon so its button can open CardDetailDialog with
 * it. Use state is derived rather than stored: it comes from whether CardUseTime is empty. Rows
 * alternate colors by index and ignore selection.
 */
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 会员优惠券适配器。A null value binds the header row; a data row opens the coupon detail,
    /// where an unused coupon can be redeemed.
    /// </summary>
    class MemberCouponAdapter : TableLayoutPanel, AdapterInterface<object>
    {
        private Label lbIndex;
        private Label lbTitle;
        private Label lbType;
        private Label lbTime;
        private Label lbStatus;
        private Button btnDetail;
        /// <summary>
        /// Null for the header row, which makes btnDetail_Click return at once.
        /// </summary>
        private MemberCouponsData data;
        private int index;

        public MemberCouponAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;
            this.ColumnCount = 6;
            // Percent widths are 10, 25, 15, 25, 10 and 15, summing to 100.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.lbIndex = newLabel();
            this.lbTitle = newLabel();
            this.lbType = newLabel();
            this.lbTime = newLabel();
            this.lbStatus = newLabel();
            this.btnDetail = new Button();
            this.btnDetail.Dock = DockStyle.Fill;
            this.btnDetail.Font = MxFont.Default.font_10px;
            this.btnDetail.Margin = new Padding(0);
            this.btnDetail.FlatStyle = FlatStyle.Flat;
            this.btnDetail.BackColor = Color.Transparent;
            this.btnDetail.FlatAppearance.BorderSize = 0;
            this.btnDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDetail.Click += btnDetail_Click;
            this.SuspendLayout();
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbTitle, 1, 0);
            this.Controls.Add(this.lbType, 2, 0);
            this.Controls.Add(this.lbTime, 3, 0);
            this.Controls.Add(this.lbStatus, 4, 0);
            this.Controls.Add(this.btnDetail, 5, 0);
            this.ResumeLayout(false);
        }

        private static Label newLabel()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = MxFont.Default.font_10px;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        public Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            // Throws InvalidCastException for any non-null value that is not MemberCouponsData.
            MemberCouponsData data = value == null ? null : (MemberCouponsData)value;
            this.data = data;
            this.index = index;
            // Row color depends only on the new index, e.g. index 2 is white and index 3 is
            // line_under.
            this.setDefaultBackColor();
            // Shown numbers are 1-based, so index 0 shows 1.
            this.lbIndex.Text = data == null ? "序号" : (index + 1).ToString();
            this.lbTitle.Text = data == null ? "卡券名称" : data.Title;
            this.lbType.Text = data == null ? "类型" : data.CardTypeText;
            this.lbTime.Text = data == null ? "有效期" : data.EffectiveTime;
            // Both null and empty CardUseTime count as unused; any non-empty text, even
            // whitespace, counts as used.
            this.lbStatus.Text = data == null ? "状态" : (string.IsNullOrEmpty(data.CardUseTime) ? "未使用" : "已使用");
            this.btnDetail.Text = data == null ? "操作" : "详情";
            this.btnDetail.ForeColor = data == null ? MxColor.Default.text_1 : MxColor.Default.them_main;
            // Only data rows get the hand cursor, since the header's button does nothing.
            this.btnDetail.Cursor = data == null ? Cursors.Default : Cursors.Hand;
            return this;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (this.data == null)
            {
                return;
            }
            // The coupon goes in the first argument and the other two are null; the cash coupon
            // row uses the third.
            new CardDetailDialog().show(this.data, null, null);
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }

        /// <summary>
        /// Left empty, so selection is never shown on this row.
        /// </summary>
        public void setSelect(bool isSelect)
        {
        }
    }
}
