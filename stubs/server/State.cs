// Part of the merchant back-end stand-in (see Program.cs): the in-memory state and shared helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    class Session
    {
        public string AccessToken;
        public string RefreshToken;
        public long UserId;
        public DateTime AccessExpires;
        public DateTime RefreshExpires;
        public DateTime LoginTime;
    }

    class State
    {
        public static State I;
        public JObject Data;
        public List<Session> Sessions = new List<Session>();
        public JArray Trades = new JArray();
        public JArray Refunds = new JArray();
        public JArray PointRecords = new JArray();
        public JArray DeductionRecords = new JArray();
        public JArray WalletRecords = new JArray();
        public JArray CardRecords = new JArray();
        public JArray TimesRecords = new JArray();
        public JArray StatRecords = new JArray();
        public JArray Broadcasts = new JArray();
        public HashSet<string> UsedAuthCodes = new HashSet<string>();
        /// <summary>QR login codes: codeNum -> {status wait|scan|login, userId, expire}.</summary>
        public Dictionary<string, JObject> LoginCodes = new Dictionary<string, JObject>();
        public Dictionary<string, string> Captchas = new Dictionary<string, string>();
        public Dictionary<string, string> SmsCodes = new Dictionary<string, string>();
        /// <summary>End time of each staff member's last hand-over.</summary>
        public Dictionary<long, DateTime> LastHandover = new Dictionary<long, DateTime>();
        public DateTime StartTime = DateTime.Now;
        long nextId = 100000;
        Random random = new Random();

        public State(string file)
        {
            I = this;
            Data = JObject.Parse(File.ReadAllText(file));
            DateTime now = DateTime.Now;
            // Seeded orders, deposits and trades carry offsets from now rather than fixed dates.
            foreach (JObject o in arr("orders")) OrderApi.seedOrder(o, now);
            foreach (JObject d in arr("deposits"))
            {
                d["depositTime"] = fmt(now.AddDays(-(int)d.Value<long>("daysAgo")));
                d["expiredTime"] = fmt(now.AddDays((int)d.Value<long>("expireDays")));
            }
            foreach (JObject r in arr("reserveOrders")) r["createTime"] = fmt(now.AddHours(-2));
            foreach (JObject a in arr("afterSales")) a["createTime"] = fmt(now.AddMinutes(-20));
            foreach (JObject t in arr("trades"))
            {
                JObject member = t.Value<long>("memberId") > 0 ? memberById(t.Value<long>("memberId")) : null;
                JObject trade = PayApi.newTrade(staffById(t.Value<long>("userId")), t.Value<string>("module"), t.Value<string>("payType"),
                    t.Value<decimal>("orderAmount"), 0, member, 11, "pc_v2");
                trade["createTime"] = trade["payTime"] = fmt(now.AddMinutes(-(int)t.Value<long>("minutesAgo")));
                PayApi.setStatus(trade, "SUCCESS");
            }
        }

        public JArray arr(string name)
        {
            JArray a = Data[name] as JArray;
            if (a == null) { a = new JArray(); Data[name] = a; }
            return a;
        }
        public JObject obj(string name) { return Data[name] as JObject; }
        public string setting(string name) { return (string)Data["settings"][name]; }
        public decimal settingDec(string name) { return Data["settings"].Value<decimal>(name); }

        public long newId() { return ++nextId; }
        public string token() { return Guid.NewGuid().ToString("N"); }
        public string digits(int n)
        {
            char[] c = new char[n];
            for (int i = 0; i < n; i++) c[i] = (char)('0' + random.Next(10));
            return new string(c);
        }

        public static string fmt(DateTime t) { return t.ToString("yyyy-MM-dd HH:mm:ss"); }
        public static string now() { return fmt(DateTime.Now); }
        public static string money(decimal d) { return Math.Round(d, 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.InvariantCulture); }
        public static decimal round(decimal d) { return Math.Round(d, 2, MidpointRounding.AwayFromZero); }
        public static DateTime? parseTime(string s)
        {
            if (String.IsNullOrWhiteSpace(s)) return null;
            DateTime t;
            string[] f = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd HH:mm:ss", "yyyy/M/d H:mm:ss" };
            if (DateTime.TryParseExact(s.Trim(), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return t;
            if (DateTime.TryParse(s, out t)) return t;
            return null;
        }
        public static long unix(DateTime t) { return (long)(t.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }

        public static JObject page(JArray all, Req req, string listName, string moreName = null)
        {
            int index = req.Index, count = req.PageCount;
            JArray list = new JArray(all.Skip((index - 1) * count).Take(count));
            JObject o = new JObject { ["index"] = index, ["pageCount"] = count, ["totalCount"] = all.Count, [listName] = list };
            if (moreName != null) o[moreName] = new JArray();
            return o;
        }

        // ---- sessions ----
        public Session sessionByAccess(string t) { return String.IsNullOrEmpty(t) ? null : Sessions.FirstOrDefault(s => s.AccessToken == t); }
        public Session sessionByRefresh(string t) { return String.IsNullOrEmpty(t) ? null : Sessions.FirstOrDefault(s => s.RefreshToken == t); }
        public Session newSession(long userId)
        {
            Session s = new Session
            {
                AccessToken = token(), RefreshToken = token(), UserId = userId, LoginTime = DateTime.Now,
                AccessExpires = DateTime.Now.AddSeconds((double)settingDec("accessTokenExpiresIn")),
                RefreshExpires = DateTime.Now.AddSeconds((double)settingDec("refreshTokenExpiresIn"))
            };
            Sessions.Add(s);
            return s;
        }

        // ---- staff ----
        public JObject staffById(long id) { return arr("staff").Cast<JObject>().FirstOrDefault(u => u.Value<long>("userId") == id); }
        public JObject staffByName(string name) { return arr("staff").Cast<JObject>().FirstOrDefault(u => (string)u["username"] == name); }
        public List<string> permissionsOf(JObject user)
        {
            List<string> all = arr("permissions").Select(p => (string)p["key"]).ToList();
            List<string> keys = (string)user["permissions"] == "*" ? all : ((string)user["permissions"] ?? "").Split(',').ToList();
            HashSet<string> except = new HashSet<string>((user["permissionsExcept"] as JArray ?? new JArray()).Select(x => (string)x));
            return keys.Where(k => k.Length > 0 && !except.Contains(k)).ToList();
        }
        public JObject userInfo(JObject u)
        {
            if (u == null) return null;
            return new JObject
            {
                ["userId"] = u["userId"], ["username"] = u["username"], ["password"] = u["password"], ["realname"] = u["realname"],
                ["number"] = u["number"], ["cellphone"] = u["cellphone"], ["wechatId"] = u["wechatId"], ["type"] = u["type"],
                ["broacastModel"] = u["broacastModel"], ["printModel"] = u["printModel"],
                ["terminalPermission"] = String.Join(",", permissionsOf(u)),
                ["payUrl"] = "http://127.0.0.1:18080/pay?userId=" + u["userId"],
                ["gasUrl"] = "http://127.0.0.1:18080/gas?userId=" + u["userId"],
                ["memberUrl"] = "http://127.0.0.1:18080/member?userId=" + u["userId"]
            };
        }

        // ---- members ----
        public JObject memberById(long id) { return arr("members").Cast<JObject>().FirstOrDefault(m => m.Value<long>("memberId") == id); }
        public JObject memberByCode(string code)
        {
            if (String.IsNullOrEmpty(code)) return null;
            return arr("members").Cast<JObject>().FirstOrDefault(m => (string)m["payCode"] == code);
        }
        public JObject level(long id) { return arr("memberLevels").Cast<JObject>().FirstOrDefault(l => l.Value<long>("levelId") == id); }
        public JObject defaultLevel() { return arr("memberLevels").Cast<JObject>().FirstOrDefault(l => l.Value<int>("isDefault") == 1) ?? (JObject)arr("memberLevels")[0]; }
        public JObject member(long id)
        {
            JObject m = memberById(id);
            if (m == null) throw new ApiException(0, "会员不存在");
            return m;
        }
        public static decimal remain(JObject m) { return m.Value<decimal>("baseAmount") + m.Value<decimal>("giftAmount"); }
        public IEnumerable<JObject> couponsOf(long memberId, bool unusedOnly)
        {
            return arr("memberCoupons").Cast<JObject>().Where(c => c.Value<long>("memberId") == memberId && (!unusedOnly || c.Value<int>("status") == 0));
        }
        public JObject cardTemplate(long cardInfoId) { return arr("cardTemplates").Cast<JObject>().FirstOrDefault(c => c.Value<long>("cardInfoId") == cardInfoId); }

        /// <summary>MemberData as the client reads it.</summary>
        public JObject memberView(JObject m)
        {
            if (m == null) return null;
            JObject lv = level(m.Value<long>("levelId")) ?? defaultLevel();
            int status = m.Value<int>("status");
            int entity = m.Value<int>("entityStatus");
            // 累计消费: what the member's paid trades came to, less refunds, as consumeList totals them, and how many they are.
            List<JObject> paid = Trades.Cast<JObject>().Where(t => t.Value<long>("memberId") == m.Value<long>("memberId") && t.Value<int>("isPaid") == 1 && (string)t["module"] != "recharge").ToList();
            decimal spent = round(paid.Sum(t => t.Value<decimal>("incomeAmount") - t.Value<decimal>("refundAmount")));
            return new JObject
            {
                ["memberId"] = m["memberId"], ["merchantId"] = Data["merchant"]["merchantId"], ["cardNumber"] = m["cardNumber"],
                ["nickname"] = m["nickname"], ["cellphone"] = m["cellphone"], ["realCellphone"] = m["cellphone"], ["headImg"] = m["headImg"],
                ["birthday"] = m["birthday"], ["sex"] = m["sex"], ["remark"] = m["remark"], ["createTime"] = m["createTime"], ["activatedTime"] = m["createTime"],
                ["levelId"] = lv["levelId"], ["levelName"] = lv["levelName"], ["levelSort"] = lv["levelSort"], ["isDefault"] = lv["isDefault"],
                ["upgradeAmount"] = lv["upgradeAmount"], ["levelDescription"] = "", ["memberBenefits"] = lv.Value<int>("discount") < 100 ? "消费享" + (lv.Value<int>("discount") / 10m) + "折" : "",
                ["remainAmount"] = round(remain(m)), ["baseAmount"] = m["baseAmount"], ["giftAmount"] = m["giftAmount"],
                ["spentAmount"] = spent, ["consumeAmount"] = spent, ["remainPoint"] = m["remainPoint"], ["spentPoint"] = m["spentPoint"],
                ["remainDeduction"] = money(m.Value<decimal>("remainDeduction")), ["experience"] = 0,
                ["entityCardNumber"] = m["entityCardNumber"], ["chipNumber"] = m["chipNumber"], ["oldCardNumber"] = "",
                ["costOfProduction"] = m["costOfProduction"], ["cashPledge"] = m["cashPledge"],
                ["memberStatusText"] = status == 1 ? "正常" : "已退卡",
                ["memberEntityStatusText"] = String.IsNullOrEmpty((string)m["entityCardNumber"]) ? "未绑定" : (entity == 2 ? "已挂失" : "正常"),
                ["cardCount"] = couponsOf(m.Value<long>("memberId"), true).Count(),
                ["timesCardCount"] = arr("memberTimesCards").Cast<JObject>().Count(t => t.Value<long>("memberId") == m.Value<long>("memberId") && t.Value<int>("remainTimes") > 0),
                ["consumeTimes"] = paid.Count,
                ["electronicCard"] = m["cardNumber"], ["aliCardNumber"] = "", ["isRechargeJump"] = 0,
                ["walletCardList"] = new JArray(walletCard(m))
            };
        }
        public JObject walletCard(JObject m)
        {
            JObject w = (JObject)arr("walletCards")[0];
            return new JObject
            {
                ["walletCardRelationId"] = m.Value<long>("memberId") * 10, ["relationId"] = m.Value<long>("memberId") * 10, ["id"] = m.Value<long>("memberId") * 10,
                ["walletCardId"] = w["walletCardId"], ["walletName"] = w["walletName"], ["productType"] = w["productType"], ["cardType"] = w["cardType"],
                ["cardTypeText"] = w["cardTypeText"], ["remainAmount"] = money(remain(m)), ["carNumber"] = ""
            };
        }
        /// <summary>MemberCouponsData for one coupon a member holds.</summary>
        public JObject couponView(JObject c)
        {
            JObject t = cardTemplate(c.Value<long>("cardInfoId")) ?? new JObject();
            return new JObject
            {
                ["cardId"] = c["id"].ToString(), ["cardCode"] = c["cardCode"], ["memberId"] = c["memberId"], ["cardInfoId"] = c["cardInfoId"],
                ["merchantId"] = Data["merchant"]["merchantId"], ["title"] = t["title"], ["cardType"] = t["cardType"], ["cardTypeText"] = t["cardTypeText"],
                ["type"] = t["cardType"], ["reduceCost"] = money(t.Value<decimal>("reduceCost")), ["leastCost"] = t["leastCost"], ["description"] = t["description"],
                ["couponText"] = t["couponText"], ["limitSuperposedText"] = t["limitSuperposedText"], ["effectiveTime"] = t["effectiveTime"],
                ["cardStatus"] = c["status"], ["useTime"] = c["useTime"] ?? 0, ["consumeNum"] = 1, ["couponNumber"] = 1,
                ["cardBrandName"] = Data["shop"]["shopName"], ["shopName"] = Data["shop"]["shopName"], ["cardUseTime"] = c["useTimeText"] ?? "",
                ["limitUseTimeFormat"] = new JArray(), ["limitShopList"] = new JArray(), ["cardLogoUrl"] = "", ["dealDetail"] = "", ["gift"] = "", ["getLimitText"] = "", ["defaultDetail"] = ""
            };
        }
        public JObject timesCardView(JObject r)
        {
            return new JObject
            {
                ["recordId"] = r["recordId"], ["memberId"] = r["memberId"], ["timesId"] = r["timesId"], ["cardInfoId"] = r["cardInfoId"], ["title"] = r["title"],
                ["num"] = r["num"], ["timeNum"] = r["num"], ["remainTimes"] = r["remainTimes"], ["retainTimes"] = r["remainTimes"], ["wxCardCode"] = r["wxCardCode"],
                ["unit"] = r["unit"], ["cardStatus"] = r.Value<int>("remainTimes") > 0 ? 1 : 2, ["isInfinite"] = 0,
                ["startTime"] = unix(StartTime.Date.AddDays(-30)), ["expireTime"] = unix(StartTime.Date.AddDays(335)),
                ["createTime"] = fmt(StartTime.Date.AddDays(-30)), ["systemType"] = "times", ["isGift"] = false, ["cardLogoUrl"] = "", ["timeSalePrice"] = "0.00"
            };
        }

        /// <summary>Adds a point change to the member and its record; returns the record.</summary>
        public JObject addPoint(JObject m, decimal point, JObject user, string remark, long tradeId, string fromText)
        {
            m["remainPoint"] = m.Value<decimal>("remainPoint") + point;
            if (point < 0) m["spentPoint"] = m.Value<decimal>("spentPoint") - point;
            JObject r = new JObject
            {
                ["pointId"] = newId(), ["memberId"] = m["memberId"], ["merchantId"] = Data["merchant"]["merchantId"], ["shopId"] = Data["shop"]["shopId"],
                ["shopName"] = Data["shop"]["shopName"], ["userId"] = user?["userId"] ?? 0, ["username"] = user?["username"] ?? "", ["tradeId"] = tradeId,
                ["recordType"] = point >= 0 ? 1 : 2, ["recordTypeText"] = point >= 0 ? "增加" : "减少", ["point"] = Math.Abs(point),
                ["pointRecord"] = Math.Abs(point).ToString("0.##", CultureInfo.InvariantCulture),
                ["pointRecordText"] = (point >= 0 ? "+" : "-") + Math.Abs(point).ToString("0.##", CultureInfo.InvariantCulture),
                ["remark"] = remark ?? "", ["createTime"] = now(), ["fromType"] = 1, ["fromTypeText"] = fromText, ["status"] = 1, ["consumeName"] = fromText
            };
            PointRecords.Insert(0, r);
            return r;
        }

        /// <summary>Moves a member's wallet (base and gift parts) and records it.</summary>
        public void addWallet(JObject m, decimal baseCash, decimal giftCash, string text, long tradeId, JObject user)
        {
            m["baseAmount"] = round(m.Value<decimal>("baseAmount") + baseCash);
            m["giftAmount"] = round(m.Value<decimal>("giftAmount") + giftCash);
            WalletRecords.Insert(0, new JObject
            {
                ["id"] = newId(), ["memberId"] = m["memberId"], ["tradeId"] = tradeId, ["amount"] = money(baseCash + giftCash),
                ["walletRecord"] = (baseCash + giftCash >= 0 ? "+" : "-") + money(Math.Abs(baseCash + giftCash)), ["fromTypeText"] = text,
                ["baseCash"] = money(baseCash), ["giftCash"] = money(giftCash), ["remainAmount"] = money(remain(m)),
                ["recordType"] = baseCash + giftCash >= 0 ? 1 : 2, ["remark"] = text, ["createTime"] = now(),
                ["shopName"] = Data["shop"]["shopName"], ["username"] = user?["username"] ?? ""
            });
        }
    }
}
