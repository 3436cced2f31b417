using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.adapter;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 订单选品退款：逐个商品填写退款数量（不超过 Count − CancelCount），确认后按所选商品退款并打印退款小票。
    /// </summary>
    public partial class RefundProductDialog : BaseDialog
    {
        private OrderData data;
        private MxListView<OrderDetailData> listView = new MxListView<OrderDetailData>();
        private ListSource<OrderDetailData> listSource = new ListSource<OrderDetailData>();

        public RefundProductDialog()
        {
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            // Same column widths as RefundChooseProductAdapter: 10+40+15+15+(6+8+6).
            float[] widths = { 10, 40, 15, 15, 20 };
            string[] titles = { "序号", "商品", "数量", "已退", "退款数量" };
            tpHead.BackColor = MxColor.Default.line_under;
            tpHead.ColumnCount = widths.Length;
            for (int i = 0; i < widths.Length; i++)
            {
                tpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, widths[i]));
                Label lb = new Label();
                lb.Dock = DockStyle.Fill;
                lb.Margin = new Padding(0);
                lb.Font = MxFont.Default.font_10px_bold;
                lb.ForeColor = MxColor.Default.text_1;
                lb.Text = titles[i];
                lb.TextAlign = ContentAlignment.MiddleCenter;
                tpHead.Controls.Add(lb, i, 0);
            }
            listView.setAdapter(new RefundChooseProductAdapter());
            listView.setSource(listSource);
            listView.IsAddClickColor = false;
            listView.Dock = DockStyle.Fill;
            tableLayoutPanel1.Controls.Add(listView, 0, 1);
            tableLayoutPanel1.SetColumnSpan(listView, 2);
            label1.Font = MxFont.Default.font_10px;
            tbRemark.Font = MxFont.Default.font_10px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 每次打开时各商品的退款数量从 0 开始。
        /// </summary>
        public void show(OrderData data)
        {
            this.data = data;
            if (data == null || data.DetailList == null || data.DetailList.Count == 0)
            {
                DialogManage.getInstance().showToast("订单没有可退商品", 2);
                return;
            }
            Text = string.Format("选择退款商品（订单号：{0}）", data.OrderId);
            foreach (OrderDetailData detail in data.DetailList)
            {
                detail.RefundCount = 0;
                detail.RefundCountTemp = 0;
            }
            listSource.setDataList(data.DetailList);
            addPressEvent(Controls);
            Show();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            int total = 0;
            foreach (OrderDetailData detail in data.DetailList)
            {
                int max = detail.Count - detail.CancelCount;
                if (detail.RefundCountTemp > max)
                {
                    DialogManage.getInstance().showToast(string.Format("【{0}】当前可退数量为{1}", detail.SpuName, max), 2);
                    return;
                }
                total += Math.Max(0, detail.RefundCountTemp);
            }
            if (total <= 0)
            {
                DialogManage.getInstance().showToast("请选择退款商品", 2);
                return;
            }
            foreach (OrderDetailData detail in data.DetailList)
            {
                detail.RefundCount = Math.Max(0, detail.RefundCountTemp);
            }
            // The receipt printed after a successful refund (TradeController.refundSucced, type 2)
            // is built from this trade.
            CashierPool.curRefundTrade = data.TradeInfo;
            Close();
            HttpAction.orderRefund(data, tbRemark.Text.Trim(), 1, "", "");
        }
    }
}
