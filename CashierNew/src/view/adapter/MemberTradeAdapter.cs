/*
 * Renders one row of a member's payment history table, or its header row when given null.
 * onBindViewHolder fills index, pay status, amount, module, pay type and time, and stores the
 * trade and row index. The index drives alternating background colours. A data row's detail button
 * sends the stored TradeId to HttpAction.queryTradeDetail. The header row's button is not wired to
 * any handler.
 */
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// One instance is one row; onBindViewHolder returns the panel itself.
    /// </summary>
    class MemberTradeAdapter : TableLayoutPanel, AdapterInterface<Object>
    {
        private Label lbIndex;
        private Label lbStatus;
        private Label lbAmount;
        private Label lbModel;
        private Label lbPayType;
        private Label lbTime;
        private Button btnDetail;
        /// <summary>
        /// Bound trade; lbDetail_click reads its TradeId, and only data rows can reach that
        /// handler.
        /// </summary>
        private TradeData data;
        private int index;

        public MemberTradeAdapter()
        {
            this.Margin = new Padding(0);
            this.Height = 54;
            this.ColumnCount = 9;
            // Seven percentage styles are added (10 plus six of 15, totalling 100) for the seven
            // controls placed below.
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.RowCount = 1;
            this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lbIndex = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbModel = new System.Windows.Forms.Label();
            this.lbPayType = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.btnDetail = new System.Windows.Forms.Button();
            
            this.SuspendLayout();
            // Column order is index, status, amount, module, pay type, time, detail; the field
            // assignments in onBindViewHolder follow a different order but fill these cells.
            this.Controls.Add(lbIndex, 0, 0);
            this.Controls.Add(lbStatus, 1, 0);
            this.Controls.Add(lbAmount, 2, 0);
            this.Controls.Add(lbModel, 3, 0);
            this.Controls.Add(lbPayType, 4, 0);
            this.Controls.Add(lbTime, 5, 0);
            this.Controls.Add(btnDetail, 6, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A null value produces the header row of fixed captions; anything else is cast to
        /// TradeData and throws InvalidCastException for other types.
        /// </summary>
        public Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            TradeData data = value == null ? null : (TradeData)value;
            this.data = data;
            this.index = index;
            setDefaultBackColor();
            lbIndex.Dock = DockStyle.Fill;
            lbIndex.Font = MxFont.Default.font_10px;
            lbIndex.TextAlign = ContentAlignment.MiddleCenter;
            // Data rows are numbered from 1.
            lbIndex.Text = data == null ? "序号" : (index + 1).ToString();


            lbStatus.Dock = DockStyle.Fill;
            lbStatus.Font = MxFont.Default.font_10px;
            lbStatus.TextAlign = ContentAlignment.MiddleCenter;
            lbStatus.Text = data == null ? "支付状态" : data.PayStatusText;

            lbAmount.Dock = DockStyle.Fill;
            lbAmount.Font = MxFont.Default.font_10px;
            lbAmount.TextAlign = ContentAlignment.MiddleCenter;
            // The amount is shown as IncomeAmount after a yuan sign, formatted with
            // string.Format's default formatting.
            lbAmount.Text = data == null ? "支付金额" : string.Format("￥{0}", data.IncomeAmount);

            lbPayType.Dock = DockStyle.Fill;
            lbPayType.Font = MxFont.Default.font_10px;
            lbPayType.TextAlign = ContentAlignment.MiddleCenter;
            lbPayType.Text = data == null?"支付方式": data.PayTypeText;

            lbModel.Dock = DockStyle.Fill;
            lbModel.Font = MxFont.Default.font_10px;
            lbModel.TextAlign = ContentAlignment.MiddleCenter;
            // Module text is looked up in ApplicationConfig using the trade's Module as the key,
            // with an empty string passed as the second argument.
            lbModel.Text = data == null ? "所属模块" : app.utils.ApplicationConfig.get(data.Module, "");

            lbTime.Dock = DockStyle.Fill;
            lbTime.Font = MxFont.Default.font_10px;
            lbTime.TextAlign = ContentAlignment.MiddleCenter;
            // CreateTime is shown as received, with no date parsing or formatting.
            lbTime.Text = data == null ? "支付时间" : data.CreateTime;

            btnDetail.Dock = DockStyle.Fill;
            btnDetail.Font = MxFont.Default.font_10px;
            btnDetail.Text = data == null ? "操作" : "详情";
            btnDetail.TextAlign = ContentAlignment.MiddleCenter;
            btnDetail.Margin = new Padding(0);
            // Only data rows get the accent colour, hand cursor and click handler.
            if (data != null) {
                btnDetail.ForeColor = MxColor.Default.them_main;
                btnDetail.Click += lbDetail_click;
                btnDetail.Cursor = Cursors.Hand;
            }
            
                btnDetail.FlatStyle = FlatStyle.Flat;
                btnDetail.BackColor = Color.Transparent;
                btnDetail.FlatAppearance.BorderSize = 0;
                btnDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
                btnDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            return this;
        }

        private void lbDetail_click(object sender, EventArgs e)
        {
            // Requests this trade's detail by TradeId, passing a progress message, the value 2 and
            // null; the request and what it shows are left to HttpAction.
            app.network.HttpAction.queryTradeDetail(data.TradeId, "查看订单详情中", 2, null);
        }

        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            // Even indexes are color_white and odd ones line_under, striping rows starting with
            // white at index 0.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }
        public void setSelect(bool isSelect)
        {
        }
    }
}
