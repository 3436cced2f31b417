/*
 * Renders one operation record of a deposit as a two-row grid: type and quantity on top, operator
 * and time below, and a cancel link spanning both rows on the right. Two static members are shared
 * by every row. unit is used in the quantity text, and cancelCallback is raised when the cancel
 * request's callback runs. Cancelling asks for confirmation first, then calls HttpAction
 * takeOrderCancle with the bound record's Id.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 寄存详情中的操作记录行：类型、数量、操作员、时间；取物记录可取消取物。
    /// </summary>
    public class SaveDetailAdapter : TableLayoutPanel, AdapterInterface<SaveRecordData>
    {
        /// <summary>
        /// Raised after a take record was cancelled, so the open detail dialog reloads its
        /// records. The dialog adds and removes its handler.
        /// </summary>
        public static event Action cancelCallback;

        /// <summary>
        /// The unit of the deposit being shown, set by the dialog before the rows are bound.
        /// </summary>
        public static string unit = "";

        private Label lbType;
        private Label lbNum;
        private Label lbUser;
        private Label lbTime;
        private Label lbCancel;
        private SaveRecordData data;

        public SaveDetailAdapter()
        {
            Margin = new Padding(0);
            Height = 48;
            ColumnCount = 3;
            RowCount = 2;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35));
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            lbType = newLabel(MxFont.Default.font_10px, MxColor.Default.text_1, ContentAlignment.MiddleLeft);
            lbNum = newLabel(MxFont.Default.font_10px, MxColor.Default.text_1, ContentAlignment.MiddleLeft);
            lbUser = newLabel(MxFont.Default.font_8px, MxColor.Default.text_2, ContentAlignment.MiddleLeft);
            lbTime = newLabel(MxFont.Default.font_8px, MxColor.Default.text_2, ContentAlignment.MiddleLeft);
            lbCancel = newLabel(MxFont.Default.font_10px, MxColor.Default.them_main, ContentAlignment.MiddleCenter);
            lbCancel.Text = "取消取物";
            lbCancel.Cursor = Cursors.Hand;
            lbCancel.Click += lbCancel_Click;
            // Spanning both rows centres the cancel label over the full 48-pixel height of the
            // right column.
            SetRowSpan(lbCancel, 2);
            Controls.Add(lbType, 0, 0);
            Controls.Add(lbNum, 1, 0);
            Controls.Add(lbUser, 0, 1);
            Controls.Add(lbTime, 1, 1);
            Controls.Add(lbCancel, 2, 0);
        }

        private static Label newLabel(Font font, Color color, ContentAlignment align)
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Margin = new Padding(0);
            label.Font = font;
            label.ForeColor = color;
            label.TextAlign = align;
            // AutoEllipsis cuts long text with an ellipsis instead of wrapping, since each cell is
            // only half of a 48-pixel row.
            label.AutoEllipsis = true;
            return label;
        }

        /// <summary>
        /// Casts value without a check. With OperateNum 3, unit "瓶" and AfterNum 7, the quantity
        /// reads "3瓶（剩余7瓶）". Because unit is static, every row on screen shows the same unit.
        /// </summary>
        public Control onBindViewHolder(MxListView<SaveRecordData> list, object value, int index, int itemType)
        {
            data = (SaveRecordData)value;
            lbType.Text = data.RecordTypeText;
            lbNum.Text = string.Format("{0}{1}（剩余{2}{1}）", data.OperateNum, unit, data.AfterNum);
            lbUser.Text = data.MerchantUserName;
            lbTime.Text = data.CreateTime;
            // Only a take (record type 2) can be cancelled.
            lbCancel.Visible = data.RecordType == 2;
            setDefaultBackColor();
            return this;
        }

        private void lbCancel_Click(object sender, EventArgs e)
        {
            DialogManage.getInstance().showConfirmDialog("是否确定取消本次取物？", delegate (bool isOk)
            {
                if (isOk)
                {
                    // The success callback raises cancelCallback. When no dialog has subscribed,
                    // the null-conditional call makes it a no-op.
                    HttpAction.getInstance().takeOrderCancle(data.Id, delegate
                    {
                        cancelCallback?.Invoke();
                    }, "", false);
                }
            }, false);
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            BackColor = MxColor.Default.color_white;
        }

        public void setSelect(bool isSelect)
        {
        }
    }
}
