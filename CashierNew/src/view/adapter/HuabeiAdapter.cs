/*
 * Renders one selectable Huabei installment option as a two-row tile over a stretched background
 * image. The amount per period sits above and the period count below. The constructor builds the
 * empty labels once, and onBindViewHolder fills them from a HuabeiPeriodsData. setSelect swaps the
 * background image and text color between a selected look and a default look. setDefaultBackColor
 * does nothing, so the tile's look comes only from the constructor, binding and setSelect.
 */
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 花呗分期
    /// </summary>
    public class HuabeiAdapter : TableLayoutPanel, GridViewItemInterface
    {
        /// <summary>
        /// Holds the last value given to setSelect.
        /// </summary>
        private bool isSelect;
        private Label lbAmount;
        private Label lbPeriods;
        public HuabeiAdapter()
        {
            InitializeComponent();
            this.BackgroundImage = Resources.huabei_default;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackColor = Color.Transparent;
            this.Height = 68;


            this.ColumnCount = 1;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.ColumnStyles.Add(new ColumnStyle());


            // Two equal-height rows: the amount goes in row 0 and the period count in row 1.
            this.RowCount = 2;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));

            this.lbAmount = new Label();
            this.lbPeriods = new Label();

            this.SuspendLayout();
            this.Controls.Add(this.lbAmount, 0, 0);
            this.Controls.Add(this.lbPeriods, 0, 1);
            this.ResumeLayout(false);

            // Makes the panel focusable and reachable with Tab; a plain panel is neither by
            // default.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;

        }

        /// <summary>
        /// Returns false, unlike the list-row adapters, because this tile shows its state through
        /// background images rather than a default back color.
        /// </summary>
        public bool isDefaultBackColor()
        {
            return false;
        }
        /// <summary>
        /// Casts value to HuabeiPeriodsData; index and itemType are not read. For example, Periods
        /// 6 gives the second line 分6期(含手续费), and the first line wraps PeriodsAmount formatted by
        /// DecimalUtil.decimal2String.
        /// </summary>
        public Control onBindViewHolder(object value, int index, int itemType)
        {

            HuabeiPeriodsData data = (HuabeiPeriodsData)value;

            lbAmount.Dock = DockStyle.Fill;
            lbAmount.Text = string.Format("￥{0}/期", DecimalUtil.decimal2String(data.PeriodsAmount));
            lbAmount.Font = MxFont.Default.font_12px;
            lbAmount.TextAlign = ContentAlignment.BottomCenter;
            lbAmount.ForeColor = MxColor.Default.text_1;
            lbAmount.Margin = new Padding(0);
            lbAmount.AutoSize = true;

            lbPeriods.Dock = DockStyle.Fill;
            lbPeriods.Font = MxFont.Default.font_10px;
            lbPeriods.Text = string.Format("分{0}期(含手续费)", data.Periods);
            lbPeriods.TextAlign = ContentAlignment.TopCenter;
            lbPeriods.ForeColor = MxColor.Default.text_1;
            lbPeriods.Margin = new Padding(0);
            lbPeriods.AutoSize = true;
            return this;

        }

        public void setDefaultBackColor()
        {

        }

        /// <summary>
        /// A selected tile uses huabei_select with them_2 text. Deselecting restores huabei_default
        /// and text_1, the same look the constructor and binding set.
        /// </summary>
        public void setSelect(bool isSelect)
        {
            this.isSelect = isSelect;
            if (isSelect)
            {
                this.BackgroundImage = Resources.huabei_select;
                lbAmount.ForeColor = MxColor.Default.them_2;
                lbPeriods.ForeColor = MxColor.Default.them_2;
            }
            else
            {
                this.BackgroundImage = Resources.huabei_default;

                lbAmount.ForeColor = MxColor.Default.text_1;
                lbPeriods.ForeColor = MxColor.Default.text_1;
            }
        }

        private System.ComponentModel.IContainer components = null;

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
