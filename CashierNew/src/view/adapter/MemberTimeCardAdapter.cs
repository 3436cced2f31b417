/*
 * Renders one row of a member's times-card table, or its header row when given null.
 * onBindViewHolder chooses header text or card values for each of five percentage-width columns.
 * It stores the card and row index, and sets the alternating background. The record button of a
 * data row puts the card into CashierPool.timesCardData and then opens the child form that shows
 * its records, so the shared field must be set before the form is shown.
 */
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// One instance is one row; onBindViewHolder returns the panel itself.
    /// </summary>
    class MemberTimeCardAdapter : TableLayoutPanel, AdapterInterface<Object>
    {
        private Label lbIndex;
        private Label lbTitle;
        private Label lbRemain;
        private Label lbDuration;
        private Button btnRecord;
        private TimesCardData data;
        /// <summary>
        /// Row position; setDefaultBackColor uses it to alternate colours, so it must be set before
        /// that call.
        /// </summary>
        private int index;

        public MemberTimeCardAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;
            this.ColumnCount = 5;
            // Column widths are 10/30/15/30/15 percent, summing to 100, for index, title,
            // remaining, expiry date and action.
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.RowCount = 1;
            this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            lbIndex = new System.Windows.Forms.Label();
            lbTitle=new System.Windows.Forms.Label();
            lbRemain=new System.Windows.Forms.Label();
            lbDuration=new System.Windows.Forms.Label();
            btnRecord= new System.Windows.Forms.Button();
            
            this.SuspendLayout();
            this.Controls.Add(lbIndex, 0, 0);
            this.Controls.Add(lbTitle, 1, 0);
            this.Controls.Add(lbRemain, 2, 0);
            this.Controls.Add(lbDuration, 3, 0);
            this.Controls.Add(btnRecord, 4, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A null value produces the header row with fixed captions; any other value is cast to
        /// TimesCardData and throws InvalidCastException for other types.
        /// </summary>
        public Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            TimesCardData data = value == null ? null : (TimesCardData)value;
            this.data = data;
            this.index = index;
            setDefaultBackColor();
            lbIndex.Dock = DockStyle.Fill;
            lbIndex.Font = MxFont.Default.font_10px;
            lbIndex.TextAlign = ContentAlignment.MiddleCenter;
            // Data rows are numbered from 1, so index 0 shows "1".
            lbIndex.Text = data == null ? "序号" : (index + 1).ToString();
            lbTitle.Dock = DockStyle.Fill;
            lbTitle.Font = MxFont.Default.font_10px;
            lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            lbTitle.Text = data == null ? "卡券名称" : data.Title;

            lbRemain.Dock = DockStyle.Fill;
            lbRemain.Font = MxFont.Default.font_10px;
            lbRemain.TextAlign = ContentAlignment.MiddleCenter;
            string remain = "";
            if (data == null)
            {
                remain = "剩余";
            }
            else if (data.IsInfinite == 1)
            {
                // ExpireTime is scaled by 1000 before conversion; the date column below uses the
                // same conversion.
                DateTime expTime = CommonLib.DateTimeUtil.long2DateTime(data.ExpireTime * 1000);
                TimeSpan span = expTime.Subtract(DateTime.Now.Date);
                // Counts today as a day and clamps at zero. Midnight today is subtracted from the
                // expiry, so an expiry today at 18:00 gives Days 0 and shows 1. An expiry tomorrow
                // at 10:00 gives Days 1 and shows 2.
                remain = string.Format("{0}天", span.Days + 1 < 0 ? 0 : (span.Days + 1));
            }
            else
            {
                // Otherwise it shows RetainTimes followed by the card's Unit, or a default unit
                // when Unit is null or empty.
                remain = string.Format("{0}{1}", data.RetainTimes, string.IsNullOrEmpty(data.Unit)?"次":data.Unit);
            }
            lbRemain.Text = remain;


            lbDuration.Dock = DockStyle.Fill;
            lbDuration.Font = MxFont.Default.font_10px;
            lbDuration.TextAlign = ContentAlignment.MiddleCenter;
            lbDuration.Text =data == null?"截止日期": CommonLib.DateTimeUtil.long2DateTime(data.ExpireTime * 1000).ToString("yyyy-MM-dd");

            btnRecord.Dock = DockStyle.Fill;
            btnRecord.Font = MxFont.Default.font_10px;
            btnRecord.Text = data == null ? "操作" : "核销记录";
            btnRecord.TextAlign = ContentAlignment.MiddleCenter;
            btnRecord.Margin = new Padding(0);
            // Only data rows get the accent colour, hand cursor and click handler, so the header's
            // button does nothing.
            if (data != null) {
                btnRecord.ForeColor = MxColor.Default.them_main;
                btnRecord.Click += lbDetail_click;
                btnRecord.Cursor = Cursors.Hand;
            }
            btnRecord.FlatStyle = FlatStyle.Flat;
            btnRecord.BackColor = Color.Transparent;
            btnRecord.FlatAppearance.BorderSize = 0;
            btnRecord.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnRecord.FlatAppearance.MouseDownBackColor = Color.Transparent;
            return this;
        }

        private void lbDetail_click(object sender, EventArgs e)
        {
            // Hands this row's card over through a static field, then opens the record form
            // without passing any argument.
            CashierPool.timesCardData= this.data;
            app.manage.MxUiManage.getInstance().showChildForm<FormChild, form.ChildMemberTimesCardRecord>(false);
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            // Even indexes get color_white and odd ones get line_under, which stripes the rows
            // starting with white at index 0.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }
        public void setSelect(bool isSelect)
        {
        }
    }
}
