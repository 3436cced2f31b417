/*
 * Draws one row of a member's wallet record list as a five-column table: index, record amount,
 * source, time and remark. onBindViewHolder turns the bound value into arguments for bind, which
 * fills either the column titles or the record values. Because onBindViewHolder is virtual and
 * bind is protected, a subclass can reuse bind for another record type. Rows alternate colors by
 * index and ignore selection.
 */
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 会员储值(钱包)记录适配器。A null value binds the header row with the column titles.
    /// </summary>
    class MemberWalletAdapter : TableLayoutPanel, AdapterInterface<object>
    {
        private Label lbIndex;
        private Label lbRecord;
        private Label lbMsg;
        private Label lbCreateTime;
        private Label lbRemark;
        /// <summary>
        /// Kept from the last bind for the row color.
        /// </summary>
        private int index;

        public MemberWalletAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;
            this.ColumnCount = 5;
            // Percent widths are 10, 15, 25, 20 and 30, with the remark column the widest.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.lbIndex = newLabel();
            this.lbRecord = newLabel();
            this.lbMsg = newLabel();
            this.lbCreateTime = newLabel();
            this.lbRemark = newLabel();
            this.SuspendLayout();
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbRecord, 1, 0);
            this.Controls.Add(this.lbMsg, 2, 0);
            this.Controls.Add(this.lbCreateTime, 3, 0);
            this.Controls.Add(this.lbRemark, 4, 0);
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

        public virtual Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            // A direct cast: null stays null and becomes the header, and any other type throws
            // InvalidCastException.
            WalletRecordData data = (WalletRecordData)value;
            // The header passes its title text as record, because bind sets lbRecord from that
            // argument whether or not header is true.
            return data == null ? bind(index, true, "金额", null, null, null) : bind(index, false, data.WalletRecord, data.FromTypeText, data.CreateTime, data.Remark);
        }

        /// <summary>
        /// Fills the row; the header row shows the column titles, record being the second one's.
        /// </summary>
        protected Control bind(int index, bool header, string record, string fromTypeText, string createTime, string remark)
        {
            this.index = index;
            this.setDefaultBackColor();
            this.lbIndex.Text = header ? "序号" : (index + 1).ToString();
            // A null record leaves the label empty.
            this.lbRecord.Text = record;
            this.lbMsg.Text = header ? "来源" : fromTypeText;
            this.lbCreateTime.Text = header ? "操作时间" : createTime;
            // Null or empty remarks show the placeholder text instead of an empty cell.
            this.lbRemark.Text = header ? "备注" : (string.IsNullOrEmpty(remark) ? "无" : remark);
            // Size follows the text length after the placeholder step: under 30 characters gets
            // 10, anything longer gets 9, so a 35-character remark is drawn at 9. A new Font is
            // created on every bind.
            this.lbRemark.Font = new Font("微软雅黑", this.lbRemark.Text.Length < 30 ? 10 : 9);
            return this;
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
        /// Empty, so rows show no selection.
        /// </summary>
        public void setSelect(bool isSelect)
        {
        }
    }
}
