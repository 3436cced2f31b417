// Part of the merchant back-end stand-in (see Program.cs): settings, kitchen printing, gas, invoices,
// updates, uploads, and the admin endpoints (/admin/...) that change state from a shell.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    static class MiscApi
    {
        static State S { get { return State.I; } }

        public static void register()
        {
            var r = Program.Routes;
            r["/api/CheckUpdate"] = checkUpdate;
            r["/api/Exception/upload"] = q =>
            {
                if (q.Str("exceptionDetail").Length == 0) throw new ApiException(0, "异常内容为空");
                Program.log("client exception #" + q.Int("num") + ": " + q.Str("exceptionDetail"));
                return new JObject { ["uuid"] = q.Str("uuid"), ["num"] = q.Int("num") };
            };
            r["/api/Log/uploadLog"] = q => new JObject { ["size"] = q.RawBody.Length, ["time"] = State.now() };
            r["/api/Server/getServerTime"] = q =>
            {
                // The request's own timestamp header (client ms since its epoch) comes back as seconds.
                long ms;
                if (!long.TryParse(q.Headers["timestamp"], out ms)) throw new ApiException(0, "缺少timestamp");
                return new JObject { ["time"] = ms / 1000 };
            };
            r["/api/Gas/refueling"] = q =>
            {
                JArray list = new JArray(S.arr("gas").Cast<JObject>().Select(c =>
                {
                    JObject v = (JObject)c.DeepClone();
                    foreach (JObject g in (JArray)v["gunList"]) { g["categoryName"] = c["productName"]; g["productName"] = c["productName"]; }
                    return v;
                }));
                return new JObject { ["gasList"] = list, ["gasListV2"] = list.DeepClone() };
            };
            r["/api/ProductKitchen/getKitchenSetting"] = q => S.Data["kitchen"].DeepClone();
            r["/api/ProductKitchen/saveKitchenSetting"] = q => { S.Data["kitchen"]["isOpen"] = q.Int("isOpen") == 1 ? 1 : 0; return S.Data["kitchen"].DeepClone(); };
            r["/api/ProductKitchen/savePrinter"] = savePrinter;
            r["/api/ProductKitchen/saveTemplate"] = saveTemplate;
            r["/api/Sound/baiduToken"] = q =>
            {
                if (q.Str("url").Length == 0) throw new ApiException(0, "url为空");
                return new JObject { ["access_token"] = S.token(), ["expires_in"] = 2592000 };
            };
            r["/api/shop/setOpenHbPayMobileCheck"] = q =>
            {
                S.Data["shop"]["isOpenHbPayMobileCheck"] = q.Int("isOpenHbPayMobileCheck") == 1 ? 1 : 0;
                return new JObject { ["isOpenHbPayMobileCheck"] = S.Data["shop"]["isOpenHbPayMobileCheck"] };
            };
            r["/api/Card/wxCouponSkuList"] = q =>
            {
                JObject p = State.page(new JArray(S.arr("wxCouponSkus").Cast<JObject>().Select(x =>
                {
                    JObject v = (JObject)x.DeepClone();
                    v["merchantId"] = S.Data["merchant"]["merchantId"];
                    v["createTime"] = State.fmt(S.StartTime.Date);
                    return v;
                })), q, "list");
                return p;
            };
            r["/api/Invoice/invoiceCategoryList"] = q => new JObject { ["list"] = S.arr("invoiceCategories").DeepClone() };
            r["/api/Invoice/getSelfInvoiceQrcodeUrl"] = q =>
            {
                JObject t = PayApi.trade(q.Long("tradeId"));
                if (t.Value<int>("isPaid") != 1) throw new ApiException(0, "该流水未支付，不可开票");
                return new JObject { ["url"] = "http://127.0.0.1:18080/invoice?tradeId=" + t["tradeId"] + "&categoryId=" + q.Long("invoiceCategoryId") };
            };
            r["/api/Invoice/updateInvoice"] = q =>
            {
                if (!(S.Data["invoiceSetting"] is JObject)) S.Data["invoiceSetting"] = new JObject();
                foreach (JProperty p in q.Body.Properties()) S.Data["invoiceSetting"][char.ToLower(p.Name[0]) + p.Name.Substring(1)] = p.Value;
                return S.Data["invoiceSetting"].DeepClone();
            };
            r["/api/Invoice/checkInvoice"] = q =>
            {
                if (!(S.Data["invoiceSetting"] is JObject) || String.IsNullOrEmpty((string)S.Data["invoiceSetting"]["productName"])) throw new ApiException(0, "请先完善开票设置");
                return new JObject { ["checkResult"] = 1 };
            };
            r["/api/Invoice/applyInvoice"] = q =>
            {
                JObject t = PayApi.trade(q.Long("tradeId"));
                decimal fee = q.Dec("fee");
                if (fee <= 0 || fee > t.Value<decimal>("incomeAmount") - t.Value<decimal>("refundAmount")) throw new ApiException(0, "开票金额不能大于实收金额");
                JObject setting = S.Data["invoiceSetting"] as JObject ?? new JObject();
                return new JObject
                {
                    ["shopName"] = S.Data["shop"]["shopName"], ["qrcodeUrl"] = "http://127.0.0.1:18080/invoice?tradeId=" + t["tradeId"] + "&fee=" + State.money(fee),
                    ["expiresTime"] = State.fmt(DateTime.Now.AddDays(30)), ["productName"] = setting["productName"] ?? "", ["fee"] = State.money(fee),
                    ["receiptTitle"] = setting["receiptTitle"] ?? "", ["receiptMiddleText"] = setting["receiptMiddleText"] ?? "", ["receiptFooterText"] = setting["receiptFooterText"] ?? "",
                    ["telephone"] = setting["telephone"] ?? S.Data["shop"]["telephone"], ["workTime"] = setting["workTime"] ?? ""
                };
            };
        }

        static JToken checkUpdate(Req q)
        {
            JObject u = S.Data["update"] as JObject;
            int version = q.Int("versionCode");
            string appType = q.Str("appType");
            // Only a seeded update newer than the asked version, for the same app type, is offered.
            if (u == null || u.Value<int>("versionCode") <= version || (u["appType"] != null && (string)u["appType"] != appType))
                return new JObject { ["versionCode"] = version, ["appType"] = appType, ["downloadUrl"] = "", ["versionName"] = "", ["description"] = "已是最新版本" };
            return u.DeepClone();
        }

        static JObject printer(long id)
        {
            JObject p = ((JArray)S.Data["kitchen"]["deviceList"]).Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == id);
            if (p == null) throw new ApiException(0, "打印机不存在");
            return p;
        }

        static JToken savePrinter(Req q)
        {
            JArray list = (JArray)S.Data["kitchen"]["deviceList"];
            string action = q.Str("action");
            if (action == "del") { list.Remove(printer(q.Long("id"))); return S.Data["kitchen"].DeepClone(); }
            if (q.Str("printerName").Trim().Length == 0) throw new ApiException(0, "请输入打印机名称");
            JObject p = action == "edit" ? printer(q.Long("id")) : null;
            if (p == null)
            {
                if (action != "add") throw new ApiException(0, "不支持的操作");
                p = new JObject { ["id"] = S.newId(), ["templateList"] = new JArray() };
                list.Add(p);
            }
            foreach (string k in new[] { "printerName", "printerTag" }) p[k] = q.Str(k);
            foreach (string k in new[] { "type", "comRate", "useTranspond", "instructType" }) p[k] = q.Int(k);
            return S.Data["kitchen"].DeepClone();
        }

        static JToken saveTemplate(Req q)
        {
            string action = q.Str("action");
            JObject t = null;
            foreach (JObject p in (JArray)S.Data["kitchen"]["deviceList"])
                foreach (JObject x in (JArray)p["templateList"])
                    if (x.Value<long>("id") == q.Long("id")) t = x;
            if (action == "del")
            {
                if (t == null) throw new ApiException(0, "模板不存在");
                t.Remove();
                return S.Data["kitchen"].DeepClone();
            }
            JObject dev = printer(q.Long("deviceId"));
            List<long> areas = q.Arr("area").Select(a => (long)a).ToList();
            JArray known = (JArray)S.Data["kitchen"]["makingArea"];
            if (areas.Any(a => !known.Any(k => k.Value<long>("id") == a))) throw new ApiException(0, "制作区域不存在");
            if (action == "add") { t = new JObject { ["id"] = S.newId() }; ((JArray)dev["templateList"]).Add(t); }
            else if (action != "edit" || t == null) throw new ApiException(0, "模板不存在");
            else if (t.Parent.Parent != dev) { t.Remove(); ((JArray)dev["templateList"]).Add(t); }
            t["deviceId"] = dev["id"];
            t["name"] = q.Str("name");
            t["type"] = q.Int("type");
            t["printCount"] = Math.Max(1, q.Int("printCount", 1));
            t["scaleType"] = q.Int("scaleType");
            t["area"] = new JArray(areas);
            return S.Data["kitchen"].DeepClone();
        }
    }

    /// <summary>POST /admin/... : change state from a shell and push socket messages (no sign, JSON body).</summary>
    static class AdminApi
    {
        static State S { get { return State.I; } }

        public static void register()
        {
            var r = Program.Routes;
            // {module, nickname, telephone, items:[{spuName, price, count}], payType?, memberId?} -> new mall order, push 2001
            r["/admin/addOrder"] = q =>
            {
                JArray items = q.Arr("items");
                if (items.Count == 0) items = new JArray(new JObject { ["spuName"] = "测试商品", ["price"] = "10.00", ["count"] = 1 });
                long id = S.newId();
                JObject o = new JObject
                {
                    ["orderId"] = id, ["module"] = q.Str("module", "takeOut"), ["nickname"] = q.Str("nickname", "顾客"), ["telephone"] = q.Str("telephone", "13700000009"),
                    ["address"] = q.Str("address"), ["province"] = "", ["city"] = "", ["area"] = "", ["peopleCount"] = 1, ["remark"] = q.Str("remark"),
                    ["packageAmount"] = "0.00", ["freight"] = "0.00", ["minutesAgo"] = 0, ["payType"] = q.Str("payType", "wx_pay"), ["memberId"] = q.Long("memberId"),
                    ["detailList"] = new JArray(items.OfType<JObject>().Select((x, i) => new JObject
                    {
                        ["detailId"] = id * 10 + i, ["spuId"] = i + 1, ["spuName"] = x.Value<string>("spuName"), ["price"] = State.money(x.Value<decimal>("price")),
                        ["count"] = Math.Max(1, x.Value<int>("count")), ["unit"] = "份", ["makingId"] = x.Value<long?>("makingId") ?? 0
                    }))
                };
                S.arr("orders").Insert(0, o);
                OrderApi.seedOrder(o, DateTime.Now);
                int sent = SocketHub.push(2001, new JObject { ["taskId"] = S.newId(), ["orderId"] = id, ["module"] = o["module"], ["tradeId"] = o["tradeId"], ["afterSale"] = 0 });
                return new JObject { ["orderId"] = id, ["tradeId"] = o["tradeId"], ["pushed"] = sent };
            };
            // {amount, payType?, userId?} -> a self-service payment trade, pushed as broadcast 2000 (also kept for /api/Order/getBroadcast)
            r["/admin/selfPay"] = q =>
            {
                decimal amount = q.Dec("amount", 0);
                if (amount <= 0) throw new ApiException(0, "amount must be > 0");
                JObject t = PayApi.newTrade(S.staffById(q.Long("userId", 1)), "self_pay", q.Str("payType", "wx_pay"), amount, 0, null, 0, "mini");
                t["posType"] = 3;
                t["posTypeText"] = "自助买单";
                PayApi.finish(t);
                JObject b = new JObject { ["id"] = S.newId(), ["taskId"] = S.newId(), ["tradeInfoId"] = t["tradeId"], ["content"] = PayApi.payTypeText((string)t["payType"]) + "收款" + State.money(amount) + "元", ["received"] = 0 };
                S.Broadcasts.Add(b);
                int sent = SocketHub.push(2000, PayApi.broadcastList(new List<JObject> { b }));
                return new JObject { ["tradeId"] = t["tradeId"], ["taskId"] = b["taskId"], ["pushed"] = sent };
            };
            // {tradeId} -> a USERPAYING trade is closed by the customer: push 2004
            r["/admin/cancelPay"] = q =>
            {
                JObject t = PayApi.trade(q.Long("tradeId"));
                if ((string)t["payStatus"] != "USERPAYING") throw new ApiException(0, "trade is " + t["payStatus"]);
                PayApi.setStatus(t, "CLOSED");
                t["payError"] = "顾客已取消支付";
                foreach (JToken id in (JArray)t["couponIds"])
                {
                    JObject c = S.arr("memberCoupons").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == (long)id);
                    if (c != null) c["status"] = 0;
                }
                JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
                if (m != null && t.Value<decimal>("usedPoint") > 0) S.addPoint(m, t.Value<decimal>("usedPoint"), null, "取消支付退回积分", t.Value<long>("tradeId"), "取消支付");
                int sent = SocketHub.push(2004, new JObject { ["taskId"] = S.newId(), ["text"] = "顾客已取消支付（流水号" + t["tradeId"] + "）", ["tradeId"] = t["tradeId"] });
                return new JObject { ["tradeId"] = t["tradeId"], ["payStatus"] = t["payStatus"], ["pushed"] = sent };
            };
            // {action, data} -> any push as is (e.g. 2002 logged in elsewhere, 2009/2010 verify records, 2011, 2003, 2005)
            r["/admin/push"] = q =>
            {
                int action = q.Int("action");
                if (action <= 0) throw new ApiException(0, "action required");
                JObject data = q.Get("data") as JObject ?? new JObject();
                if (data["taskId"] == null) data["taskId"] = S.newId();
                return new JObject { ["pushed"] = SocketHub.push(action, data, q.Long("userId")) };
            };
            // {codeNum, username, confirm?} -> the QR login code is scanned (confirm=false) or confirmed
            r["/admin/scanLogin"] = q =>
            {
                JObject c;
                if (!S.LoginCodes.TryGetValue(q.Str("codeNum"), out c)) throw new ApiException(0, "no such code");
                JObject u = S.staffByName(q.Str("username", "admin"));
                if (u == null) throw new ApiException(0, "no such user");
                c["userId"] = u["userId"];
                c["status"] = q.Has("confirm") && !q.Bool("confirm") ? "scan" : "login";
                return c.DeepClone();
            };
            // {username?} -> access tokens expire now (the client then refreshes through /api/User/refreshToken)
            r["/admin/expireToken"] = q =>
            {
                JObject u = q.Has("username") ? S.staffByName(q.Str("username")) : null;
                int n = 0;
                foreach (Session s in S.Sessions.Where(s => u == null || s.UserId == u.Value<long>("userId"))) { s.AccessExpires = DateTime.Now.AddSeconds(-1); n++; }
                return new JObject { ["expired"] = n };
            };
            // {orderId} -> the customer confirms a deposit order
            r["/admin/acceptDeposit"] = q => new JObject { ["accepted"] = OrderApi.acceptDeposit(q.Long("orderId")) };
            // {} -> a summary of the state
            r["/admin/state"] = q => new JObject
            {
                ["sessions"] = S.Sessions.Count, ["sockets"] = SocketHub.count(), ["trades"] = S.Trades.Count, ["orders"] = S.arr("orders").Count,
                ["members"] = new JArray(S.arr("members").Cast<JObject>().Select(m => new JObject
                {
                    ["memberId"] = m["memberId"], ["nickname"] = m["nickname"], ["payCode"] = m["payCode"], ["remainAmount"] = State.remain(m), ["remainPoint"] = m["remainPoint"], ["status"] = m["status"]
                }))
            };
        }
    }
}
