using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using Device.print;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// Mall orders, reservations, goods deposits and the pushes that bring them, through
    /// HttpAction, OrderController, the dialogs and SocketAction against the server stand-in.
    /// </summary>
    [Collection("client")]
    public class OrderTests
    {
        private readonly ClientFixture client;

        public OrderTests(ClientFixture client)
        {
            this.client = client;
            client.Reset();
            client.Login("admin");
        }

        // ------------------------------------------------------------------ mall orders

        [Fact]
        public void AcceptPrintsTheOrderAndCountsThePrint()
        {
            Assert.True(CashierPool.orderSetting.AcceptAutoPrint);
            long id = addOrder("takeOut");
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.OnUi(() => HttpAction.getInstance().acceptOrder(id, true, false));
                printer.waitFor("订单编号：" + id);
            }
            // The printed count goes to the order (/api/Order/acceptPrint), not to a trade.
            ClientFixture.waitFor(() => order(id).PrintCount == 1, 10000, "print count not stored");
            OrderData o = order(id);
            Assert.Equal(4, o.ApiOrderStatus);
            Assert.Equal("已接单", o.getStatusText());
        }

        [Fact]
        public void RefuseWithAReasonRefundsTheOrder()
        {
            long id = addOrder("takeOut");
            OrderData o = order(id);
            client.OnUi(() => HttpAction.getInstance().refuseOrder(o, "店铺太忙", null, false));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 9, 10000, "order not refused");
            o = order(id);
            Assert.Equal("店铺太忙", o.RefundReason);
            Assert.Equal("拒绝订单", o.getStatusText());
            Assert.Equal(o.TradeInfo.IncomeAmount, o.TradeInfo.RefundAmount);
        }

        [Fact]
        public void CancelAnAcceptedOrderRefundsIt()
        {
            long id = accepted("eatIn");
            OrderData o = order(id);
            client.OnUi(() => HttpAction.getInstance().cancelOrder(o, false));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 10, 10000, "order not cancelled");
            o = order(id);
            Assert.Equal("商户取消订单", o.getStatusText());
            Assert.Equal(o.TradeInfo.IncomeAmount, o.TradeInfo.RefundAmount);
        }

        [Fact]
        public void DeliverByAThirdPartyAndCancelTheDelivery()
        {
            long id = accepted("takeOut");
            OrderData o = order(id);
            client.OnUi(() => HttpAction.deliverOrder(o, 2, null, "", ""));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 8, 10000, "not delivering");
            o = order(id);
            Assert.Equal("退款,打印,取消订单,取消配送", client.OnUi(() => buttons(new OrderDetailDialog(o))));
            client.OnUi(() => HttpAction.cancelDeliverOrder(o, false));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 4, 10000, "delivery not cancelled");
            o = order(id);
            client.OnUi(() => HttpAction.deliverOrder(o, 0, null, "SF1234567890", "顺丰速运"));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 7, 10000, "not sent by express");
            Assert.Equal("SF1234567890", order(id).ExpressNo);
        }

        [Fact]
        public void FinishASelfTakeOrder()
        {
            long id = accepted("selfTake");
            OrderData o = order(id);
            client.OnUi(() => HttpAction.getInstance().finishOrder(o, false));
            ClientFixture.waitFor(() => order(id).ApiOrderStatus == 3, 10000, "order not finished");
            Assert.Equal("完成自取", order(id).getStatusText());
        }

        [Fact]
        public void ReplyToAReminder()
        {
            // The seeded takeOut order 90004 carries an unread reminder.
            OrderData o = order(90004);
            Assert.NotNull(o.RemindInfo);
            client.OnUi(() => HttpAction.getInstance().repeatRemind(o, "骑手正在赶来，请耐心等待"));
            ClientFixture.waitFor(() => order(90004).RemindInfo == null, 10000, "reminder still unread");
        }

        [Fact]
        public void PrintingAgainMarksTheReprint()
        {
            long id = addOrder("eatIn");
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                OrderData o = order(id);
                client.OnUi(() => PrintHelper.getInstance().printOrder(o));
                // An order without group buying prints no group-buy lines.
                Assert.DoesNotContain("团购点信息", printer.waitFor("订单编号：" + id));
                ClientFixture.waitFor(() => order(id).PrintCount == 1, 10000, "print count not stored");
                Assert.DoesNotContain("重打印", printer.text());
                o = order(id);
                client.OnUi(() => PrintHelper.getInstance().printOrder(o));
                printer.waitFor("重打印");
            }
        }

        [Fact]
        public void KitchenSlipOn80mmKeepsNameCountAndPriceOnOneLine()
        {
            OrderData o = order(addOrder("eatIn"));
            using (TestPrinter printer = new TestPrinter())
            {
                client.OnUi(() => PrintHelper.getInstance().printOrderAll(o, o.DetailList, 1, 1, new PrinterDevice { Type = PrinterType.NET, Name = printer.Name }));
                string row = printer.waitFor("测试菜").Split('\n').Single(l => l.Contains("测试菜"));
                Assert.Contains("x2", row);
                Assert.Contains("20.00", row);
            }
        }

        /// <summary>
        /// An order template and a kitchen-slip template whose product list holds no sample rows:
        /// the rows print with the defaults, a barcode and a name too long for its column among them.
        /// </summary>
        [Fact]
        public void TemplatesWithoutSampleProductRowsStillPrint()
        {
            OrderData o = order(addOrder("eatIn"));
            o.DetailList[0].SkuBarCode = "6901234567892";
            o.DetailList[0].SpuName = "测试菜加上一个放不下的长名字";
            TemplateSetting templates = CashierPool.printSetting.TemplateSetting;
            List<PrintData> orderRows = templates.OrderTemplate["detailList"].ListData;
            List<PrintData> slipRows = templates.OrderAllTemplate["detailList"].ListData;
            templates.OrderTemplate["detailList"].ListData = new List<PrintData>();
            templates.OrderAllTemplate["detailList"].ListData = new List<PrintData>();
            try
            {
                using (ReceiptPrinter printer = new ReceiptPrinter())
                {
                    client.OnUi(() => PrintHelper.getInstance().printOrder(o));
                    printer.waitFor("6901234567892");
                }
                using (TestPrinter printer = new TestPrinter())
                {
                    client.OnUi(() => PrintHelper.getInstance().printOrderAll(o, o.DetailList, 1, 1, new PrinterDevice { Type = PrinterType.NET, Name = printer.Name }));
                    printer.waitFor("x2");
                }
            }
            finally
            {
                templates.OrderTemplate["detailList"].ListData = orderRows;
                templates.OrderAllTemplate["detailList"].ListData = slipRows;
            }
        }

        [Fact]
        public void ListOrdersOnThePageAndOpenOne()
        {
            addOrder("eatIn");
            client.OnUi(() => MxUiManage.getInstance().showOrderForm());
            try
            {
                ListView list = null;
                ClientFixture.waitFor(() => (list = client.OnUi(() => (MxUiManage.getInstance().currChildForm as ChildOrder)?.Controls.Find("lvOrder", true).OfType<ListView>().FirstOrDefault())) != null
                    && client.OnUi(() => list.Items.Count) > 0, 10000, "no order listed");
                OrderData row = client.OnUi(() => list.Items.Cast<ListViewItem>().Select(i => i.Tag).OfType<OrderData>().First());
                OrderDetailDialog dialog = showing<OrderDetailDialog>(() => OrderController.getInstance().showOrderDetailDialog(row));
                Assert.Equal(row.OrderId, client.OnUi(() => dialog.getOrderData().OrderId));
                Assert.Equal(order(row.OrderId).ApiOrderStatus, row.ApiOrderStatus);
                client.Reset();
            }
            finally
            {
                client.OnUi(() => MxUiManage.getInstance().hideForm<FormMain>());
            }
        }

        [Fact]
        public void RefundChosenProductsPrintsTheRefundReceipt()
        {
            long id = accepted("takeOut");
            OrderData o = order(id);
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                RefundProductDialog dialog = showing<RefundProductDialog>(() => new RefundProductDialog().show(o));
                client.OnUi(() =>
                {
                    o.DetailList[0].RefundCountTemp = 1;
                    confirm(dialog);
                });
                printer.waitFor("退款金额：10.00");
            }
            // The refunded count comes back as the line's CancelCount.
            ClientFixture.waitFor(() => order(id).DetailList[0].CancelCount == 1, 10000, "refund not stored");
        }

        [Fact]
        public void RefundCountIsCappedAtWhatRemains()
        {
            OrderData o = order(addOrder("takeOut", 2));
            RefundProductDialog dialog = showing<RefundProductDialog>(() => new RefundProductDialog().show(o));
            EditText box = null;
            ClientFixture.waitFor(() => (box = client.OnUi(() => dialog.Controls.Find("etInputCount", true).OfType<EditText>().FirstOrDefault())) != null, 5000, "no count box");
            client.OnUi(() => box.TextBox.Text = "5");
            ClientFixture.waitFor(() => toastText().Contains("当前可退数量为2,不能超过2"), 5000, "no cap toast");
            Assert.Equal("2", client.OnUi(() => box.TextBox.Text));
            Assert.Equal(2, o.DetailList[0].RefundCountTemp);
            client.Reset();
        }

        [Theory]
        [InlineData(90002L, true)]
        [InlineData(90003L, false)]
        public void AfterSaleRequestIsRefundedOrRejected(long id, bool refund)
        {
            OrderData before = order(id);
            Assert.Equal(1, before.IsAfterSale);
            List<AfterSaleOrderData> requests = null;
            client.OnUi(() => HttpAction.getOrderApplyForRefundLog(id, l => requests = l));
            ClientFixture.waitFor(() => requests != null, 10000, "no after-sale requests");
            AfterSaleOrderData request = requests.Single(r => r.Status == 0);
            client.OnUi(() =>
            {
                if (refund) HttpAction.afterSaleRefund(request);
                else HttpAction.afterSaleRefundReject(request);
            });
            ClientFixture.waitFor(() => order(id).IsAfterSale == 0, 10000, "request still pending");
            OrderData after = order(id);
            Assert.Equal(refund ? "已退款" : "已驳回", after.AfterSaleForStatusText);
            Assert.Equal(before.TradeInfo.RefundAmount + (refund ? request.RefundAmount : 0), after.TradeInfo.RefundAmount);
        }

        /// <summary>
        /// The state buttons OrderDetailDialog offers for a Module and ApiOrderStatus: the numbering
        /// the server follows (1 new, 2 eatIn accepted, 3 finished, 4 takeOut/selfTake accepted,
        /// 7 and 8 delivering, 9 refused, 10 cancelled).
        /// </summary>
        [Theory]
        [InlineData("eatIn", 1, false, "打印,拒单,接单")]
        [InlineData("eatIn", 2, false, "退款,打印,取消订单")]
        [InlineData("eatIn", 3, false, "打印")]
        [InlineData("takeOut", 4, false, "退款,打印,取消订单,发货")]
        [InlineData("takeOut", 7, false, "退款,打印,取消订单")]
        [InlineData("takeOut", 4, true, "退款,打印,取消订单,回复")]
        [InlineData("selfTake", 4, false, "退款,打印,取消订单,完成自取")]
        [InlineData("takeOut", 9, false, "")]
        [InlineData("selfTake", 10, false, "")]
        public void ModuleAndStatusChooseTheButtons(string module, int status, bool remind, string expected)
        {
            OrderData o = order(90001);
            o.Module = module;
            o.ApiOrderStatus = status;
            o.IsAfterSale = 0;
            o.RemindInfo = remind ? new RemindData { RemindId = 1 } : null;
            Assert.Equal(expected, client.OnUi(() => buttons(new OrderDetailDialog(o))));
        }

        // ------------------------------------------------------------------ reservations

        [Fact]
        public void AddAndEditAReservation()
        {
            ReserveProductData product = reserveProduct();
            string tel = "1360000" + new Random().Next(1000, 9999);
            client.OnUi(() => HttpAction.changeReserveOrder(null, product, "Liu", tel, 3, "window seat", "", 1));
            ReserveOrderData added = null;
            ClientFixture.waitFor(() => (added = reserves().FirstOrDefault(r => r.Tel == tel)) != null, 10000, "reservation not added");
            Assert.Equal(1, added.OrderStatus);
            client.OnUi(() => HttpAction.changeReserveOrder(added, product, "Liu", tel, 4, "window seat", "", 1));
            ClientFixture.waitFor(() => reserves().First(r => r.Tel == tel).ConsumePersonNum == 4, 10000, "reservation not changed");
        }

        [Theory]
        [InlineData("", "Liu", "请输入正确的手机号码")]
        public void ReservationWithoutRequiredFieldsIsNotSent(string tel, string name, string toast)
        {
            int before = reserves().Count;
            AddBookOrderDialog dialog = client.OnUi(() => new AddBookOrderDialog());
            client.OnUi(() =>
            {
                dialog.Controls.Find("etPhone", true)[0].Text = tel;
                dialog.Controls.Find("etNickName", true)[0].Text = name;
                typeof(AddBookOrderDialog).GetMethod("btnConfirm_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
            ClientFixture.waitFor(() => toastText().Contains(toast), 5000, "no toast " + toast);
            Assert.Equal(before, reserves().Count);
            client.OnUi(() => dialog.Dispose());
        }

        [Fact]
        public void AcceptAReservationPrintsIt()
        {
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.OnUi(() => HttpAction.getInstance().reserveOrderAccept(7001, true, false));
                printer.waitFor("订单编号：7001");
            }
            Assert.Equal(1, reserves().Single(r => r.Id == 7001).OrderStatus);
        }

        [Theory]
        [InlineData("refuse", 2)]
        [InlineData("cancel", 5)]
        [InlineData("finish", 3)]
        public void RefuseCancelOrFinishAReservation(string action, int status)
        {
            ReserveOrderData r;
            if (action == "refuse")
            {
                // The seeded waiting reservation 7003.
                r = reserves().Single(x => x.Id == 7003);
            }
            else
            {
                string tel = "1370000" + new Random().Next(1000, 9999);
                ReserveProductData product = reserveProduct();
                client.OnUi(() => HttpAction.changeReserveOrder(null, product, "Wu", tel, 2, "", "", 1));
                ClientFixture.waitFor(() => reserves().Any(x => x.Tel == tel), 10000, "reservation not added");
                r = reserves().First(x => x.Tel == tel);
            }
            client.OnUi(() =>
            {
                if (action == "refuse") HttpAction.getInstance().refuseBookOrder(r, "店铺太忙", null, false);
                else if (action == "cancel") HttpAction.getInstance().cancelBookOrder(r, false);
                else HttpAction.getInstance().finishBookOrder(r, false);
            });
            ClientFixture.waitFor(() => reserves().Single(x => x.Id == r.Id).OrderStatus == status, 10000, "reservation not " + action);
        }

        // ------------------------------------------------------------------ goods deposits

        [Fact]
        public void DepositGoodsWithAnImageAndViewIt()
        {
            byte[] png = pngFile();
            SaveItemData item = deposit("13900000002", png);
            Assert.Equal(1, item.Status);
            Assert.Equal(3, item.ProductNum);
            using (WebClient web = new WebClient())
            {
                Assert.Equal(png, web.DownloadData(item.ImgList.Single().ImagePath));
            }
        }

        [Fact]
        public void TakeGoodsOut()
        {
            // The seeded deposit 3001 (code DP3001) holds 2 bottles.
            int before = detail(3001).ProductNum;
            client.OnUi(() => HttpAction.getInstance().takeOrderProduct("DP3001", 1, "A1"));
            ClientFixture.waitFor(() => detail(3001).ProductNum == before - 1, 10000, "goods not taken");
            ClientFixture.waitFor(() => openForms().OfType<MessageDialog>().Any(f => f.Visible && allText(f).Any(t => t.Contains("提取成功"))), 10000, "no success message");
            client.Reset();
        }

        [Fact]
        public void CancelADepositWithTheManagerPassword()
        {
            SaveItemData item = deposit("13900000003", null);
            bool done = false;
            ManagePswDialog dialog = showing<ManagePswDialog>(() => HttpAction.getInstance().cancelSaveItem(item.Id, () => done = true));
            client.OnUi(() =>
            {
                dialog.Controls.Find("tbPwd", true)[0].Text = "123456";
                typeof(ManagePswDialog).GetMethod("btnConfirm_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
            ClientFixture.waitFor(() => done, 10000, "deposit not cancelled");
            Assert.Equal(5, detail(item.Id).Status);
        }

        [Fact]
        public void TakeAllOfAnExpiredDeposit()
        {
            // The seeded deposit 3002 expired ten days ago.
            Assert.Equal(4, detail(3002).Status);
            bool done = false;
            client.OnUi(() => HttpAction.getInstance().orderExpireTakeAll(3002, () => done = true, "123456", true));
            ClientFixture.waitFor(() => done, 10000, "expired deposit not taken");
            SaveItemData after = detail(3002);
            Assert.Equal(0, after.ProductNum);
            Assert.Equal(3, after.Status);
        }

        // ------------------------------------------------------------------ pushes

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NewOrderPushIsAcceptedOrListedAsTheSettingsSay(bool autoAccept)
        {
            waitForSocket();
            bool old = CashierPool.orderSetting.TakeoutAutoAccept;
            CashierPool.orderSetting.TakeoutAutoAccept = autoAccept;
            try
            {
                using (ReceiptPrinter printer = new ReceiptPrinter())
                {
                    long id = addOrder("takeOut");
                    if (autoAccept)
                    {
                        printer.waitFor("订单编号：" + id);
                        ClientFixture.waitFor(() => order(id).ApiOrderStatus == 4, 10000, "not accepted");
                    }
                    else
                    {
                        ClientFixture.waitFor(() => openForms().Any(f => f.Visible && allText(f).Contains("您有新的外送订单！")), 10000, "no new-order notice");
                        Assert.Equal(1, order(id).ApiOrderStatus);
                    }
                }
            }
            finally
            {
                CashierPool.orderSetting.TakeoutAutoAccept = old;
            }
        }

        [Fact]
        public void BroadcastPushIsPrinted()
        {
            waitForSocket();
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                JObject r = client.Admin("selfPay", new { amount = 12.5 });
                Assert.Equal(1, r["data"].Value<int>("pushed"));
                printer.waitFor("流水编号：" + r["data"].Value<long>("tradeId"));
                Assert.Contains("12.50", printer.text());
            }
        }

        [Theory]
        [InlineData(2009, "卡券核销")]
        [InlineData(2010, "积分变更")]
        public void VerifyPushIsPrinted(int action, string title)
        {
            waitForSocket();
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                client.Admin("push", new
                {
                    action,
                    data = new { title = "洗车次卡", cardInfoId = 880001, consumeNum = 1, remainAmount = "320.00", remainPoint = 1100, levelName = "金卡", cellphone = "13900000001", nickname = "王小明", pointRecord = "-100", consumeName = "积分兑换", shopName = "本地测试门店", username = "管理员", fromTypeText = "积分核销" }
                });
                printer.waitFor(title);
                Assert.Contains("13900000001", printer.text());
            }
        }

        // ------------------------------------------------------------------ helpers

        private long addOrder(string module, int count = 2)
        {
            return client.Admin("addOrder", new { module, nickname = "测试", items = new[] { new { spuName = "测试菜", price = "10.00", count } } })["data"].Value<long>("orderId");
        }

        private long accepted(string module, int count = 2)
        {
            long id = addOrder(module, count);
            client.OnUi(() => HttpAction.getInstance().acceptOrder(id, true, false));
            ClientFixture.waitFor(() => order(id).AcceptStatus == 1, 10000, "order not accepted");
            return id;
        }

        private OrderData order(long id)
        {
            QueryOrderListResult result = null;
            client.OnUi(() => HttpAction.queryOrder(new SearchOrder { OrderId = id }, 3, r => result = r));
            ClientFixture.waitFor(() => result != null, 10000, "no order list");
            return result.OrderList.Single(o => o.OrderId == id);
        }

        private List<ReserveOrderData> reserves()
        {
            QueryOrderListResult result = null;
            client.OnUi(() => HttpAction.queryBookOrder(new SearchOrder { OrderStatus = -1, PageCount = 100 }, r => result = r));
            ClientFixture.waitFor(() => result != null, 10000, "no reservation list");
            return result.List.Cast<ReserveOrderData>().ToList();
        }

        private ReserveProductData reserveProduct()
        {
            QueryResult<ReserveProductData> result = null;
            client.OnUi(() => HttpAction.reserveProductList(0, "", 1, r => result = r));
            ClientFixture.waitFor(() => result != null, 10000, "no reservation products");
            return result.List.First(p => p.IsCustom == 0);
        }

        private SaveItemData deposit(string phone, byte[] png)
        {
            List<ImageData> images = png == null ? null : new List<ImageData> { new ImageData { ImgTmp = "data:image/png;base64," + Convert.ToBase64String(png) } };
            List<ProductData> products = new List<ProductData> { new ProductData { ProductId = 1, ProductName = "红酒", Specs = "750ml", Unit = "瓶", Num = 3 } };
            AddSaveItemResult added = null;
            client.OnUi(() => HttpAction.getInstance().saveItemAdd(phone, 1, DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss"), "", "C9", products, images, r => added = r));
            ClientFixture.waitFor(() => added != null, 10000, "deposit not added");
            CheckOrderResult check = null;
            client.OnUi(() => HttpAction.checkSaveStatus(added.OrderId, r => check = r));
            ClientFixture.waitFor(() => check != null, 10000, "no deposit order");
            return detail(check.OrderDetail.ProductList.Single().Id);
        }

        private SaveItemData detail(long id)
        {
            SaveItemData result = null;
            client.OnUi(() => HttpAction.orderProductDetail(id, r => result = r));
            ClientFixture.waitFor(() => result != null, 10000, "no deposit detail");
            return result;
        }

        private static byte[] pngFile()
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 4))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private void waitForSocket()
        {
            ClientFixture.waitFor(() => client.Admin("state")["data"].Value<int>("sockets") > 0 && SocketAction.getInstance().SocketLoginStatus, 15000, "socket not logged in");
        }

        /// <summary>Runs a call that opens a modal dialog (BaseDialog.Show) and returns the dialog.</summary>
        private T showing<T>(Action open) where T : Form
        {
            client.Host.BeginInvoke(open);
            T dialog = null;
            ClientFixture.waitFor(() => (dialog = openForms().OfType<T>().LastOrDefault(f => f.Visible)) != null, 10000, "no " + typeof(T).Name);
            return dialog;
        }

        private static void confirm(RefundProductDialog dialog)
        {
            typeof(RefundProductDialog).GetMethod("btnConfirm_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        private static string buttons(OrderDetailDialog dialog)
        {
            Control pane = dialog.Controls.Find("btnPane", true)[0];
            return string.Join(",", pane.Controls.Cast<Control>().Select(c => c.Text));
        }

        private List<Form> openForms()
        {
            return client.OnUi(() => Application.OpenForms.Cast<Form>().ToList());
        }

        private string toastText()
        {
            return client.OnUi(() => string.Join("|", Application.OpenForms.OfType<Toast>().Where(t => t.Visible).SelectMany(t => allText(t))));
        }

        private static List<string> allText(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(allText)).ToList();
        }

    }
}
