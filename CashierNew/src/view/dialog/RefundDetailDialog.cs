using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 退款详情：流水列表中退款行（Type 2）的详情，数据直接来自该行。
    /// </summary>
    public partial class RefundDetailDialog : BaseDialog
    {
        public RefundDetailDialog()
        {
            InitializeComponent();
            btnClose.Font = MxFont.Default.font_10px;
            btnClose.ForeColor = MxColor.Default.them_main;
            btnClose.FlatAppearance.BorderColor = MxColor.Default.them_main;
            btnClose.Cursor = Cursors.Hand;
        }

        public void show(TradeData data)
        {
            if (data == null)
            {
                return;
            }
            addRow("退款金额", "-" + DecimalUtil.decimal2String(data.getTotalRefundAmount()), true);
            addRow("退款状态", data.PayStatusText);
            addRow("退款方式", data.getPayTypeText());
            addRow("类型", string.Format("{0}{1}", ApplicationConfig.get(data.Module, ""), "[退款]"));
            addRow("退款流水号", data.TradeId.ToString());
            if (data.RelevanceTradeId > 0)
            {
                addRow("原流水号", data.RelevanceTradeId.ToString());
            }
            addRow("操作员", data.Realname);
            addRow("退款时间", string.IsNullOrEmpty(data.RefundTime) ? data.CreateTime : data.RefundTime);
            if (!string.IsNullOrEmpty(data.Remark))
            {
                addRow("备注", data.Remark);
            }
            InitUI();
            Show();
        }

        private void addRow(string title, string value, bool isBold = false)
        {
            Label lbTitle = new Label();
            lbTitle.Text = title;
            lbTitle.Font = MxFont.Default.font_10px;
            lbTitle.ForeColor = MxColor.Default.text_2;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Dock = DockStyle.Fill;
            lbTitle.Margin = new Padding(0);

            Label lbValue = new Label();
            lbValue.Text = value;
            lbValue.Font = isBold ? MxFont.Default.font_12px_bold : MxFont.Default.font_10px;
            lbValue.ForeColor = isBold ? MxColor.Default.text_red : MxColor.Default.text_1;
            lbValue.TextAlign = ContentAlignment.MiddleRight;
            lbValue.Dock = DockStyle.Fill;
            lbValue.Margin = new Padding(0);

            int row = tpInfo.RowCount;
            tpInfo.RowCount = row + 1;
            tpInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tpInfo.Controls.Add(lbTitle, 0, row);
            tpInfo.Controls.Add(lbValue, 1, row);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
