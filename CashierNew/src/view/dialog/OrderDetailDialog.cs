/*
 * Fills a read-only order detail dialog from one OrderData and offers the actions the order's
 * state allows. The constructor runs InitializeComponent, then InitUI to style the designer
 * controls and create the action buttons, then initData, which clears and refills every section
 * and picks which buttons go into btnPane; refreshOrderData repeats initData for a new order on
 * the same controls. initData builds rows with the two addText overloads, addProduct and
 * addTradeRefund, all of which share temHeight for row height and scrobarWidth for column widths.
 * btn_click serves every button and tells them apart by reference; for btnDeliver it also reads
 * the button text that initData last set.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public partial class OrderDetailDialog : BaseDialog
    {
        /// <summary>
        /// Each button is created once in InitUI and kept for the dialog's life; initData only
        /// removes and re-adds them to btnPane, so their Click subscriptions from initButton
        /// survive refreshes.
        /// </summary>
        private MxButton btnReceive;
        private MxButton btnReject;
        private MxButton btnPrint;
        private MxButton btnCancel;
        private MxButton btnReply;
        private MxButton btnFinish;
        private MxButton btnDeliver;
        private MxButton btnRefund;
        private MxButton btnAfterSale;
        /// <summary>
        /// Holds the tallest key/value row height measured so far. Each key/value addText call raises
        /// it, and the header-only addText, addProduct and addTradeRefund read it, so their rows are
        /// at least a text line high (an empty filler key measures shorter). It stays 12 until the
        /// first pair is added.
        /// </summary>
        private int temHeight = 12;
        /// <summary>
        /// Subtracted from a panel's width before it is split into columns, so the columns of a row
        /// fit beside the scroll bar. With the designer width of 672 the usable width is 644.
        /// </summary>
        private int scrobarWidth = 28;
        /// <summary>
        /// The order being shown; refreshOrderData replaces it and getOrderData returns whichever
        /// one is current.
        /// </summary>
        private OrderData data;
        /// <summary>
        /// Read only in OnShown, to decide whether to start after-sale handling as soon as the
        /// dialog appears.
        /// </summary>
        private bool isShowAfterSale;

        /// <summary>
        /// The order of calls matters: InitializeComponent creates the designer controls that
        /// InitUI styles, InitUI creates the buttons that initData adds to btnPane, and
        /// panel1.refreshScroll runs last, once all rows exist.
        /// </summary>
        public OrderDetailDialog(OrderData data, bool isShowAfterSale = false)
        {
            this.data = data;
            this.isShowAfterSale = isShowAfterSale;
            InitializeComponent();
            InitUI();
            initData();
            panel1.refreshScroll();
        }

        /// <summary>
        /// Calls the base version first, then gives every section panel the same background and
        /// every designer label the same font before creating the buttons.
        /// </summary>
        protected override void InitUI()
        {
            base.InitUI();

            new UiParams<FlowLayoutPanel>()
            .Add(flPrice)
            .Add(flOrder)
            .Add(flMember)
            .Add(flProduct)
            .Add(flOrderForm)
            .Add(flDeliver)
            .Add(flAfterSale)
            .Add(flTradeRefund)
            .updateUI(delegate (FlowLayoutPanel fl) {
                fl.BackColor = MxColor.Default.line_under;
            });

            new UiParams<Label>()
            .Add(lbOrderId)
            .Add(lbOrderCount)
            .Add(lbTradeId)
            .Add(label6)
            .Add(label7)
            .Add(label8)
            .Add(lbOrderExtendForm)
            .Add(lbDeliverMsg)
            .Add(lbAfterSale)
            .Add(lbRefundAmount)
            .Add(lbTradeRefund)
            .updateUI(delegate (Label lb) {
                lb.Font = MxFont.Default.font_10px;
            });

            lbOrderCount.ForeColor = MxColor.Default.them_main;
            lbTradeId.ForeColor = MxColor.Default.them_main;

            // The buttons are created here rather than in the designer, so they exist before
            // initData decides which of them to show.
            btnReceive = new MxButton();
            btnReject = new MxButton();
            btnPrint = new MxButton();
            btnCancel = new MxButton();
            btnReply = new MxButton();
            btnFinish = new MxButton();
            btnDeliver = new MxButton();
            btnRefund = new MxButton();
            btnAfterSale = new MxButton();
            initButton(btnReceive, "接单");
            initButton(btnReject, "拒单");
            initButton(btnPrint, "打印");
            initButton(btnReply, "回复");
            initButton(btnCancel, "取消订单");
            initButton(btnFinish, "完成配送");
            initButton(btnDeliver, "发货");
            initButton(btnRefund, "退款");
            initButton(btnAfterSale, "处理售后");
        }

        /// <summary>
        /// Every button gets a fixed 100 x 32 size, one style and the shared btn_click handler.
        /// Because this runs once per button, refreshing the order never subscribes the handler
        /// twice.
        /// </summary>
        private void initButton(MxButton btn, string text)
        {
            btn.Text = text;
            btn.Size = new Size(100, 32);
            btn.initStyle(ButtonType.raduis32_line_them);
            btn.Click += new EventHandler(btn_click);
            btn.Selectable = true;
        }

        /// <summary>
        /// Finds the clicked button by reference comparison and forwards the order to the matching
        /// HttpAction, controller or dialog call. The reply dialog opens only when RemindInfo is
        /// set, and a click on a button that matches no branch does nothing.
        /// </summary>
        private void btn_click(object sender, EventArgs e)
        {
            if (sender == btnReceive)
            {
                HttpAction.getInstance().acceptOrder(data.OrderId, false, true);
            }
            else if (sender == btnReject)
            {
                HttpAction.getInstance().getRefuseOrderReason(data);
            }
            else if (sender == btnReply)
            {
                if (data.RemindInfo != null)
                {
                    new RePlyDialog(data).Show();
                }
            }
            else if (sender == btnCancel)
            {
                HttpAction.getInstance().cancelOrder(data, true);
            }
            else if (sender == btnFinish)
            {
                HttpAction.getInstance().finishOrder(data, true);
            }
            else if (sender == btnPrint)
            {
                // Opens PrintOrderDialog only when a print category setting exists and its IsOpen
                // is 1; otherwise the order goes straight to PrintHelper with a null second
                // argument.
                if (CashierPool.printCateSetting != null && CashierPool.printCateSetting.IsOpen == 1)
                {
                    new PrintOrderDialog(data).Show();
                }
                else
                {
                    PrintHelper.getInstance().printOrder(data, null);
                }
            }
            else if (sender == btnDeliver)
            {
                // For orders whose Module is not "takeOut" this button does nothing. The switch
                // reads the text initData last gave the button, so the text doubles as its mode;
                // any text other than the three cases does nothing.
                if (data.Module == "takeOut")
                {
                    switch (btnDeliver.Text)
                    {
                        case "发货":
                            {
                                new DeliverDialog(data).Show();
                            }
                            break;
                        case "呼叫骑手":
                            {
                                HttpAction.deliverOrder(data, 2, null, "", "");
                            }
                            break;
                        case "取消配送":
                            {
                                // Cancelling delivery goes to HttpAction only when DeliverType is
                                // 2; any other type shows a toast instead.
                                if (data.DeliverType == 2)
                                {
                                    HttpAction.cancelDeliverOrder(data, true);
                                }
                                else
                                {
                                    DialogManage.getInstance().showToast("此订单不能取消配送", 2);
                                }
                            }
                            break;
                    }
                }
            }
            else if (sender == btnRefund)
            {
                TradeController.getInstance().showRefundProductDialog(data);
            }
            else if (sender == btnAfterSale)
            {
                OrderController.getInstance().dealAfterSaleOrder(data);
            }
        }

        /// <summary>
        /// Rebuilds every section from data in display order, clearing each panel first so a
        /// refresh replaces old rows instead of adding to them. The order also matters for row
        /// heights: key/value rows raise temHeight before the header-only, product and refund rows
        /// read it.
        /// </summary>
        private void initData()
        {
            #region 头
            lbOrderId.Text = "订单号:" + data.OrderId;
            lbTradeId.Text = "流水号:" + data.TradeId;
            lbOrderCount.Text = string.Format("(第{0}次下单)", data.OrderTimes);
            #endregion

            flPrice.Controls.Clear();
            // Weight 2 gives this pair half a row: with a 672-wide panel, (672 - 28) / 2 = 322
            // pixels, less the key label's width for the value. The header-only call below then
            // fills the other 322 pixels and is right-aligned.
            addText(flPrice, "商品总价:", "￥" + data.ProductAmount, false, 0, 2);
            addText(flPrice, string.Format("[{0}订单]", ApplicationConfig.get(data.Module, "")), 2);
            // From here on, weight 3 fits three pairs per row: (644) / 3 = 214 pixels each with
            // integer division, so payment amount, method and source share one row.
            addText(flPrice, "支付金额:", string.Format("￥{0}", data.TradeInfo.IncomeAmount), false, 1, 3);
            addText(flPrice, "支付方式:", data.TradeInfo.PayTypeText, false, 0, 3);
            addText(flPrice, "订单来源:", ApplicationConfig.get(data.TradeInfo.FromType, ""), false, 0, 3);
            addText(flPrice, "共优惠:", "￥" + data.TradeInfo.CouponAmount.decimal2String(), false, 3, 3);
            // With isCheckPrice true, addText drops a pair whose amount is zero or negative, so
            // later pairs move up to fill the gaps in the rows.
            addText(flPrice, "配送费:", "￥" + data.Freight, true, 0, 3);
            addText(flPrice, "打包费:", "￥" + data.PackageAmount, true, 0, 3);
            addText(flPrice, "会员优惠:", "￥" + data.TradeInfo.MemberCoupon.decimal2String(), true, 0, 3);
            addText(flPrice, "活动优惠:", "￥" + data.TradeInfo.ActivityCoupon.decimal2String(), true, 0, 3);
            addText(flPrice, "卡券优惠:", "￥" + data.TradeInfo.CardCoupon.decimal2String(), true, 0, 3);
            addText(flPrice, "积分抵扣:", "￥" + data.TradeInfo.PointDeduction.decimal2String(), true, 0, 3);
            // 代金券
            string temString = "代金券:";
            if (data.TradeInfo.PayType.Equals("wx_pay"))
            {
                temString = "微信代金券:";
            }
            else if (data.TradeInfo.PayType.Equals("ali_pay"))
            {
                temString = "支付宝代金券:";
            }
            addText(flPrice, temString, "￥" + data.TradeInfo.CouponFee.decimal2String(), true, 0, 3);

            flOrder.Controls.Clear();
            // Weight 1 gives the status a full row, so the time fields that follow start on a
            // fresh row.
            addText(flOrder, "订单状态:", data.getStatusText(), false, 2, 1);
            addText(flOrder, "下单时间:", data.CreateTime, false, 0, 3);
            addText(flOrder, "支付时间:", data.TradeInfo.PayTime, false, 0, 3);
            // Delivery time and delivery status are added only for "takeOut", and the pickup time
            // only for "selfTake"; other modules show neither.
            if (data.Module.Equals("takeOut"))
            {
                addText(flOrder, "配送时间:", data.ExpecteArriveTime, false, 0, 3);
            }
            if (data.Module.Equals("selfTake"))
            {
                addText(flOrder, "自取时间:", data.BookingTime, false, 0, 3);
            }
            if (data.Module.Equals("takeOut"))
            {
                addText(flOrder, "配送状态:", data.DeliverStatusText, false, 0, 3);
            }
            // The after-sale status row appears only for a nonzero AfterSaleStatus; the reason and
            // operator rows appear only when their text is non-empty.
            if (data.AfterSaleStatus != 0)
            {
                addText(flOrder, "售后状态:", data.AfterSaleStatusText, false, 0, 3);
            }
            if (!string.IsNullOrEmpty(data.RefundReason))
            {
                addText(flOrder, "拒单原因:", data.RefundReason, false, 0, 3);
            }
            if (!string.IsNullOrEmpty(data.Username))
            {
                addText(flOrder, "接  单 人:", data.Username, false, 0, 3);
            }

            flMember.Controls.Clear();
            if (data.GroupInfo != null)
            {
                // An empty value still creates a value label, here nearly a full row wide, so this
                // header takes its own row.
                addText(flMember, "顾客信息", "", false, 0, 1);
            }
            // For "eatIn" the name takes a full row and no phone is shown. Other modules put name
            // and phone in two thirds of a row, and the empty pair fills the last third so the
            // next row starts fresh.
            if (data.Module.Equals("eatIn"))
            {
                addText(flMember, "姓名:", data.Nickname, false, 0, 1);
            }
            else
            {
                addText(flMember, "姓名:", data.Nickname, false, 0, 3);
                addText(flMember, "电话:", data.Telephone, false, 0, 3);
                addText(flMember, "", "", false, 0, 3);
            }
            if (data.Module.Equals("takeOut"))
            {
                addText(flMember, "地址:", data.Province + data.City + data.Area + data.Address, false, 0, 1);
            }
            if (!string.IsNullOrEmpty(data.Remark))
            {
                addText(flMember, "用户备注:", data.Remark, false, 0, 1);
            }
            if (!string.IsNullOrEmpty(data.MerchantRemark))
            {
                // The merchant remark is joined into the key text with an empty value, so the
                // whole line is drawn in the key's style rather than the value color.
                addText(flMember, "商家备注:  " + data.MerchantRemark, "", false, 0, 1);
            }
            if (data.GroupInfo != null)
            {
                addText(flMember, "团购点信息", "", false, 0, 1);
                addText(flMember, "团长姓名:", data.GroupInfo.Name, false, 0, 3);
                addText(flMember, "团长电话:", data.GroupInfo.Phone, false, 0, 3);
                addText(flMember, "", "", false, 0, 3);
                addText(flMember, "团购点地址:", data.GroupInfo.groupAddress(), false, 0, 1);
            }

            flProduct.Controls.Clear();
            // Each product takes exactly one row width plus any detail lines; see addProduct.
            foreach (OrderDetailData detail in data.DetailList)
            {
                addProduct(flProduct, detail);
            }

            flOrderForm.Controls.Clear();
            foreach (ExtendFormData form in data.ExtendForm)
            {
                // An empty key and value style 4 draw each form field as a small, full-width grey
                // line.
                addText(flOrderForm, "", string.Format("  {0}:{1}", form.Name, form.Value), false, 4, 1);
            }
            // Only the section header is hidden when the list is empty; flOrderForm itself stays,
            // with no rows.
            lbOrderExtendForm.Visible = data.ExtendForm != null && data.ExtendForm.Count > 0;

            // With a null list, the null-conditional Count gives null, and null > 0 is false, so
            // the pane is hidden. The same holds for the refund header below.
            afterSalePane.Visible = data.RefundDetailList?.Count > 0;
            // Falls back to "0.00" when TradeInfo is null, so the label never shows an empty
            // total.
            lbRefundAmount.Text = string.Format("退款总金额：￥{0}", data.TradeInfo != null ? data.TradeInfo.RefundAmount.decimal2String() : "0.00");
            flAfterSale.Controls.Clear();
            if (data.RefundDetailList != null)
            {
                foreach (OrderDetailData detail in data.RefundDetailList)
                {
                    // addProduct checks whether the target panel is flAfterSale, so these rows
                    // show the cancelled amount and the refund reason and time.
                    addProduct(flAfterSale, detail);
                }
            }

            flTradeRefund.Controls.Clear();
            lbTradeRefund.Visible = data.TradeRefundDataList?.Count > 0;
            if (data.TradeRefundDataList != null)
            {
                foreach (TradeData td in data.TradeRefundDataList)
                {
                    addTradeRefund(td);
                }
            }

            flDeliver.Controls.Clear();
            // The section shows when either an express name or a DeliverInfo list exists. Without
            // DeliverInfo it shows the express name and number; with it, one full-width line per
            // entry.
            if (!string.IsNullOrEmpty(data.ExpressName) || data.DeliverInfo != null)
            {
                lbDeliverMsg.Visible = true;
                if (data.DeliverInfo == null)
                {
                    addText(flDeliver, "物流公司:", data.ExpressName, false, 0, 1);
                    addText(flDeliver, "物流单号:", data.ExpressNo, false, 0, 1);
                }
                else
                {
                    foreach (DeliverInfo info in data.DeliverInfo)
                    {
                        string tem = string.Format("{0}  [{1}]({2}/{3})：{4}", info.CreateTime, info.RiderName, info.RiderPhone, info.DeliverySysName, info.DriverStatusText);
                        addText(flDeliver, tem, "", false, 0, 1);
                    }
                }
            }
            else
            {
                lbDeliverMsg.Visible = false;
            }

            // Buttons depend on Module and then ApiOrderStatus; a module or status not listed here
            // leaves btnPane empty except for the after-sale button. btnPane is right-to-left in
            // the designer, so the first button added appears at the right end.
            btnPane.Controls.Clear();
            switch (data.Module)
            {
                case "eatIn":
                    switch (data.ApiOrderStatus)
                    {
                        case 1:
                            {
                                btnPane.Controls.Add(btnPrint);
                                btnPane.Controls.Add(btnReject);
                                btnPane.Controls.Add(btnReceive);
                            }
                            break;
                        case 2:
                            {
                                btnPane.Controls.Add(btnRefund);
                                btnPane.Controls.Add(btnPrint);
                                btnPane.Controls.Add(btnCancel);
                            }
                            break;
                        case 3:
                            {
                                btnPane.Controls.Add(btnPrint);
                            }
                            break;
                    }
                    break;
                case "takeOut":
                    // A takeOut order with RemindInfo set gets the reply button and ignores
                    // ApiOrderStatus entirely.
                    if (data.RemindInfo != null)
                    {
                        btnPane.Controls.Add(btnRefund);
                        btnPane.Controls.Add(btnPrint);
                        btnPane.Controls.Add(btnCancel);
                        btnPane.Controls.Add(btnReply);
                    }
                    else
                    {
                        switch (data.ApiOrderStatus)
                        {
                            case 1:
                                {
                                    btnPane.Controls.Add(btnPrint);
                                    btnPane.Controls.Add(btnReject);
                                    btnPane.Controls.Add(btnReceive);
                                }
                                break;
                            case 4:
                            case 5:
                            case 8:
                                // Statuses 4, 5 and 8 share one case. Status 8 adds the delivery
                                // button only for DeliverType 2, labelled by isRedeployOrder,
                                // while 4 and 5 set its text back to "发货". The reset matters
                                // because the button keeps the text from an earlier refresh, and
                                // btn_click acts on that text.
                                if (data.ApiOrderStatus == 8)
                                {
                                    btnPane.Controls.Add(btnRefund);
                                    btnPane.Controls.Add(btnPrint);
                                    btnPane.Controls.Add(btnCancel);

                                    if (data.DeliverType == 2)
                                    {
                                        if (data.isRedeployOrder())
                                        {
                                            btnDeliver.Text = "呼叫骑手";
                                        }
                                        else
                                        {
                                            btnDeliver.Text = "取消配送";
                                        }
                                        btnPane.Controls.Add(btnDeliver);
                                    }
                                }
                                else
                                {
                                    btnDeliver.Text = "发货";
                                    btnPane.Controls.Add(btnRefund);
                                    btnPane.Controls.Add(btnPrint);
                                    btnPane.Controls.Add(btnCancel);
                                    btnPane.Controls.Add(btnDeliver);
                                }
                                break;
                            case 3:
                                {
                                    btnPane.Controls.Add(btnPrint);
                                }
                                break;
                            case 7:
                                {
                                    btnPane.Controls.Add(btnRefund);
                                    btnPane.Controls.Add(btnPrint);
                                    btnPane.Controls.Add(btnCancel);
                                }
                                break;
                        }
                    }
                    break;
                case "selfTake":
                    switch (data.ApiOrderStatus)
                    {
                        case 1:
                            {
                                btnPane.Controls.Add(btnPrint);
                                btnPane.Controls.Add(btnReject);
                                btnPane.Controls.Add(btnReceive);
                            }
                            break;
                        case 4:
                        case 6:
                            {
                                // btnFinish is relabelled here for self-pickup orders; this is the
                                // only place in this class that sets its text after initButton.
                                btnFinish.Text = "完成自取";
                                btnPane.Controls.Add(btnRefund);
                                btnPane.Controls.Add(btnPrint);
                                btnPane.Controls.Add(btnCancel);
                                btnPane.Controls.Add(btnFinish);
                            }
                            break;
                        case 3:
                            {
                                btnPane.Controls.Add(btnPrint);
                            }
                            break;
                        case 7:
                            {
                                btnPane.Controls.Add(btnRefund);
                                btnPane.Controls.Add(btnPrint);
                                btnPane.Controls.Add(btnCancel);
                            }
                            break;
                    }
                    break;
            }
            // The after-sale button is added after the module switch, so it appears for any module
            // whenever IsAfterSale is 1.
            if (data.IsAfterSale == 1)
            {
                btnPane.Controls.Add(btnAfterSale);
            }
            // Called after btnPane holds its final set of buttons for this order.
            addPressEvent(btnPane.Controls);
        }

        /// <summary>
        /// Adds a key label and a value label to the flow panel. When isCheckPrice is set and the
        /// value is "￥" followed by an amount of zero or less, nothing is added, so "￥0" is skipped
        /// and "￥5" is shown. The value label is as high as the key label and raises temHeight to
        /// that height.
        /// </summary>
        private void addText(FlowLayoutPanel fl, string text, string value, bool isCheckPrice = false, int valueColor = 0, int weight = 3)
        {
            if (isCheckPrice && value.StartsWith("￥") && DecimalUtil.getDecimal(value.Substring(1)).CompareTo(Decimal.Zero) <= 0)
            {
                return;
            }
            Label label = new Label();
            label.AutoSize = true;
            label.Margin = new Padding(0, 2, 0, 0);
            label.Text = text;
            label.Font = MxFont.Default.font_10px;
            fl.Controls.Add(label);

            Label label_2 = new Label();
            label_2.Font = MxFont.Default.font_10px;
            label_2.AutoSize = false;
            label_2.Margin = new Padding(0, 2, 0, 0);
            // These four discount keys get a minus sign in front of the whole value, so "￥3.00"
            // shows as "-￥3.00". The match is on exact key text, so a changed key loses the sign.
            if (text.Equals("会员优惠:") || text.Equals("活动优惠:") || text.Equals("卡券优惠:") || text.Equals("积分抵扣:"))
            {
                label_2.Text = "-" + value;
            }
            else
            {
                label_2.Text = value;
            }
            label_2.Height = label.Height;
            temHeight = Math.Max(temHeight, label_2.Height);
            // Codes 0 to 3 only change the color; 4 also switches to the smaller font and drops
            // the margin, for detail lines. Any other code keeps the Label's default color.
            switch (valueColor)
            {
                case 0:
                    label_2.ForeColor = MxColor.Default.text_1;
                    break;
                case 1:
                    label_2.ForeColor = MxColor.Default.text_red;
                    break;
                case 2:
                    label_2.ForeColor = MxColor.Default.them_main;
                    break;
                case 3:
                    label_2.ForeColor = MxColor.Default.text_greed;
                    break;
                case 4:
                    label_2.Font = MxFont.Default.font_8px;
                    label_2.ForeColor = MxColor.Default.text_2;
                    label_2.Margin = new Padding(0);
                    break;
            }
            // The value takes whatever is left of its column after the key. Example: width 672 and
            // weight 3 give 644 / 3 = 214, and a 60-pixel key leaves 154 for the value.
            label_2.Width = (fl.Width - scrobarWidth) / weight - label.Width;
            fl.Controls.Add(label_2);
        }

        /// <summary>
        /// Adds one right-aligned label in the theme color. Its height is temHeight and its width a
        /// plain share of the row, for example 644 / 2 = 322 with the default weight 2.
        /// </summary>
        private void addText(FlowLayoutPanel fl, string text, int weight = 2)
        {
            Label label = new Label();
            label.Font = MxFont.Default.font_10px;
            label.AutoSize = true;
            label.Margin = new Padding(0, 2, 0, 0);
            label.Text = text;

            label.AutoSize = false;
            label.Height = temHeight;
            label.Width = (fl.Width - scrobarWidth) / weight;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.ForeColor = MxColor.Default.them_main;
            fl.Controls.Add(label);
        }

        /// <summary>
        /// Draws a product as name, count and price at 1/2, 1/4 and 1/4 of the usable width (322 +
        /// 161 + 161 = 644 at the designer width), filling one row so the next product starts
        /// fresh. Optional spec, remark and form lines follow as full-width small lines.
        /// </summary>
        private void addProduct(FlowLayoutPanel productPane, OrderDetailData detail)
        {
            Label label = new Label();
            label.AutoSize = false;
            label.Margin = new Padding(0, 2, 0, 0);
            label.Text = detail.SpuName;
            label.Font = MxFont.Default.font_10px;
            label.Height = temHeight;
            label.Width = (productPane.Width - scrobarWidth) / 2;
            productPane.Controls.Add(label);

            Label label_2 = new Label();
            label_2.Font = MxFont.Default.font_10px;
            label_2.AutoSize = false;
            label_2.Margin = new Padding(0, 2, 0, 0);
            label_2.Text = "x" + detail.Count;
            label_2.Height = temHeight;
            label_2.Width = (productPane.Width - scrobarWidth) / 4;
            label_2.TextAlign = ContentAlignment.MiddleCenter;
            productPane.Controls.Add(label_2);

            Label label_3 = new Label();
            label_3.Font = MxFont.Default.font_10px;
            label_3.AutoSize = false;
            label_3.Margin = new Padding(0, 2, 0, 0);
            // The after-sale panel shows the cancelled amount; any other panel shows the line's
            // total price.
            label_3.Text = "￥" + (productPane == flAfterSale ? detail.CancelAmount : detail.PriceTotal);
            label_3.Height = temHeight;
            label_3.Width = (productPane.Width - scrobarWidth) / 4;
            label_3.TextAlign = ContentAlignment.MiddleRight;
            productPane.Controls.Add(label_3);

            if (!string.IsNullOrEmpty(detail.PropertiesText) || !string.IsNullOrEmpty(detail.SkuSpecString))
            {
                // The "；" separator is inserted only when PropertiesText is non-empty: properties
                // "A" with spec "B" give "  A；B", and spec "B" alone gives "  B".
                addText(productPane, "", string.Format("  {0}{1}{2}", detail.PropertiesText, string.IsNullOrEmpty(detail.PropertiesText) ? "" : "；", detail.SkuSpecString), false, 4, 1);
            }
            if (!string.IsNullOrEmpty(detail.Remark))
            {
                addText(productPane, "", "  备注:" + detail.Remark, false, 4, 1);
            }
            if (detail.ExtendForm != null)
            {
                foreach (ExtendFormData form in detail.ExtendForm)
                {
                    addText(productPane, "", string.Format("  {0}:{1}", form.Name, form.Value), false, 4, 1);
                }
            }
            // After-sale rows add a reason and a time, half a row each. The reason reuses
            // detail.Remark, so a non-empty remark appears both as the remark line above and here,
            // and an empty one shows "无".
            if (productPane == flAfterSale)
            {
                Label label_4 = new Label();
                label_4.AutoSize = false;
                label_4.Margin = new Padding(0, 2, 0, 0);
                label_4.Text = string.Format("退款原因：{0}", string.IsNullOrEmpty(detail.Remark) ? "无" : detail.Remark);
                label_4.Font = MxFont.Default.font_10px;
                label_4.ForeColor = MxColor.Default.text_2;
                label_4.Height = temHeight;
                label_4.Width = (productPane.Width - scrobarWidth) / 2;
                productPane.Controls.Add(label_4);

                Label label_5 = new Label();
                label_5.AutoSize = false;
                label_5.Margin = new Padding(0, 2, 0, 0);
                label_5.Text = string.Format("退款时间：{0}", detail.CreateTime);
                label_5.Font = MxFont.Default.font_10px;
                label_5.ForeColor = MxColor.Default.text_2;
                label_5.Height = temHeight;
                label_5.Width = (productPane.Width - scrobarWidth) / 2;
                label_5.TextAlign = ContentAlignment.MiddleRight;
                productPane.Controls.Add(label_5);
            }
        }

        /// <summary>
        /// Fills two rows per refund in flTradeRefund: the ID and an amount table on the first, the
        /// reason and time on the second, each half of the usable width.
        /// </summary>
        private void addTradeRefund(TradeData tradeData)
        {
            Label label = new Label();
            label.AutoSize = false;
            label.Margin = new Padding(0, 2, 0, 0);
            label.Text = string.Format("ID:{0}", tradeData.Id);
            label.Font = MxFont.Default.font_10px;
            label.Height = temHeight;
            label.Width = (flTradeRefund.Width - scrobarWidth) / 2;
            flTradeRefund.Controls.Add(label);

            // The first column takes the leftover width and the second sizes to the amount, which
            // pushes the red amount to the right edge with its caption right-aligned against it.
            TableLayoutPanel tp = new TableLayoutPanel();
            tp.RowCount = 1;
            tp.ColumnCount = 2;
            tp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tp.ColumnStyles.Add(new ColumnStyle());
            tp.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tp.Margin = new Padding(0);
            tp.Width = (flTradeRefund.Width - scrobarWidth) / 2;
            // Its labels keep a 2 px top margin: the table is that much higher, so they get a full
            // text line (a shorter label draws nothing under Mono).
            tp.Height = temHeight + 2;
            tp.AutoSize = false;

            Label label_2 = new Label();
            label_2.Font = MxFont.Default.font_10px;
            label_2.AutoSize = true;
            label_2.Margin = new Padding(0, 2, 0, 0);
            label_2.Text = "退款金额：";
            label_2.TextAlign = ContentAlignment.MiddleRight;
            label_2.Dock = DockStyle.Fill;
            tp.Controls.Add(label_2, 0, 0);

            Label label_3 = new Label();
            label_3.Font = MxFont.Default.font_10px;
            label_3.AutoSize = true;
            label_3.ForeColor = MxColor.Default.text_red;
            label_3.Margin = new Padding(0, 2, 0, 0);
            label_3.Text = string.Format("￥{0}", tradeData.RefundAmount);
            tp.Controls.Add(label_3, 1, 0);
            flTradeRefund.Controls.Add(tp);

            Label label_4 = new Label();
            label_4.AutoSize = false;
            label_4.Margin = new Padding(0, 2, 0, 0);
            // An empty or null Remark is shown as "无" so the row never reads as a bare caption.
            label_4.Text = string.Format("退款原因：{0}", string.IsNullOrEmpty(tradeData.Remark) ? "无" : tradeData.Remark);
            label_4.Font = MxFont.Default.font_10px;
            label_4.ForeColor = MxColor.Default.text_2;
            label_4.Height = temHeight;
            label_4.Width = (flTradeRefund.Width - scrobarWidth) / 2;
            flTradeRefund.Controls.Add(label_4);

            Label label_5 = new Label();
            label_5.AutoSize = false;
            label_5.Margin = new Padding(0, 2, 0, 0);
            label_5.Text = string.Format("退款时间：{0}", tradeData.RefundTime);
            label_5.Font = MxFont.Default.font_10px;
            label_5.ForeColor = MxColor.Default.text_2;
            label_5.Height = temHeight;
            label_5.Width = (flTradeRefund.Width - scrobarWidth) / 2;
            label_5.TextAlign = ContentAlignment.MiddleRight;
            flTradeRefund.Controls.Add(label_5);
        }

        /// <summary>
        /// Returns the order currently shown, which refreshOrderData may have replaced since the
        /// dialog opened.
        /// </summary>
        public OrderData getOrderData()
        {
            return data;
        }

        /// <summary>
        /// Reuses every control: initData clears and refills each panel, the kept buttons are
        /// re-added, and the scroll area is refreshed once the new rows exist.
        /// </summary>
        public void refreshOrderData(OrderData data)
        {
            this.data = data;
            initData();
            panel1.refreshScroll();
        }

        /// <summary>
        /// Clicks the after-sale button only after the dialog is on screen, and only under the same
        /// IsAfterSale == 1 condition that made initData put it in btnPane.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (isShowAfterSale && data.IsAfterSale == 1)
            {
                btnAfterSale.PerformClick();
            }
        }
    }
}
