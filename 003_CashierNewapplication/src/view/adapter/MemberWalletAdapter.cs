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
        private Label lbWallet;
        private Label lbMsg;
        private Label lbCreateTime;
        private Label lbRemark;
        private WalletRecordData data;
        private int index;

        public MemberWalletAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;
            this.ColumnCount = 5;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.lbIndex = newLabel();
            this.lbWallet = newLabel();
            this.lbMsg = newLabel();
            this.lbCreateTime = newLabel();
            this.lbRemark = newLabel();
            this.SuspendLayout();
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbWallet, 1, 0);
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

        public Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            WalletRecordData data = value == null ? null : (WalletRecordData)value;
            this.data = data;
            this.index = index;
            this.setDefaultBackColor();
            this.lbIndex.Text = data == null ? "序号" : (index + 1).ToString();
            this.lbWallet.Text = data == null ? "金额" : data.WalletRecord;
            this.lbMsg.Text = data == null ? "来源" : data.FromTypeText;
            this.lbCreateTime.Text = data == null ? "操作时间" : data.CreateTime;
            this.lbRemark.Text = data == null ? "备注" : (string.IsNullOrEmpty(data.Remark) ? "无" : data.Remark);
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

        public void setSelect(bool isSelect)
        {
        }
    }
}
