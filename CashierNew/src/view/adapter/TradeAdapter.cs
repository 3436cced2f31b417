/*
 * One row of a trade list, built as an eight-column, single-row TableLayoutPanel that is itself
 * the item control. The constructor fixes the row height and percentage column widths.
 * onBindViewHolder stores the trade and its position, sets the alternating background, then
 * creates labels and a detail button, fills them from the TradeData and places them in columns 0
 * to 7. Trades with Type 2 are treated as refunds for the amount, module text and detail action.
 * The detail button either opens a refund dialog or asks HttpAction for the trade's details.
 */
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter {
    class TradeAdapter : TableLayoutPanel, AdapterInterface<TradeData> {

        private Label lbIndex;
        private Label lbStatus;
        private Label lbAmount;
        private Label lbPayType;
        private Label lbModel;
        private Label lbPayCode;
        private Label lbTime;
        private Button btnDetail;
        /// <summary>
        /// Position of the bound row; drives the one-based number shown and the alternating
        /// background.
        /// </summary>
        private int index;
        /// <summary>
        /// Trade from the latest bind; lbDetail_click reads its Type and TradeId.
        /// </summary>
        private TradeData data;

        public TradeAdapter() {
            Margin = new Padding(0);
            Height = 54;
            ColumnCount = 8;
            this.RowCount = 1;
            // Widths of 6, 20, 12, 12, 12, 12, 20 and 6 percent add up to 100; their order matches
            // the cells filled on bind: number, status, amount, pay type, module, name, time,
            // detail.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6f));
            Margin = new Padding(0);
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        }

        public Control onBindViewHolder(MxListView<TradeData> list, object value, int index, int itemType) {
            TradeData trade = (TradeData)value;
            this.data = trade;
            this.index = index;
            // Called after index is set, because setDefaultBackColor reads it to pick the stripe
            // colour.
            setDefaultBackColor();

            // New controls are made on every bind rather than reused from an earlier one.
            lbIndex = new Label();
            lbStatus = new Label();
            lbAmount = new Label();
            lbPayType = new Label();
            lbModel = new Label();
            lbPayCode = new Label();
            lbTime = new Label();
            btnDetail = new Button();

            //
            // label2
            //
            this.lbIndex.AutoSize = true;
            this.lbIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIndex.Font = MxFont.Default.font_10px;
            this.lbIndex.Name = "label2";
            this.lbIndex.TabIndex = 0;
            // The shown number is one-based: index 0 displays 1.
            this.lbIndex.Text = (index + 1).ToString();
            this.lbIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label5
            //
            this.lbStatus.AutoSize = true;
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStatus.Font = MxFont.Default.font_10px;
            this.lbStatus.Name = "label5";
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Text = trade.PayStatusText;
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label7
            //
            this.lbAmount.AutoSize = true;
            this.lbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmount.Font = MxFont.Default.font_10px;
            this.lbAmount.Name = "label7";
            this.lbAmount.TabIndex = 2;
            // Type 2 shows the refund total with a leading minus, e.g. a refund of 8 shows "-"
            // followed by DecimalUtil's text for 8; other types show OrderAmount without a sign.
            if (trade.Type == 2) {
                this.lbAmount.Text = "-" + DecimalUtil.decimal2String(trade.getTotalRefundAmount());
            } else {
                this.lbAmount.Text = DecimalUtil.decimal2String(trade.OrderAmount);
            }
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label8
            //
            this.lbPayType.AutoSize = true;
            this.lbPayType.Cursor = Cursors.Default;
            this.lbPayType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPayType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbPayType.Font = MxFont.Default.font_10px;
            this.lbPayType.Name = "label8";
            this.lbPayType.TabIndex = 3;
            this.lbPayType.Text = trade.getPayTypeText(true);
            this.lbPayType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label9
            //
            this.lbModel.AutoSize = true;
            this.lbModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbModel.Font = MxFont.Default.font_10px;
            this.lbModel.Name = "label9";
            this.lbModel.TabIndex = 4;
            this.lbModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Module text is looked up in ApplicationConfig by trade.Module, with an empty string
            // passed as the second argument.
            string moduleName = ApplicationConfig.get(trade.Module, "");
            // Refund trades get the refund tag appended after the looked-up name.
            if (trade.Type == 2) {
                moduleName = string.Format("{0}{1}", moduleName, "[退款]");
            }
            this.lbModel.Text = moduleName;
            //
            // label10
            //
            this.lbPayCode.AutoSize = true;
            this.lbPayCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPayCode.Font = MxFont.Default.font_10px;
            this.lbPayCode.Name = "label10";
            this.lbPayCode.TabIndex = 5;
            // This cell shows trade.Realname, even though the field is named lbPayCode.
            this.lbPayCode.Text = trade.Realname;
            this.lbPayCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label11
            //
            this.lbTime.AutoSize = true;
            this.lbTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTime.Font = MxFont.Default.font_10px;
            this.lbTime.Name = "label11";
            this.lbTime.TabIndex = 6;
            this.lbTime.Text = trade.CreateTime;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label12
            //
            this.btnDetail.AutoSize = true;
            this.btnDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDetail.Font = MxFont.Default.font_10px;
            this.btnDetail.Name = "label12";
            this.btnDetail.TabIndex = 7;
            this.btnDetail.Text = "详情";
            this.btnDetail.Margin = new Padding(0);
            this.btnDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDetail.ForeColor = MxColor.Default.them_main;
            // Each button made by a bind gets its own click handler, which acts on this row's data
            // field.
            this.btnDetail.Click += lbDetail_click;
            this.btnDetail.Cursor = Cursors.Hand;
            this.btnDetail.FlatStyle = FlatStyle.Flat;
            this.btnDetail.BackColor = Color.Transparent;
            this.btnDetail.FlatAppearance.BorderSize = 0;
            this.btnDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            //
            // TradeAdapter
            //
            this.SuspendLayout();
            // Column indices follow the ColumnStyles order set in the constructor; every control
            // goes in row 0, the only row.
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbStatus, 1, 0);
            this.Controls.Add(this.lbAmount, 2, 0);
            this.Controls.Add(this.lbPayType, 3, 0);
            this.Controls.Add(this.lbModel, 4, 0);
            this.Controls.Add(this.lbPayCode, 5, 0);
            this.Controls.Add(this.lbTime, 6, 0);
            this.Controls.Add(this.btnDetail, 7, 0);
            this.ResumeLayout(false);

            return this;
        }

        private void lbDetail_click(object sender, EventArgs e) {

            // Refund trades open RefundDetailDialog with the bound trade and make no request here;
            // other types call queryTradeDetail with the TradeId, a progress text, 2 and null.
            if (data.Type == 2) {
                RefundDetailDialog refundDetailDialog = new RefundDetailDialog();
                refundDetailDialog.show(data);
            } else {
                HttpAction.queryTradeDetail(data.TradeId, "查看订单详情中", 2, null);
            }
        }

        /// <summary>
        /// Selection has no effect on this row's look.
        /// </summary>
        public void setSelect(bool isSelect) {
        }

        public void setDefaultBackColor() {
            // Even indices get color_white and odd ones line_under, e.g. rows 0, 2 and 4 white and
            // rows 1 and 3 striped.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }

        public bool isDefaultBackColor() {
            // Returns true, unlike SkuProductAdapter, which returns false.
            return true;
        }
    }
}
