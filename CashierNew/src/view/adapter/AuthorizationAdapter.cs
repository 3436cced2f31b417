/*
 * Builds one seven-column row of an authorization trade list. The constructor lays out fixed
 * percentage columns and creates the empty labels and detail button once. onBindViewHolder fills
 * them from a TradeData each time the list binds the row, calling setDefaultBackColor first so the
 * background alternates by index. The detail button opens a refund dialog for refund records. For
 * any other record it sets a shared authorization flag in CashierPool and requests the trade
 * detail through HttpAction.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 授权订单交易流水适配器
    /// </summary>
    public class AuthorizationAdapter : TableLayoutPanel, AdapterInterface<TradeData>
    {
        /// <summary>
        /// Cell controls are created once in the constructor and reused on every bind; each bind
        /// changes only their content and styling.
        /// </summary>
        private Label lbIndex;
        private Label lbAmount;
        private Label lbTransactionId;
        private Label lbTradeId;
        private Label lbTime;
        private IconLabel lbPayType;
        private Button btnDetail;

        /// <summary>
        /// Position and record from the latest bind: index drives the alternating background, and
        /// data is the record the detail click acts on.
        /// </summary>
        private int index;
        private TradeData data;
        public AuthorizationAdapter()
        {
            InitializeComponent();
            this.Margin = new Padding(0);
            this.Height = 54;

            // Seven columns, one per cell placed below; their percentages add up to 100
            // (10+12+20+15+15+18+10).
            this.ColumnCount = 7;
            this.RowCount = 1;

            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            this.Margin = new Padding(0);

            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.lbIndex = new Label();
            this.lbAmount = new Label();
            this.lbTransactionId = new Label();
            this.lbPayType = new IconLabel();
            this.lbTradeId = new Label();
            this.lbTime = new Label();
            this.btnDetail = new Button();
            // Layout is suspended while the cells go into row 0, columns 0 through 6, then resumed
            // without forcing an immediate layout pass.
            this.SuspendLayout();
            this.Controls.Add(this.lbIndex, 0, 0);
            this.Controls.Add(this.lbAmount, 1, 0);
            this.Controls.Add(this.lbTransactionId, 2, 0);
            this.Controls.Add(this.lbPayType, 3, 0);
            this.Controls.Add(this.lbTradeId, 4, 0);
            this.Controls.Add(this.lbTime, 5, 0);
            this.Controls.Add(this.btnDetail, 6, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Casts value to TradeData, so a value of another type throws InvalidCastException; list
        /// and itemType are not read. Returns this same panel, so the list displays the reused
        /// control.
        /// </summary>
        public Control onBindViewHolder(MxListView<TradeData> list, object value, int index, int itemType)
        {
            this.data = (TradeData)value;
            this.index = index;
            this.setDefaultBackColor();

            this.lbIndex.Dock = DockStyle.Fill;
            this.lbIndex.Font = MxFont.Default.font_10px;
            // The displayed number is one-based: index 0 shows 1, index 9 shows 10.
            this.lbIndex.Text = (index + 1).ToString();
            this.lbIndex.TextAlign = ContentAlignment.MiddleCenter;

            this.lbAmount.Dock = DockStyle.Fill;
            this.lbAmount.Font = MxFont.Default.font_10px;
            this.lbAmount.Text = DecimalUtil.decimal2String(this.data.IncomeAmount);
            this.lbAmount.TextAlign = ContentAlignment.MiddleCenter;

            this.lbTransactionId.Dock = DockStyle.Fill;
            this.lbTransactionId.Font = MxFont.Default.font_10px;
            this.lbTransactionId.TextAlign = ContentAlignment.MiddleCenter;

            this.lbPayType.Dock = DockStyle.Fill;
            this.lbPayType.Font = MxFont.Default.font_10px;
            this.lbPayType.Text = this.data.PayTypeText;
            this.lbPayType.TextAlign = ContentAlignment.MiddleRight;
            this.lbPayType.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbPayType.spacing = 5;
            this.lbPayType.AutoSize = true;

            // Only these five pay types set the transaction number, and only WeChat and Alipay
            // also get an icon. The union QR-code and offline types show UnionTradeNo instead of
            // TransactionId.
            switch (this.data.PayType)
            {
                case "wx_pay":
                    this.lbTransactionId.Text = this.data.TransactionId;
                    this.lbPayType.Image = Resources.pay_wechatpay_hand_over_icon;
                    break;
                case "ali_pay":
                    this.lbTransactionId.Text = this.data.TransactionId;
                    this.lbPayType.Image = Resources.pay_alipay_hand_over_icon;
                    break;
                case "union_online":
                    this.lbTransactionId.Text = this.data.TransactionId;
                    break;
                case "union_qrcode":
                case "union_offline":
                    this.lbTransactionId.Text = this.data.UnionTradeNo;
                    break;
            }

            this.lbTradeId.Dock = DockStyle.Fill;
            this.lbTradeId.Font = MxFont.Default.font_10px;
            this.lbTradeId.Text = this.data.TradeId.ToString();
            this.lbTradeId.TextAlign = ContentAlignment.MiddleCenter;

            this.lbTime.Dock = DockStyle.Fill;
            this.lbTime.Font = MxFont.Default.font_10px;
            // Keeps at most the first 16 characters: a 19-character time string shows its first
            // 16, and a 10-character one is shown whole.
            this.lbTime.Text = this.data.CreateTime.Length < 16 ? this.data.CreateTime : this.data.CreateTime.Substring(0, 16);
            this.lbTime.TextAlign = ContentAlignment.MiddleCenter;

            this.btnDetail.AutoSize = true;
            this.btnDetail.Dock = DockStyle.Fill;
            this.btnDetail.Font = MxFont.Default.font_10px;
            this.btnDetail.Name = "label12";
            this.btnDetail.TabIndex = 7;
            this.btnDetail.Text = "详情";
            this.btnDetail.Margin = new Padding(0);
            this.btnDetail.TextAlign = ContentAlignment.MiddleCenter;
            this.btnDetail.ForeColor = MxColor.Default.them_main;
            this.btnDetail.Click += new EventHandler(this.lbDetail_click);
            this.btnDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnDetail.FlatAppearance.BorderSize = 0;
            this.btnDetail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDetail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            return this;
        }

        /// <summary>
        /// Branches on the bound record's Type: 2 opens a RefundDetailDialog with the record
        /// itself, and any other value starts a detail query by TradeId.
        /// </summary>
        private void lbDetail_click(object sender, EventArgs e)
        {
            if (this.data.Type == 2)//退款
            {
                RefundDetailDialog dialog = new RefundDetailDialog();
                dialog.show(this.data);
            }
            else//付款
            {
                // The shared flag is set before the query is issued, so it is already true when
                // the query call runs.
                CashierPool.isAuthorizationTrade = true;
                HttpAction.queryTradeDetail(this.data.TradeId, "查看订单详情中", 2, null);
            }
        }

        /// <summary>
        /// Always true; this row's background comes from setDefaultBackColor.
        /// </summary>
        public bool isDefaultBackColor()
        {
            return true;
        }

        public void setDefaultBackColor()
        {
            // Even indexes get white and odd ones line_under, so rows 0, 1, 2 show white,
            // line_under, white.
            this.BackColor = index % 2 == 0 ? MxColor.Default.color_white : MxColor.Default.line_under;
        }

        /// <summary>
        /// Selection has no visual effect on this row.
        /// </summary>
        public void setSelect(bool isSelect)
        {

        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when managed resources are being released, then lets
        /// the base control dispose itself and its child controls.
        /// </summary>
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
