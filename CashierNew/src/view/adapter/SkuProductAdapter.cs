/*
 * A grid item that shows one WxCouponSkuData (name, price, discount participation, barcode) and a
 * count in a NumberEdit, and writes count edits back into that data. The constructor styles the
 * labels and allows typing into the count only under the SKU_SELECT checkout setting.
 * onBindViewHolder fills the labels and hooks text and focus events that call Invalidate, so
 * OnPaint redraws the border from the current focus and count.
 */
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter {
    public partial class SkuProductAdapter : UserControl, GridViewItemInterface {
        public WxCouponSkuData data {
            get;
            set;
        }

        public SkuProductAdapter() {
            InitializeComponent();
            this.BackColor = MxColor.Default.color_white;
            lbSkuName.Font = MxFont.Default.font_10px;
            lbSkuAmount.Font = MxFont.Default.font_10px;
            lbSkuAmount.ForeColor = MxColor.Default.text_red;
            lbIsDiscount.ForeColor = MxColor.Default.text_2;
            lbSkuCode.Font = MxFont.Default.font_10px;

            numberEdit.Font = MxFont.Default.font_10px;
            numberEdit.centerToVertical(3, 3);

            numberEdit.TextBox.Enabled = CashierConfig.getCheckoutSetting().SkuProductType == SettingCheckout.SkuType.SKU_SELECT;

        }

        public bool isDefaultBackColor() {
            return false;
        }

        public Control onBindViewHolder(object value, int index, int itemType) {

            // The cast throws if value is not a WxCouponSkuData, and a null value fails on the
            // next line.
            this.data = (WxCouponSkuData)value;
            lbSkuName.Text = data.SkuName;
            lbSkuAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(data.Price));
            // Type 1 shows the participating text; every other Type shows the non-participating
            // one.
            lbIsDiscount.Text = data.Type == 1 ? "参与优惠" : "不参与优惠";
            lbSkuCode.Text = data.Barcode;
            numberEdit.Text = data.Count.ToString();
            numberEdit.TextBox.TextChanged += (object sender, EventArgs e) => {
                try {
                    // Text that does not parse as an int, such as empty or "2.5", sets Count to 0,
                    // which also removes the dotted border on repaint.
                    data.Count = int.Parse(numberEdit.Text);
                } catch (Exception ex) {
                    data.Count = 0;
                }
                Invalidate();
            };

            // Button focus changes repaint because OnPaint picks the border from which button is
            // focused.
            numberEdit.BtnPlus.LostFocus += panel_Focus;
            numberEdit.BtnPlus.GotFocus += panel_Focus;
            numberEdit.BtnMinus.LostFocus += panel_Focus;
            numberEdit.BtnMinus.GotFocus += panel_Focus;

            return this;
        }

        private void panel_Focus(object sender, EventArgs e) {
            Invalidate();
        }

        public void setDefaultBackColor() {
        }

        public void setSelect(bool isSelect) {
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Value 1 means a solid border, used when typing is disabled and plus or minus is
            // focused; 2 means dotted, e.g. Count 3 with no button focused; 0 draws nothing.
            int borderType = 0;
            if (!numberEdit.TextBox.Enabled && (numberEdit.BtnMinus.Focused || numberEdit.BtnPlus.Focused)) {
                borderType = 1;
            }else if(data.Count > 0) {
                borderType = 2;
            }

            if(borderType == 1 || borderType == 2) {
                Pen pen = new Pen(MxColor.Default.them_2);
                if (borderType == 2) {
                    pen.DashStyle = DashStyle.Dot;
                }

                e.Graphics.DrawLine(pen, 0, 0, 0, Height);
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                // Right and bottom edges use Width - 1 and Height - 1 so they land on the last
                // visible pixel.
                e.Graphics.DrawLine(pen, Width - 1, Height - 1, 0, Height - 1);
                e.Graphics.DrawLine(pen, Width - 1, Height - 1, Width - 1, 0);
            }

            base.OnPaint(e);
        }

        public bool isCanDelete() {
            return numberEdit.BtnMinus.Focused || numberEdit.BtnPlus.Focused;
        }
    }
}
