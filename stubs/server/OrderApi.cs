// Part of the merchant back-end stand-in (see Program.cs): mall orders, after-sales, reservations and deposits.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    static class OrderApi
    {
        static State S { get { return State.I; } }

        // apiOrderStatus as OrderDetailDialog reads it: 1 new, 2 accepted (eatIn), 3 finished (print only),
        // 4 accepted takeOut waiting for delivery / selfTake waiting for pickup, 7 delivering (express or the shop),
        // 8 delivering by a third party (DeliverType 2), 9 refused, 10 cancelled (no buttons). 5 and 6 are not used.
        static readonly string[] orderTexts = { "", "待接单", "已接单", "已完成", "待配送", "", "", "配送中", "配送中", "已拒单", "已取消" };
        static bool active(JObject o) { int s = o.Value<int>("apiOrderStatus"); return s != 3 && s < 9; }
        // reserve orderStatus (PrintHelper.printBookOrder: 3 finished; cancelBookOrder: 4 expired):
        // 0 waiting, 1 accepted, 2 refused, 3 finished, 4 expired, 5 cancelled.
        // reserve payStatus: 0 unpaid, 2 paid (printBookOrder), 3 refunded; payFrom 1 online, 2 at the shop.
        static readonly string[] reserveTexts = { "待接单", "已接单", "已拒绝", "已完成", "已过期", "已取消" };
        // deposit status as SaveDetailDialog reads it: 1 deposited, 2 expired by the system, 3 taken, 4 expired
        // (shown for a deposited item past expiredTime); the server adds 0 waiting for the customer and 5 cancelled.
        static readonly string[] depositTexts = { "待确认", "寄存中", "自动过期", "已取完", "已过期", "已取消" };

        public static void register()
        {
            var r = Program.Routes;
            r["/api/Order/orderList"] = q => orderList(q, false);
            r["/api/Order/remindOrderList"] = q => orderList(q, true);
            r["/api/Order/acceptOrder"] = q => { JObject o = order(q.Long("orderId")); need(o, 1, "接单"); setOrder(o, (string)o["module"] == "eatIn" ? 2 : 4); o["acceptStatus"] = 1; o["username"] = q.User["realname"]; return orderView(o); };
            r["/api/Order/refuseOrder"] = q => { JObject o = order(q.Long("orderId")); need(o, 1, "拒单"); o["refundReason"] = q.Str("refundReason"); refundAll(o, q, "拒单"); o["acceptStatus"] = 2; setOrder(o, 9); return orderView(o); };
            r["/api/Order/cancelOrder"] = q =>
            {
                JObject o = order(q.Long("orderId"));
                if (!active(o)) throw new ApiException(0, "订单" + orderTexts[o.Value<int>("apiOrderStatus")] + "，不可取消");
                refundAll(o, q, "取消订单");
                setOrder(o, 10);
                return orderView(o);
            };
            r["/api/Order/deliverOrder"] = q =>
            {
                JObject o = order(q.Long("orderId"));
                if ((string)o["module"] != "takeOut") throw new ApiException(0, "非外送订单，不可配送");
                need(o, 4, "配送");
                o["deliverType"] = q.Int("deliverType");
                o["expressNo"] = q.Str("expressNo");
                o["expressName"] = q.Str("expressName");
                o["deliverStatus"] = 3;
                ((JArray)o["deliverInfo"]).Add(new JObject { ["createTime"] = State.now(), ["deliverySysName"] = q.Str("expressName", "商家自配送"), ["driverStatus"] = 1, ["driverStatusText"] = "配送中", ["orderStatus"] = 3, ["riderName"] = "", ["riderPhone"] = "" });
                setOrder(o, q.Int("deliverType") == 2 ? 8 : 7);
                return orderView(o);
            };
            r["/api/Order/cancelDeliverOrder"] = q => { JObject o = order(q.Long("orderId")); need(o, 8, "取消配送"); o["deliverStatus"] = 0; setOrder(o, 4); return orderView(o); };
            r["/api/Order/changeDeliverStatus"] = q =>
            {
                JObject o = order(q.Long("orderId"));
                if (q.Int("deliverStatus") != 5) throw new ApiException(0, "不支持的配送状态");
                int st = o.Value<int>("apiOrderStatus");
                if (st != 2 && st != 4 && st != 7 && st != 8) throw new ApiException(0, "订单" + orderTexts[st] + "，不可完成");
                o["deliverStatus"] = 5;
                o["finishTime"] = State.now();
                setOrder(o, 3);
                return orderView(o);
            };
            r["/api/Order/readRemind"] = q =>
            {
                JObject o = S.arr("orders").Cast<JObject>().FirstOrDefault(x => x["remindInfo"] is JObject && x["remindInfo"].Value<long>("remindId") == q.Long("remindId"));
                if (o == null) throw new ApiException(0, "催单不存在");
                o["remindInfo"]["isRead"] = 1;
                o["remindInfo"]["replyTime"] = State.now();
                o["remindInfo"]["replyText"] = q.Str("replyText");
                return orderView(o);
            };
            r["/api/Order/refund"] = orderRefund;
            r["/api/Order/acceptPrint"] = q => { JObject o = order(q.Long("orderId")); o["printCount"] = q.Int("count"); return new JObject { ["orderId"] = o["orderId"], ["printCount"] = o["printCount"] }; };
            r["/api/Order/getRefuseOrderReason"] = q => S.arr("refuseReasons").DeepClone();
            r["/api/Order/getExpressCompany"] = q => new JObject { ["companyList"] = S.arr("expressCompanies").DeepClone(), ["thirdPartyDeliver"] = new JObject { ["status"] = 1, ["text"] = "已开通第三方配送" } };
            r["/api/Trade/getOrderApplyForRefundLog"] = q => new JObject
            {
                ["list"] = new JArray(S.arr("afterSales").Cast<JObject>().Where(a => a.Value<long>("orderId") == q.Long("id")).Select(afterSaleView)), ["index"] = 1, ["pageCount"] = 20, ["totalCount"] = 0
            };
            r["/api/Trade/refund"] = afterSaleRefund;
            r["/api/Trade/communityRefundReject"] = q =>
            {
                JObject a = afterSale(q.Long("id"));
                a["status"] = 2;
                JObject o = order(a.Value<long>("orderId"));
                // afterSaleStatus 2 means refused or cancelled to OrderData.getStatusText: a rejected request is 3.
                o["afterSaleStatus"] = 3;
                o["afterSaleForStatusText"] = "已驳回";
                o["isAfterSale"] = 0;
                return afterSaleView(a);
            };

            r["/api/Reserve/orderList"] = reserveList;
            r["/api/Reserve/orderSearch"] = reserveList;
            r["/api/Reserve/orderAccept"] = q => { JObject o = reserve(q.Long("reserveOrderId")); needR(o, 0, "接单"); o["orderStatus"] = 1; return reserveView(o); };
            r["/api/Reserve/OrderRefuse"] = q => { JObject o = reserve(q.Long("reserveOrderId")); needR(o, 0, "拒绝"); o["orderStatus"] = 2; o["refundReason"] = q.Str("refundReason"); reserveRefund(o, q); return reserveView(o); };
            r["/api/Reserve/OrderCancel"] = q =>
            {
                JObject o = reserve(q.Long("reserveOrderId"));
                int st = o.Value<int>("orderStatus");
                if (st != 0 && st != 1 && st != 4) throw new ApiException(0, "预约单" + reserveTexts[st] + "，不可取消");
                o["orderStatus"] = 5;
                o["refundReason"] = q.Str("refundReason");
                reserveRefund(o, q);
                return reserveView(o);
            };
            r["/api/Reserve/orderFinish"] = q => { JObject o = reserve(q.Long("reserveOrderId")); needR(o, 1, "完成"); o["orderStatus"] = 3; o["finishTime"] = State.now(); return reserveView(o); };
            r["/api/Reserve/productDetail"] = q => productView(product(q.Long("id")));
            r["/api/Reserve/reserveCategoryList"] = q => new JObject { ["cateList"] = new JArray(S.arr("reserveCategories").Cast<JObject>().Select(c => { JObject v = (JObject)c.DeepClone(); v["merchantId"] = S.Data["merchant"]["merchantId"]; v["shopId"] = S.Data["shop"]["shopId"]; v["status"] = 1; return v; })) };
            r["/api/Reserve/productList"] = q =>
            {
                IEnumerable<JObject> all = S.arr("reserveProducts").Cast<JObject>();
                if (q.Long("categoryId") > 0) all = all.Where(p => p.Value<long>("categoryId") == q.Long("categoryId"));
                if (q.Str("reserveName").Length > 0) all = all.Where(p => ((string)p["reserveName"]).Contains(q.Str("reserveName")));
                return State.page(new JArray(all.Select(productView)), q, "list");
            };
            r["/api/Reserve/addOrder"] = q => saveReserve(q, null);
            r["/api/Reserve/updateOrder"] = q => saveReserve(q, reserve(q.Long("id")));

            r["/api/Deposit/orderProductList"] = q =>
            {
                IEnumerable<JObject> all = S.arr("deposits").Cast<JObject>().Select(expire);
                if (q.Int("status") > 0) all = all.Where(d => depositView(d).Value<int>("status") == q.Int("status"));
                string s = q.Str("search").Trim();
                if (s.Length > 0) all = all.Where(d => ((string)d["cellphone"]).Contains(s) || ((string)d["code"]).Contains(s) || ((string)depositView(d)["productName"]).Contains(s));
                return State.page(new JArray(all.Select(depositView)), q, "list");
            };
            r["/api/Deposit/orderAdd"] = depositAdd;
            r["/api/Deposit/warehouseList"] = q => new JObject { ["warehouse"] = S.arr("warehouses").DeepClone() };
            r["/api/Deposit/categoryList"] = q => new JObject { ["catelist"] = new JArray(S.arr("depositCategories").Cast<JObject>().Select(c => new JObject { ["id"] = c["id"], ["categoryName"] = c["categoryName"], ["name"] = c["categoryName"] })) };
            r["/api/Deposit/productList"] = q => new JObject { ["productList"] = new JArray(S.arr("depositProducts").Cast<JObject>().Where(p => q.Long("categoryId") == 0 || p.Value<long>("categoryId") == q.Long("categoryId")).Select(p => { JObject v = (JObject)p.DeepClone(); v["productId"] = p["id"]; v["num"] = 1; return v; })) };
            r["/api/Deposit/checkAcceptOrderSuccess"] = q =>
            {
                List<JObject> items = S.arr("deposits").Cast<JObject>().Where(d => d.Value<long>("orderId") == q.Long("orderId")).ToList();
                if (items.Count == 0) throw new ApiException(0, "寄存订单不存在");
                bool ok = items.All(d => d.Value<int>("status") != 0);
                return new JObject
                {
                    ["status"] = ok ? 1 : 0,
                    ["orderDetail"] = new JObject
                    {
                        ["orderId"] = q.Long("orderId"), ["cellphone"] = items[0]["cellphone"], ["nickname"] = depositView(items[0])["memberNickname"],
                        ["createTime"] = items[0]["depositTime"], ["productList"] = new JArray(items.Select(depositView))
                    }
                };
            };
            r["/api/Deposit/orderProductDetail"] = q =>
            {
                JObject d = expire(deposit(q.Long("orderProductId")));
                JObject v = depositView(d);
                v["recordList"] = new JArray(S.arr("depositRecords").Cast<JObject>().Where(x => x.Value<long>("orderProductId") == d.Value<long>("id")).Select(x => x.DeepClone()));
                return new JObject { ["detail"] = v };
            };
            r["/api/Deposit/takeOrderProduct"] = depositTake;
            r["/api/Deposit/takeOrderCancle"] = q =>
            {
                sensitive(q);
                JObject rec = S.arr("depositRecords").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == q.Long("recordId"));
                if (rec == null) throw new ApiException(0, "取物记录不存在");
                if (rec.Value<int>("canceled") == 1) throw new ApiException(0, "该取物记录已取消");
                JObject d = deposit(rec.Value<long>("orderProductId"));
                d["productNum"] = d.Value<int>("productNum") + rec.Value<int>("operateNum");
                d["status"] = 1;
                rec["canceled"] = 1;
                return depositView(d);
            };
            r["/api/Deposit/cancelOrderProduct"] = q =>
            {
                sensitive(q);
                JObject d = deposit(q.Long("id"));
                if (d.Value<int>("status") > 1) throw new ApiException(0, "寄存" + depositTexts[d.Value<int>("status")] + "，不可取消");
                if (taken(d)) throw new ApiException(0, "寄存已部分取出，不可取消");
                d["status"] = 5;
                return depositView(d);
            };
            r["/api/Deposit/orderExpireTakeAll"] = q =>
            {
                sensitive(q);
                JObject d = expire(deposit(q.Long("orderProductId")));
                if (d.Value<int>("status") != 1) throw new ApiException(0, "寄存" + depositTexts[d.Value<int>("status")] + "，不可逾期取物");
                if (State.parseTime((string)d["expiredTime"]) > DateTime.Now) throw new ApiException(0, "寄存未过期");
                JObject rec = takeRecord(d, d.Value<int>("productNum"), 6, q.User);
                d["status"] = 3;
                return rec;
            };
            r["/api/Deposit/orderRecordList"] = q =>
            {
                List<int> types = q.Arr("recordType").Select(x => (int)x).ToList();
                DateTime? start = State.parseTime(q.Str("startTime")), end = State.parseTime(q.Str("endTime"));
                IEnumerable<JObject> all = S.arr("depositRecords").Cast<JObject>().Where(x => (types.Count == 0 || types.Contains(x.Value<int>("recordType"))) && x.Value<int>("canceled") == 0);
                if (start != null) all = all.Where(x => State.parseTime((string)x["createTime"]) >= start);
                if (end != null) all = all.Where(x => State.parseTime((string)x["createTime"]) <= end);
                return State.page(new JArray(all.Select(x => x.DeepClone())), q, "list");
            };
            r["/api/Deposit/updateOrderProduct"] = q =>
            {
                sensitive(q);
                JObject d = deposit(q.Long("id"));
                if (d.Value<int>("status") != 1 && d.Value<int>("status") != 0) throw new ApiException(0, "寄存" + depositTexts[d.Value<int>("status")] + "，不可修改");
                if (q.Has("warehouseId") && !S.arr("warehouses").Cast<JObject>().Any(w => w.Value<long>("id") == q.Long("warehouseId"))) throw new ApiException(0, "仓库不存在");
                if (q.Int("productNum") <= 0) throw new ApiException(0, "寄存数量必须大于0");
                d["warehouseId"] = q.Long("warehouseId", d.Value<long>("warehouseId"));
                d["cellphone"] = q.Str("cellphone", (string)d["cellphone"]);
                d["productNum"] = q.Int("productNum");
                if (State.parseTime(q.Str("expiredTime")) != null) d["expiredTime"] = State.fmt(State.parseTime(q.Str("expiredTime")).Value);
                d["remark"] = q.Str("remark");
                d["boxName"] = q.Str("boxName");
                d["imgList"] = images(q);
                return depositView(d);
            };
        }

        // ---------------------------------------------------------------- mall orders

        /// <summary>Fills a seeded or added order: totals, its paid trade, statuses.</summary>
        public static void seedOrder(JObject o, DateTime now)
        {
            decimal products = 0;
            int count = 0;
            foreach (JObject d in (JArray)o["detailList"])
            {
                decimal price = d.Value<decimal>("price");
                int n = d.Value<int>("count");
                products += price * n;
                count += n;
                d["orderId"] = o["orderId"];
                d["priceTotal"] = State.money(price * n);
                d["orderPrice"] = d["originalPrice"] = State.money(price);
                d["module"] = o["module"];
                d["refundCount"] = d.Value<int>("refundCount");
                d["createTime"] = State.fmt(now);
                d["extendForm"] = new JArray();
            }
            decimal total = products + o.Value<decimal>("packageAmount") + o.Value<decimal>("freight");
            JObject member = o.Value<long>("memberId") > 0 ? S.memberById(o.Value<long>("memberId")) : null;
            DateTime created = now.AddMinutes(-(o.Value<int>("minutesAgo")));
            o["createTime"] = State.fmt(created);
            o["productCount"] = count;
            o["productAmount"] = o["originProductAmount"] = State.money(products);
            o["orderAmount"] = State.money(total);
            // The order's one delivery fee is its freight (运费, in orderAmount): there is no postage (邮费) besides.
            o["postage"] = "0.00";
            // No time chosen by the customer: the client reads this as 尽快送达.
            o["expecteArriveTime"] = (string)o["module"] == "takeOut" ? "0000-00-00 00:00:00" : "";
            o["dailySerialNumber"] = S.arr("orders").IndexOf(o) + 1;
            o["shopId"] = S.Data["shop"]["shopId"];
            // 接单人: the staff member who accepted the order (acceptOrder), none yet for a new one.
            o["username"] = (string)o["username"] ?? "";
            o["payStatus"] = 1;
            o["deliverStatus"] = 0;
            o["deliverInfo"] = new JArray();
            o["printCount"] = 0;
            o["afterSaleStatus"] = 0;
            o["isAfterSale"] = S.arr("afterSales").Cast<JObject>().Any(x => x.Value<long>("orderId") == o.Value<long>("orderId") && x.Value<int>("status") == 0) ? 1 : 0;
            o["refundReason"] = "";
            if (o.Value<long>("minutesAgo") >= 10) o["remindInfo"] = new JObject { ["remindId"] = S.newId(), ["orderId"] = o["orderId"], ["module"] = o["module"], ["isRead"] = 0, ["remindTime"] = State.fmt(created.AddMinutes(8)), ["replyTime"] = "" };
            JObject t = PayApi.newTrade(null, (string)o["module"], (string)o["payType"] ?? "wx_pay", total, 0, member, 0, "mall");
            t["createTime"] = t["payTime"] = State.fmt(created);
            t["orderId"] = o["orderId"];
            t["posType"] = 3;
            t["posTypeText"] = "商城";
            if ((string)t["payType"] == "member_wallet" && member != null) { t["principalBaseCash"] = total; }
            PayApi.setStatus(t, "SUCCESS");
            o["tradeId"] = t["tradeId"];
            setOrder(o, o.Value<int>("acceptStatus") != 1 ? 1 : ((string)o["module"] == "eatIn" ? 2 : 4));
        }

        static void setOrder(JObject o, int status)
        {
            o["apiOrderStatus"] = status;
            // OrderData.getStatusText: refused = afterSaleStatus 2 + acceptStatus 2; cancelled by the shop = afterSaleStatus 2 + orderStatus 2.
            o["orderStatus"] = status == 10 ? 2 : status;
            if (status >= 9) o["afterSaleStatus"] = 2;
            o["apiOrderStatusText"] = status == 4 && (string)o["module"] == "selfTake" ? "待自取" : orderTexts[status];
            o["acceptStatus"] = status >= 2 && status <= 8 ? 1 : o.Value<int>("acceptStatus");
            o["deliverStatusText"] = o.Value<int>("deliverStatus") == 3 ? "配送中" : (o.Value<int>("deliverStatus") == 5 ? "已送达" : "未配送");
            if (status >= 9) o["refuseTime"] = State.now();
        }

        static JObject order(long id)
        {
            JObject o = S.arr("orders").Cast<JObject>().FirstOrDefault(x => x.Value<long>("orderId") == id);
            if (o == null) throw new ApiException(0, "订单不存在");
            return o;
        }

        static void need(JObject o, int status, string what)
        {
            if (o.Value<int>("apiOrderStatus") != status) throw new ApiException(0, "订单" + orderTexts[o.Value<int>("apiOrderStatus")] + "，不可" + what);
        }

        static void refundAll(JObject o, Req q, string remark)
        {
            JObject t = PayApi.trade(o.Value<long>("tradeId"));
            decimal left = t.Value<decimal>("incomeAmount") - t.Value<decimal>("refundAmount");
            if (left > 0) PayApi.refundTrade(t, left, q.User, remark, "pc_v2");
        }

        public static JObject orderView(JObject o)
        {
            JObject v = (JObject)o.DeepClone();
            v.Remove("minutesAgo");
            JObject t = PayApi.trade(o.Value<long>("tradeId"));
            v["tradeInfo"] = PayApi.tradeView(t, false);
            v["memberInfo"] = o.Value<long>("memberId") > 0 ? S.memberView(S.memberById(o.Value<long>("memberId"))) : null;
            // OrderDetailData: CancelCount is what was refunded; RefundCount is the client's own count to refund next.
            foreach (JObject d in (JArray)v["detailList"]) { d["cancelCount"] = d["refundCount"]; d["refundCount"] = 0; }
            // A refunded line (flAfterSale): its refunded count and amount.
            v["refundDetailList"] = new JArray(((JArray)v["detailList"]).Where(d => d.Value<int>("cancelCount") > 0).Select(d =>
            {
                JToken c = d.DeepClone();
                c["count"] = d["cancelCount"];
                c["cancelAmount"] = State.money(d.Value<decimal>("price") * d.Value<int>("cancelCount"));
                c["remark"] = d["refundReason"] ?? "";
                c["createTime"] = d["refundTime"] ?? d["createTime"];
                return c;
            }));
            v["tradeRefundDataList"] = new JArray(S.Refunds.Cast<JObject>().Where(f => f.Value<long>("tradeId") == t.Value<long>("tradeId")).Select(f => { JToken c = f.DeepClone(); c["id"] = f["refundId"]; return c; }));
            v["extendForm"] = new JArray();
            // afterSaleStatus 1 refunded, 2 refused or cancelled (refunded whole), 3 request rejected.
            v["afterSaleStatusText"] = new[] { "", "已退款", "已退款", "已驳回" }[o.Value<int>("afterSaleStatus")];
            // A takeOut order with remindInfo shows the reply buttons whatever its status: only an unread reminder is sent.
            if (!unreadRemind(o)) v["remindInfo"] = null;
            return v;
        }

        static JToken orderList(Req q, bool remind)
        {
            IEnumerable<JObject> all = S.arr("orders").Cast<JObject>();
            JObject sum = new JObject
            {
                ["eatInNewCount"] = all.Count(o => (string)o["module"] == "eatIn" && o.Value<int>("apiOrderStatus") == 1),
                ["takeOutNewCount"] = all.Count(o => (string)o["module"] == "takeOut" && o.Value<int>("apiOrderStatus") == 1),
                ["selfTakeNewCount"] = all.Count(o => (string)o["module"] == "selfTake" && o.Value<int>("apiOrderStatus") == 1),
                ["eatInRemindCount"] = all.Count(o => (string)o["module"] == "eatIn" && unreadRemind(o)),
                ["takeOutRemindCount"] = all.Count(o => (string)o["module"] == "takeOut" && unreadRemind(o)),
                ["takeOutDeliveringCount"] = all.Count(o => (string)o["module"] == "takeOut" && (o.Value<int>("apiOrderStatus") == 7 || o.Value<int>("apiOrderStatus") == 8)),
                ["takeOutDeliveredCount"] = all.Count(o => (string)o["module"] == "takeOut" && o.Value<int>("apiOrderStatus") == 3),
                ["selfTakeDeliveredCount"] = all.Count(o => (string)o["module"] == "selfTake" && o.Value<int>("apiOrderStatus") == 3),
                ["takeOutAppointCount"] = 0, ["selfTakeAppointCount"] = 0,
                ["waitingTaskCount"] = all.Count(o => o.Value<int>("apiOrderStatus") == 1), ["smWaitingTaskCount"] = 0
            };
            if (remind) all = all.Where(unreadRemind);
            // SearchOrder.IsSm asks for the other (sm) order kind, counted apart for the badge; seeded orders are not of it.
            if (q.Bool("isSm")) all = all.Where(o => o.Value<int>("isSm") == 1);
            if (q.Long("orderId") > 0) all = all.Where(o => o.Value<long>("orderId") == q.Long("orderId"));
            string module = q.Str("module");
            if (module.Length > 0 && module != "all" && module != "0") all = all.Where(o => (string)o["module"] == module);
            if (q.Int("waitingTask") == 1) all = all.Where(o => o.Value<int>("apiOrderStatus") == 1);
            else if (!remind && q.Int("apiOrderStatus") > 0) all = all.Where(o => o.Value<int>("apiOrderStatus") == q.Int("apiOrderStatus"));
            else if (!remind && q.Int("orderStatus") > 0) all = all.Where(o => o.Value<int>("orderStatus") == q.Int("orderStatus"));
            DateTime? start = State.parseTime(q.Str("startTime")), end = State.parseTime(q.Str("endTime"));
            if (start != null) all = all.Where(o => State.parseTime((string)o["createTime"]) >= start);
            if (end != null) all = all.Where(o => State.parseTime((string)o["createTime"]) <= end);
            string s = q.Str("search").Trim();
            if (s.Length > 0) all = all.Where(o => o["orderId"].ToString().Contains(s) || ((string)o["telephone"]).Contains(s) || ((string)o["nickname"]).Contains(s) || o["tradeId"].ToString() == s);
            JObject res = State.page(new JArray(all.OrderByDescending(o => (string)o["createTime"]).Select(orderView)), q, "orderList", "moreOrderList");
            res["sumCountInfo"] = sum;
            return res;
        }

        static bool unreadRemind(JObject o) { return o["remindInfo"] is JObject && o["remindInfo"].Value<int>("isRead") == 0 && active(o); }

        /// <summary>Refunds order lines (refundData) or an amount (refundFee), bounded by the trade.</summary>
        static JToken orderRefund(Req q)
        {
            JObject o = order(q.Long("orderId"));
            JObject t = PayApi.trade(o.Value<long>("tradeId"));
            decimal fee = q.Dec("refundFee");
            foreach (JObject line in q.Arr("refundData").OfType<JObject>())
            {
                long detailId = (long)line.GetValue("detailId", StringComparison.OrdinalIgnoreCase);
                int count = (int)line.GetValue("count", StringComparison.OrdinalIgnoreCase);
                JObject d = ((JArray)o["detailList"]).Cast<JObject>().FirstOrDefault(x => x.Value<long>("detailId") == detailId);
                if (d == null) throw new ApiException(0, "订单商品不存在");
                if (count <= 0 || d.Value<int>("refundCount") + count > d.Value<int>("count")) throw new ApiException(0, "【" + d["spuName"] + "】退款数量超过可退数量");
            }
            if (q.Int("smRefundType") == 2) fee = q.Dec("refundRebates");
            if (fee <= 0)
            {
                fee = q.Arr("refundData").OfType<JObject>().Sum(line =>
                {
                    JObject d = ((JArray)o["detailList"]).Cast<JObject>().First(x => x.Value<long>("detailId") == (long)line.GetValue("detailId", StringComparison.OrdinalIgnoreCase));
                    return d.Value<decimal>("price") * (int)line.GetValue("count", StringComparison.OrdinalIgnoreCase);
                });
            }
            JObject f = PayApi.refundTrade(t, fee, q.User, q.Str("remark"), "pc_v2");
            foreach (JObject line in q.Arr("refundData").OfType<JObject>())
            {
                JObject d = ((JArray)o["detailList"]).Cast<JObject>().First(x => x.Value<long>("detailId") == (long)line.GetValue("detailId", StringComparison.OrdinalIgnoreCase));
                d["refundCount"] = d.Value<int>("refundCount") + (int)line.GetValue("count", StringComparison.OrdinalIgnoreCase);
                d["refundTime"] = State.now();
                d["refundReason"] = q.Str("remark");
            }
            if (t.Value<decimal>("refundAmount") >= t.Value<decimal>("incomeAmount")) setOrder(o, 10);
            JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
            return new JObject { ["tradeRefundId"] = f["refundId"], ["refundInfo"] = f.DeepClone(), ["userInfo"] = S.userInfo(q.User), ["memberInfo"] = S.memberView(m) };
        }

        static JObject afterSale(long id)
        {
            JObject a = S.arr("afterSales").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == id);
            if (a == null) throw new ApiException(0, "售后申请不存在");
            if (a.Value<int>("status") != 0) throw new ApiException(0, "该售后申请已处理");
            return a;
        }

        static JObject afterSaleView(JObject a)
        {
            string[] texts = { "待处理", "已退款", "已驳回" };
            JObject o = S.arr("orders").Cast<JObject>().FirstOrDefault(x => x.Value<long>("orderId") == a.Value<long>("orderId"));
            return new JObject
            {
                ["id"] = a["id"], ["orderInfoId"] = a["orderId"], ["tradeInfoId"] = o?["tradeId"] ?? 0, ["status"] = a["status"], ["statusText"] = texts[a.Value<int>("status")],
                ["refundAmount"] = a["refundAmount"], ["applyForRemark"] = a["applyForRemark"], ["createTime"] = a["createTime"], ["imgData"] = new JArray()
            };
        }

        static JToken afterSaleRefund(Req q)
        {
            JObject a = afterSale(q.Long("applyForLogId"));
            JObject o = order(a.Value<long>("orderId"));
            decimal fee = q.Str("refundRebates").Length > 0 ? q.Dec("refundRebates") : a.Value<decimal>("refundAmount");
            PayApi.refundTrade(PayApi.trade(o.Value<long>("tradeId")), fee, q.User, q.Str("remark"), "pc_v2");
            a["status"] = 1;
            o["afterSaleStatus"] = 1;
            o["afterSaleForStatusText"] = "已退款";
            o["isAfterSale"] = 0;
            return afterSaleView(a);
        }

        // ---------------------------------------------------------------- reservations

        static JObject reserve(long id)
        {
            JObject o = S.arr("reserveOrders").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == id);
            if (o == null) throw new ApiException(0, "预约单不存在");
            return o;
        }

        static void needR(JObject o, int status, string what)
        {
            if (o.Value<int>("orderStatus") != status) throw new ApiException(0, "预约单" + reserveTexts[o.Value<int>("orderStatus")] + "，不可" + what);
        }

        static void reserveRefund(JObject o, Req q)
        {
            if (o.Value<int>("payStatus") == 2) { o["payStatus"] = 3; o["refundTime"] = State.now(); }
        }

        static JObject product(long id)
        {
            JObject p = S.arr("reserveProducts").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == id);
            if (p == null) throw new ApiException(0, "预约项目不存在");
            return p;
        }

        static JObject productView(JObject p)
        {
            JObject v = (JObject)p.DeepClone();
            v["allowOrder"] = 1;
            v["reserveFormSetting"] = formArray(p["reserveFormSetting"]);
            // ReserveProductTimeData: the next 7 days with the product's times (HHMM) for custom-time products.
            string[] wk = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            v["orderTimer"] = p.Value<int>("isCustom") != 1 ? new JArray() : new JArray(Enumerable.Range(0, 7).Select(i => DateTime.Today.AddDays(i)).Select(day => new JObject
            {
                ["date"] = day.ToString("yyyy-MM-dd"), ["wk"] = wk[(int)day.DayOfWeek],
                ["time"] = new JArray(((JArray)p["times"] ?? new JArray()).Where(t => day > DateTime.Today || (int)t > DateTime.Now.Hour * 100 + DateTime.Now.Minute))
            }));
            v.Remove("times");
            return v;
        }

        /// <summary>Form fields (List&lt;FormData&gt;) as an array, whether kept as JSON text or as an array.</summary>
        static JArray formArray(JToken t)
        {
            if (t is JArray) return (JArray)t.DeepClone();
            if (t != null && t.Type == JTokenType.String && ((string)t).Trim().StartsWith("[")) return JArray.Parse((string)t);
            return new JArray();
        }

        static JObject reserveView(JObject o)
        {
            JObject p = product(o.Value<long>("reserveProductId"));
            JObject v = (JObject)o.DeepClone();
            v["orderId"] = o["id"];
            v["reserveProductName"] = p["reserveName"];
            v["reservePrice"] = p["reservePrice"];
            v["totalPrice"] = State.money(p.Value<decimal>("reservePrice") * Math.Max(1, o.Value<int>("orderNum")));
            v["payFrom"] = o.Value<decimal>("payPrice") > 0 ? 1 : 2;
            v["payStyleTxt"] = o.Value<int>("payStatus") == 2 ? PayApi.payTypeText((string)o["payType"] ?? "wx_pay") : (o.Value<int>("payStatus") == 3 ? "已退款" : "未支付");
            v["reserveFormData"] = formArray(o["reserveFormData"]);
            v["reserveIndex"] = S.arr("reserveOrders").IndexOf(o) + 1;
            v["orderStatusText"] = reserveTexts[o.Value<int>("orderStatus")];
            v["finishTime"] = o["finishTime"] ?? "";
            v["product"] = productView(p);
            return v;
        }

        static JToken reserveList(Req q)
        {
            IEnumerable<JObject> all = S.arr("reserveOrders").Cast<JObject>();
            JObject count = new JObject
            {
                ["allCount"] = all.Count(), ["waitCount"] = all.Count(o => o.Value<int>("orderStatus") == 0), ["acceptCount"] = all.Count(o => o.Value<int>("orderStatus") == 1),
                ["finishCount"] = all.Count(o => o.Value<int>("orderStatus") == 3), ["refuseCount"] = all.Count(o => o.Value<int>("orderStatus") == 2),
                ["expireCount"] = all.Count(o => o.Value<int>("orderStatus") == 4), ["cancelCount"] = all.Count(o => o.Value<int>("orderStatus") == 5)
            };
            if (q.Has("orderStatus") && q.Int("orderStatus", -1) >= 0 && q.Int("type") != 1) all = all.Where(o => o.Value<int>("orderStatus") == q.Int("orderStatus"));
            if (q.Long("orderId") > 0) all = all.Where(o => o.Value<long>("id") == q.Long("orderId"));
            string s = q.Str("search").Trim();
            if (s.Length > 0) all = all.Where(o => o["id"].ToString().Contains(s) || ((string)o["tel"]).Contains(s) || ((string)o["memberName"]).Contains(s));
            JObject res = State.page(new JArray(all.Select(reserveView)), q, "list");
            res["statusCount"] = count;
            res["orderList"] = new JArray();
            return res;
        }

        static JToken saveReserve(Req q, JObject o)
        {
            JObject p = product(q.Long("reserveProductId"));
            if (q.Str("memberName").Trim().Length == 0) throw new ApiException(0, "请输入预约人");
            if (q.Str("tel").Trim().Length == 0) throw new ApiException(0, "请输入联系电话");
            DateTime? time = State.parseTime(q.Str("reserveTime"));
            if (time == null && p.Value<int>("isCustom") == 1) throw new ApiException(0, "请选择预约时间");
            if (q.Int("consumePersonNum") <= 0) throw new ApiException(0, "请输入人数");
            if (o == null)
            {
                o = new JObject { ["id"] = S.newId(), ["orderStatus"] = 1, ["payStatus"] = 0, ["payPrice"] = "0.00", ["createTime"] = State.now() };
                S.arr("reserveOrders").Insert(0, o);
            }
            else if (o.Value<int>("orderStatus") > 1) throw new ApiException(0, "预约单" + reserveTexts[o.Value<int>("orderStatus")] + "，不可修改");
            o["reserveProductId"] = p["id"];
            o["memberName"] = q.Str("memberName");
            o["tel"] = q.Str("tel");
            o["consumePersonNum"] = q.Int("consumePersonNum");
            o["remark"] = q.Str("remark");
            o["reserveTime"] = q.Str("reserveTime");
            o["orderNum"] = Math.Max(1, q.Int("orderNum", 1));
            o["reserveFormData"] = q.Get("reserveFormData") == null ? "[]" : (q.Get("reserveFormData").Type == JTokenType.String ? q.Str("reserveFormData") : q.Get("reserveFormData").ToString(Newtonsoft.Json.Formatting.None));
            return reserveView(o);
        }

        // ---------------------------------------------------------------- deposits

        static JObject deposit(long id)
        {
            JObject d = S.arr("deposits").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == id);
            if (d == null) throw new ApiException(0, "寄存记录不存在");
            return d;
        }

        static JObject expire(JObject d) { return d; }

        static void sensitive(Req q)
        {
            if (S.Data["depositInfo"].Value<int>("isSensitiveCheck") != 1) return;
            if (!S.arr("staff").Cast<JObject>().Any(u => u.Value<int>("type") == 1 && (string)u["password"] == q.Str("sensitive"))) throw new ApiException(0, "管理员密码错误");
        }

        /// <summary>True once some of the item has been taken out (a take record not cancelled).</summary>
        static bool taken(JObject d)
        {
            return S.arr("depositRecords").Cast<JObject>().Any(x => x.Value<long>("orderProductId") == d.Value<long>("id") && x.Value<int>("canceled") == 0);
        }

        static readonly Dictionary<long, byte[]> imageData = new Dictionary<long, byte[]>();

        /// <summary>The bytes of an uploaded deposit image, or null.</summary>
        public static byte[] image(string id)
        {
            long n;
            byte[] b = null;
            if (long.TryParse(id, out n)) lock (imageData) imageData.TryGetValue(n, out b);
            return b;
        }

        /// <summary>productImg (ImageData: id, imgTmp = URL or base64) as stored images {id, imagePath}.</summary>
        static JArray images(Req q)
        {
            return new JArray(q.Arr("productImg").OfType<JObject>().Select(i =>
            {
                long id = i.Value<long?>("id") ?? 0;
                string tmp = i.Value<string>("imgTmp") ?? i.Value<string>("imagePath") ?? "";
                if (id == 0) id = S.newId();
                if (tmp.StartsWith("data:")) lock (imageData) imageData[id] = Convert.FromBase64String(tmp.Substring(tmp.IndexOf(',') + 1));
                return new JObject { ["id"] = id, ["imagePath"] = tmp.StartsWith("http") ? tmp : "http://127.0.0.1:18080/deposit/img?id=" + id };
            }));
        }

        static JObject depositView(JObject d)
        {
            JObject p = S.arr("depositProducts").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == d.Value<long>("productId")) ?? new JObject();
            JObject c = S.arr("depositCategories").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == p.Value<long>("categoryId")) ?? new JObject();
            JObject w = S.arr("warehouses").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == d.Value<long>("warehouseId")) ?? new JObject();
            JObject m = S.arr("members").Cast<JObject>().FirstOrDefault(x => (string)x["cellphone"] == (string)d["cellphone"]);
            bool expired = State.parseTime((string)d["expiredTime"]) < DateTime.Now;
            int status = d.Value<int>("status") == 1 && expired ? 4 : d.Value<int>("status");
            return new JObject
            {
                ["id"] = d["id"], ["orderId"] = d["orderId"], ["code"] = d["code"], ["cellphone"] = d["cellphone"], ["memberNickname"] = m?["nickname"] ?? "",
                ["warehouseId"] = d["warehouseId"], ["warehouse"] = w["warehouse"], ["productId"] = d["productId"], ["productName"] = d["productName"] ?? p["productName"],
                ["productCategoryName"] = c["categoryName"], ["categoryName"] = c["categoryName"], ["specs"] = d["specs"] ?? p["specs"], ["unit"] = d["unit"] ?? p["unit"],
                ["productNum"] = d["productNum"], ["boxName"] = d["boxName"], ["remark"] = d["remark"], ["depositTime"] = d["depositTime"], ["expiredTime"] = d["expiredTime"],
                ["status"] = status, ["statusText"] = depositTexts[status], ["isTake"] = taken(d) ? 1 : 0, ["isGift"] = 0,
                ["isExpire"] = expired ? 1 : 0, ["shopName"] = S.Data["shop"]["shopName"], ["merchantUserName"] = d["merchantUserName"] ?? "", ["imgList"] = d["imgList"] ?? new JArray()
            };
        }

        static JToken depositAdd(Req q)
        {
            string phone = q.Str("cellphone").Trim();
            if (phone.Length == 0) throw new ApiException(0, "请输入手机号");
            if (!S.arr("warehouses").Cast<JObject>().Any(w => w.Value<long>("id") == q.Long("warehouseId"))) throw new ApiException(0, "请选择仓库");
            JArray products = q.Arr("productList");
            if (products.Count == 0) throw new ApiException(0, "请添加寄存物品");
            DateTime expired = State.parseTime(q.Str("expiredTime")) ?? DateTime.Now.AddDays(S.Data["depositInfo"].Value<int>("defaultDepositDay"));
            long orderId = S.newId();
            bool member = S.arr("members").Cast<JObject>().Any(x => (string)x["cellphone"] == phone);
            foreach (JObject p in products.OfType<JObject>())
            {
                long pid = (long)(p.GetValue("productId", StringComparison.OrdinalIgnoreCase) ?? p.GetValue("id", StringComparison.OrdinalIgnoreCase) ?? 0);
                int num = (int)(p.GetValue("num", StringComparison.OrdinalIgnoreCase) ?? 1);
                if (num <= 0) throw new ApiException(0, "寄存数量必须大于0");
                long id = S.newId();
                S.arr("deposits").Insert(0, new JObject
                {
                    ["id"] = id, ["orderId"] = orderId, ["code"] = "DP" + id, ["cellphone"] = phone, ["warehouseId"] = q.Long("warehouseId"), ["productId"] = pid,
                    ["productName"] = p.GetValue("productName", StringComparison.OrdinalIgnoreCase), ["specs"] = p.GetValue("specs", StringComparison.OrdinalIgnoreCase),
                    ["unit"] = p.GetValue("unit", StringComparison.OrdinalIgnoreCase), ["productNum"] = num, ["boxName"] = q.Str("boxName"), ["remark"] = q.Str("remark"),
                    ["depositTime"] = State.now(), ["expiredTime"] = State.fmt(expired), ["status"] = member ? 1 : 0, ["merchantUserName"] = q.User["realname"], ["imgList"] = images(q)
                });
            }
            return new JObject { ["orderId"] = orderId, ["qrcodeUrl"] = "http://127.0.0.1:18080/deposit/accept?orderId=" + orderId };
        }

        static JObject takeRecord(JObject d, int num, int type, JObject user)
        {
            JObject v = depositView(d);
            int before = d.Value<int>("productNum");
            d["productNum"] = before - num;
            JObject rec = new JObject
            {
                ["id"] = S.newId(), ["orderProductId"] = d["id"], ["recordType"] = type, ["preNum"] = before, ["operateNum"] = num, ["afterNum"] = before - num,
                ["productName"] = v["productName"], ["productCategoryName"] = v["productCategoryName"], ["specs"] = v["specs"], ["unit"] = v["unit"], ["warehouse"] = v["warehouse"],
                ["boxName"] = d["boxName"], ["cellphone"] = d["cellphone"], ["memberNickName"] = v["memberNickname"], ["merchantUserName"] = user["realname"],
                ["createTime"] = State.now(), ["canceled"] = 0, ["recordTypeText"] = type == 6 ? "逾期取物" : "取物"
            };
            S.arr("depositRecords").Insert(0, rec);
            return rec;
        }

        static JToken depositTake(Req q)
        {
            string code = q.Str("code").Trim();
            JObject d = S.arr("deposits").Cast<JObject>().FirstOrDefault(x => (string)x["code"] == code);
            if (d == null) throw new ApiException(0, "取物码无效");
            if (d.Value<int>("status") != 1) throw new ApiException(0, "寄存" + depositTexts[d.Value<int>("status")] + "，不可取物");
            if (State.parseTime((string)d["expiredTime"]) < DateTime.Now) throw new ApiException(0, "寄存已过期，请使用逾期取物");
            int num = q.Has("num") ? q.Int("num") : d.Value<int>("productNum");
            if (num <= 0 || num > d.Value<int>("productNum")) throw new ApiException(0, "取物数量超过寄存数量（剩余" + d["productNum"] + "）");
            if (q.Has("boxName")) d["boxName"] = q.Str("boxName");
            JObject rec = takeRecord(d, num, 2, q.User);
            if (d.Value<int>("productNum") == 0) d["status"] = 3;
            return rec.DeepClone();
        }

        /// <summary>Used by the admin endpoint: the customer confirms a deposit order.</summary>
        public static int acceptDeposit(long orderId)
        {
            int n = 0;
            foreach (JObject d in S.arr("deposits").Cast<JObject>().Where(x => x.Value<long>("orderId") == orderId && x.Value<int>("status") == 0)) { d["status"] = 1; n++; }
            return n;
        }
    }
}
