/*
 * Renders one coupon card for the payment coupon grid. Each bind fills the labels from a
 * CardCouponData and colours them by whether the coupon can be used, and painting adds a border.
 * Both the "已选" mark and the border follow whether CashierPool.cardList contains the bound data.
 * The card therefore reflects the shared selection only when it is bound again or repainted.
 */
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 结账优惠券：PayCardDialog 中的一张券。已选（在 CashierPool.cardList 中）的券标“已选”，
    /// 不可用的券置灰并写出原因。
    /// </summary>
    public partial class PayCardAdapter : UserControl, GridViewItemInterface
    {
        private CardCouponData data;

        public PayCardAdapter()
        {
            InitializeComponent();
            this.BackColor = MxColor.Default.color_white;
            lbCoupon.Font = MxFont.Default.font_16px;
            lbTitle.Font = MxFont.Default.font_10px_bold;
            lbDesc.Font = MxFont.Default.font_8px;
            lbState.Font = MxFont.Default.font_8px;
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            this.BackColor = MxColor.Default.color_white;
        }

        /// <summary>
        /// Casts value without a check, so the grid must pass a CardCouponData. For a usable
        /// coupon, the description joins LeastCost and LimitSuperposedText with two spaces:
        /// "满100可用" and "不可叠加" give "满100可用  不可叠加", and either one alone stands by itself. For an
        /// unusable coupon it shows the reasons joined by "；", or "不可用" when there are none.
        /// </summary>
        public Control onBindViewHolder(object value, int index, int itemType)
        {
            data = (CardCouponData)value;
            bool canUse = data.CanUse == 1;

            lbCoupon.Text = data.CouponText;
            lbTitle.Text = data.Title;
            if (canUse)
            {
                string desc = string.IsNullOrEmpty(data.LeastCost) ? "" : data.LeastCost;
                if (!string.IsNullOrEmpty(data.LimitSuperposedText))
                {
                    desc = string.IsNullOrEmpty(desc) ? data.LimitSuperposedText : desc + "  " + data.LimitSuperposedText;
                }
                lbDesc.Text = desc;
            }
            else
            {
                lbDesc.Text = data.Reason != null && data.Reason.Count > 0 ? string.Join("；", data.Reason) : "不可用";
            }

            lbCoupon.ForeColor = canUse ? MxColor.Default.text_red : MxColor.Default.text_2;
            lbTitle.ForeColor = canUse ? MxColor.Default.text_1 : MxColor.Default.text_2;
            lbDesc.ForeColor = MxColor.Default.text_2;

            // Contains uses the equality of CardCouponData, so a coupon counts as chosen only if
            // cardList holds this object or one equal to it.
            bool isSelect = CashierPool.cardList.Contains(data);
            lbState.Text = isSelect ? "✔ 已选" : (canUse ? "" : "不可用");
            lbState.ForeColor = isSelect ? MxColor.Default.them_main : MxColor.Default.text_2;
            return this;
        }

        public void setSelect(bool isSelect)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A border in the theme colour marks a chosen coupon, a grey one the others.
            bool isSelect = data != null && CashierPool.cardList.Contains(data);
            using (Pen pen = new Pen(isSelect ? MxColor.Default.them_main : MxColor.Default.line_1px))
            {
                // data is null until the first bind, so an unbound card always gets the grey
                // border. Width - 1 and Height - 1 keep the right and bottom edges of the
                // rectangle inside the client area.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
