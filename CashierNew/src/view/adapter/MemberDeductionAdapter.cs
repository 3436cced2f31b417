/*
 * Lays out one five-column row of a member deduction record list and fills it on bind. A null
 * value turns the row into a header that shows the column titles. Any other value must be a
 * MemberDeductionData, whose fields fill the cells. The row background alternates white and
 * line_under by index, and the remark font shrinks for long text.
 */
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System.Drawing;
using System.Windows.Forms;
namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 会员抵扣金记录适配器
    /// </summary>
    class MemberDeductionAdapter : TableLayoutPanel, AdapterInterface<object>
    {


        /// <summary>
        /// Cells are built once in the constructor and refilled on each bind.
        /// </summary>
        private Label lbIndex;
        private Label lbPoint;
        private Label lbMsg;
        private Label lbCreateTime;
        private Label lbRemark;
        private MemberDeductionData data;
        private int index;
        public MemberDeductionAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;


            // Column widths in percent, in the order index, deduction, source, time, remark.
            this.ColumnCount = 5;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));

            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.lbIndex = new Label();
            this.lbPoint = new Label();
            this.lbMsg = new Label();
            this.lbCreateTime = new Label();
            this.lbRemark = new Label();
            this.SuspendLayout();
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbPoint, 1, 0);
            this.Controls.Add(this.lbMsg, 2, 0);
            this.Controls.Add(this.lbCreateTime, 3, 0);
            this.Controls.Add(this.lbRemark, 4, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A null value binds a header row. A non-null value of another type throws
        /// InvalidCastException on the cast.
        /// </summary>
        public Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            MemberDeductionData data = value == null ? null : (MemberDeductionData)value;
            this.data = data;
            this.index = index;

            // Runs after index is stored, so the color follows the newly bound position.
            this.setDefaultBackColor();

            this.lbIndex.Dock = DockStyle.Fill;
            this.lbIndex.Font = MxFont.Default.font_10px;
            this.lbIndex.TextAlign = ContentAlignment.MiddleCenter;
            this.lbIndex.Text = data == null ? "序号" : (index + 1).ToString();

            this.lbPoint.Dock = DockStyle.Fill;
            this.lbPoint.Font = MxFont.Default.font_10px;
            this.lbPoint.TextAlign = ContentAlignment.MiddleCenter;
            this.lbPoint.Text = data == null ? "抵扣金" : data.DeductionRecord;

            this.lbMsg.Dock = DockStyle.Fill;
            this.lbMsg.Font = MxFont.Default.font_10px;
            this.lbMsg.Text = data == null ? "来源" : data.FromTypeText;
            this.lbMsg.TextAlign = ContentAlignment.MiddleCenter;


            this.lbCreateTime.Dock = DockStyle.Fill;
            this.lbCreateTime.Font = MxFont.Default.font_10px;
            this.lbCreateTime.Text = data == null ? "操作时间" : data.CreateTime;
            this.lbCreateTime.TextAlign = ContentAlignment.MiddleCenter;

            this.lbRemark.Dock = DockStyle.Fill;
            // A null or empty remark shows 无 instead of a blank cell.
            this.lbRemark.Text = data == null ? "备注" : (string.IsNullOrEmpty(data.Remark) ? "无" : data.Remark);
            // The font size depends on text length: under 30 characters uses 10pt, and 30 or more
            // uses 9pt. A 35-character remark shows at 9pt, while the header title shows at 10pt.
            this.lbRemark.Font = new Font("微软雅黑", this.lbRemark.Text.Length < 30 ? 10 : 9);
            this.lbRemark.TextAlign = ContentAlignment.MiddleCenter;
            return this;

        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            // Even index gives white and odd index gives line_under, so row 4 is white and row 5
            // is line_under.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }

        /// <summary>
        /// Selection leaves this row unchanged.
        /// </summary>
        public void setSelect(bool isSelect)
        {
        }
    }
}
