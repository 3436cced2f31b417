// Part of the merchant back-end stand-in (see Program.cs): payments, trades, refunds, hand-over totals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    static class PayApi
    {
        static State S { get { return State.I; } }

        public static void register()
        {
            var r = Program.Routes;
            r["/api/Pay/v3Micropay"] = microPay;
            r["/api/Pay/queryTrade"] = q => tradeView(settle(trade(q.Long("tradeId"))), false);
            r["/api/Pay/couponStatic"] = couponStatic;
            r["/api/Pay/v2Recharge"] = recharge;
            r["/api/Pay/refund"] = refund;
            r["/api/Pay/checkMemberPayPwd"] = checkMemberPayPwd;
            r["/api/Pay/getShopPaySetting"] = q => new JObject
            {
                ["recordList"] = new JArray(S.arr("shopPayTypes").Select(t => new JObject { ["payType"] = t, ["payTypeText"] = payTypeText((string)t) }))
            };
            r["/api/Trade/v4TradeList"] = tradeList;
            r["/api/Trade/tradeDetail"] = q => tradeView(settle(trade(q.Long("tradeId"))), q.Int("isPrintPointTicket") == 1);
            r["/api/Trade/getV3TradeSearchInfo"] = q => searchInfo();
            r["/api/Trade/tradePrint"] = q => { JObject t = trade(q.Long("tradeId")); t["printCount"] = q.Int("count"); return new JObject { ["tradeId"] = t["tradeId"], ["printCount"] = t["printCount"] }; };
            r["/api/Trade/refundPrint"] = q =>
            {
                JObject f = S.Refunds.Cast<JObject>().FirstOrDefault(x => x.Value<long>("refundId") == q.Long("refundId"));
                if (f == null) throw new ApiException(0, "退款记录不存在");
                f["printCount"] = q.Int("count");
                return new JObject { ["refundId"] = f["refundId"], ["printCount"] = f["printCount"] };
            };
            r["/api/Order/getBroadcast"] = q => broadcastList(S.Broadcasts.Cast<JObject>().Where(b => b.Value<int>("received") == 0).ToList());
            r["/api/StaffStat/stat"] = stat;
            r["/api/StaffStat/nearbyStatRecord"] = nearbyStatRecord;
            r["/api/StaffStat/printCount"] = printCount;
            r["/api/StaffStat/printRecordList"] = printRecordList;
        }

        // ---------------------------------------------------------------- pay codes and trades

        /// <summary>The kind of a pay code, the way the client's PayTypeUtil.getPayType reads it.</summary>
        public static string codeKind(string code)
        {
            if (String.IsNullOrEmpty(code)) return "";
            if (Regex.IsMatch(code, @"(?:^(1636)\d{14}$|^(29)\d{28}$|^(8888)\d{14}$|^(6688)\d{14}$)")) return "member_wallet";
            if (Regex.IsMatch(code, @"^1[0-9]\d{16,17}$")) return "wx_pay";
            if (Regex.IsMatch(code, @"^((25)|(26)|(27)|(28)|(29)|(30))\d{14,22}$")) return "ali_pay";
            if (Regex.IsMatch(code, @"^(62)\d{17}$")) return "union_online";
            if (Regex.IsMatch(code, @"^(0100)\d{10,20}$")) return "rmb";
            if (Regex.IsMatch(code, @"^(810086)\d{12}$")) return "hb_pay";
            return "";
        }

        public static string payTypeText(string t)
        {
            switch (t)
            {
                case "wx_pay": return "微信支付";
                case "ali_pay": return "支付宝";
                case "member_wallet": return "会员钱包";
                case "cash": return "现金";
                case "union_online": return "银联";
                case "rmb": return "数字人民币";
                case "hb_pay": return "储蓄卡";
                default: return t;
            }
        }

        static readonly Dictionary<string, string> statusTexts = new Dictionary<string, string>
        {
            { "SUCCESS", "支付成功" }, { "USERPAYING", "用户支付中" }, { "NOTPAY", "未支付" }, { "CLOSED", "已撤销" },
            { "REFUND", "已退款" }, { "PAYERROR", "支付失败" }, { "OPERATE_SUCCESS", "押金收款成功" }, { "REVOKED", "押金已撤销" }
        };
        static readonly Dictionary<string, string> moduleTexts = new Dictionary<string, string>
        {
            { "pay", "收银台收款" }, { "recharge", "会员充值" }, { "gas", "加油" }, { "wallet", "会员扣款" }, { "eatIn", "堂食" },
            { "takeOut", "外卖" }, { "selfTake", "自取" }, { "self_pay", "自助买单" }, { "reserve", "预约" }, { "deposit", "寄存" }
        };

        public static void setStatus(JObject t, string status)
        {
            t["payStatus"] = status;
            string text;
            t["payStatusText"] = statusTexts.TryGetValue(status, out text) ? text : status;
            if (status == "REFUND") t["payStatusText"] = t.Value<decimal>("refundAmount") < t.Value<decimal>("incomeAmount") ? "部分退款" : "已全额退款";
            t["isPaid"] = status == "SUCCESS" || status == "REFUND" ? 1 : 0;
        }

        public static JObject trade(long id)
        {
            JObject t = S.Trades.Cast<JObject>().FirstOrDefault(x => x.Value<long>("tradeId") == id);
            if (t == null) throw new ApiException(0, "流水不存在");
            return t;
        }

        /// <summary>A new trade (TradeData fields) in state NOTPAY, added to the trade list.</summary>
        public static JObject newTrade(JObject user, string module, string payType, decimal orderAmount, decimal unDiscount, JObject member, long codeId, string fromType)
        {
            // Trade ids have 18 digits, as the receipt's "00"+id bar code expects.
            long id = 100000000000000000L + S.newId();
            string mod;
            JObject shop = (JObject)S.Data["shop"];
            JObject t = new JObject
            {
                ["tradeId"] = id, ["id"] = id, ["merchantId"] = S.Data["merchant"]["merchantId"], ["shopId"] = shop["shopId"], ["shopName"] = shop["shopName"],
                ["userId"] = user?["userId"] ?? 0, ["merchantUserId"] = user?["userId"] ?? 0, ["realname"] = user?["realname"] ?? "", ["username"] = user?["username"] ?? "",
                ["merchantUserName"] = user?["realname"] ?? "", ["number"] = user?["number"] ?? "", ["staffNumber"] = user?["number"] ?? "", ["cellphone"] = user?["cellphone"] ?? "",
                ["memberId"] = member?["memberId"] ?? 0, ["codeId"] = codeId, ["module"] = module,
                ["content"] = moduleTexts.TryGetValue(module, out mod) ? mod : module, ["fromType"] = fromType ?? "pc_v2",
                ["payType"] = payType, ["payTypeText"] = payTypeText(payType), ["posType"] = 1, ["posTypeText"] = "收银台", ["relevancePosType"] = 0, ["type"] = 1,
                ["createTime"] = State.now(), ["payTime"] = State.now(), ["operateTime"] = State.now(), ["remark"] = "", ["payError"] = "",
                ["orderAmount"] = orderAmount, ["originProductAmount"] = orderAmount, ["noDiscountAmount"] = unDiscount, ["memberCoupon"] = 0m, ["activityCoupon"] = 0m,
                ["cardCoupon"] = 0m, ["pointDeduction"] = 0m, ["productCoupon"] = 0m, ["couponAmount"] = 0m, ["couponFee"] = 0m, ["incomeAmount"] = orderAmount,
                ["amount"] = orderAmount, ["settlementTotalFee"] = orderAmount, ["refundAmount"] = 0m, ["refundCouponAmount"] = 0m, ["refundStatus"] = 0,
                ["printCount"] = 0, ["isMixed"] = 0, ["isFromFacePay"] = 0, ["transactionId"] = (payType == "cash" ? "" : "4200" + S.digits(24)),
                ["sn"] = "", ["payAccount"] = "", ["giftCash"] = 0m, ["principalBaseCash"] = 0m, ["principalGiftCash"] = 0m,
                ["earnedPoint"] = 0m, ["usedPoint"] = 0m, ["couponIds"] = new JArray(), ["authCode"] = "", ["gunName"] = "", ["spuName"] = "", ["unit"] = "",
                ["gasPrice"] = 0m, ["gasCount"] = 0m, ["gasOilTypeText"] = "", ["invoiceUrl"] = null, ["orderId"] = 0, ["reserveOrderId"] = 0
            };
            setStatus(t, "NOTPAY");
            S.Trades.Insert(0, t);
            return t;
        }

        /// <summary>Completes a paid trade: points earned and spending for a member.</summary>
        public static void finish(JObject t)
        {
            // A deposit (pre-authorisation, posType 2) is held, not earned: OPERATE_SUCCESS, no points.
            bool deposit = t.Value<int>("posType") == 2;
            setStatus(t, deposit ? "OPERATE_SUCCESS" : "SUCCESS");
            t["payTime"] = State.now();
            JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
            if (m != null && !deposit && (string)t["module"] != "recharge")
            {
                decimal earned = Math.Floor(t.Value<decimal>("incomeAmount") * S.settingDec("pointPerYuan"));
                m["spentAmount"] = State.round(m.Value<decimal>("spentAmount") + t.Value<decimal>("incomeAmount"));
                if (earned > 0)
                {
                    S.addPoint(m, earned, S.staffById(t.Value<long>("userId")), "消费获得积分", t.Value<long>("tradeId"), "消费");
                    t["earnedPoint"] = earned;
                }
            }
        }

        /// <summary>A trade left USERPAYING settles once the configured seconds have passed.</summary>
        public static JObject settle(JObject t)
        {
            if ((string)t["payStatus"] == "USERPAYING" && State.parseTime((string)t["settleAt"]) <= DateTime.Now) finish(t);
            return t;
        }

        public static JObject tradeView(JObject t, bool pointTicket)
        {
            JObject v = (JObject)t.DeepClone();
            foreach (string k in new[] { "authCode", "couponIds", "settleAt", "earnedPoint", "usedPoint" }) v.Remove(k);
            JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
            v["memberInfo"] = S.memberView(m);
            v["refundList"] = new JArray(S.Refunds.Cast<JObject>().Where(f => f.Value<long>("tradeId") == t.Value<long>("tradeId")).Select(f => f.DeepClone()));
            v["refundId"] = S.Refunds.Cast<JObject>().Where(f => f.Value<long>("tradeId") == t.Value<long>("tradeId")).Select(f => f["refundId"].ToString()).FirstOrDefault() ?? "";
            v["consumeCouponList"] = new JArray(((JArray)t["couponIds"]).Select(id => S.arr("memberCoupons").Cast<JObject>().FirstOrDefault(c => c.Value<long>("id") == (long)id)).Where(c => c != null).Select(c => S.couponView(c)));
            v["invoiceCheck"] = new JObject { ["checkResult"] = (string)t["module"] == "gas" && m != null ? 1 : 0 };
            v["walletRecord"] = m == null ? null : new JObject { ["cardRemainAmount"] = State.money(State.remain(m)) };
            v["customForm"] = new JArray();
            v["pointTicket"] = pointTicket && t.Value<decimal>("earnedPoint") > 0
                ? new JObject { ["ticketUrl"] = "http://127.0.0.1:18080/pointTicket?tradeId=" + t["tradeId"], ["isPrint"] = 1 }
                : null;
            return v;
        }

        // ---------------------------------------------------------------- discounts

        class Discount
        {
            public decimal MemberCoupon, CardCoupon, PointDeduction, Income, Point;
            public List<JObject> Coupons = new List<JObject>();
            public JArray CardList = new JArray();
            public JArray PointList = new JArray();
            public int CanUse, CanNotUse;
            public int LevelDiscount = 100;
        }

        static List<long> selectedCards(Req q)
        {
            List<long> ids = new List<long>();
            foreach (JToken c in q.Arr("cardList"))
            {
                JToken id = c is JObject ? ((JObject)c).GetValue("cardMemberRelationId", StringComparison.OrdinalIgnoreCase) : c;
                long v;
                if (id != null && long.TryParse(id.ToString(), out v)) ids.Add(v);
            }
            return ids;
        }

        /// <summary>Member level discount, then the chosen coupons, then points, on the discountable part.</summary>
        static Discount discount(JObject member, decimal payAmount, decimal unDiscount, List<long> cardIds, bool usePoint, decimal point)
        {
            Discount d = new Discount();
            decimal rest = Math.Max(0, payAmount - Math.Max(0, unDiscount));
            if (member != null)
            {
                JObject lv = S.level(member.Value<long>("levelId")) ?? S.defaultLevel();
                d.LevelDiscount = lv.Value<int>("discount");
                d.MemberCoupon = State.round(rest * (100 - d.LevelDiscount) / 100m);
                rest -= d.MemberCoupon;
                foreach (JObject c in S.couponsOf(member.Value<long>("memberId"), true))
                {
                    JObject t = S.cardTemplate(c.Value<long>("cardInfoId"));
                    bool can = t.Value<decimal>("leastCost") <= rest && t.Value<decimal>("reduceCost") > 0 && rest > 0;
                    if (can) d.CanUse++; else d.CanNotUse++;
                    d.CardList.Add(new JObject
                    {
                        ["cardMemberRelationId"] = c["id"], ["title"] = t["title"], ["couponText"] = t["couponText"], ["limitSuperposedText"] = t["limitSuperposedText"],
                        ["leastCost"] = State.money(t.Value<decimal>("leastCost")), ["cardType"] = t["cardType"], ["canUse"] = can ? 1 : 0,
                        ["reason"] = can ? new JArray() : new JArray("未满" + State.money(t.Value<decimal>("leastCost")) + "元"),
                        ["limitSuperposed"] = t["limitSuperposed"], ["isTimeDiscountSuperpose"] = 0
                    });
                    if (cardIds.Contains(c.Value<long>("id")))
                    {
                        if (!can) throw new ApiException(0, "优惠券【" + t["title"] + "】不满足使用条件");
                        d.Coupons.Add(c);
                    }
                }
                foreach (long id in cardIds)
                {
                    if (!d.Coupons.Any(c => c.Value<long>("id") == id)) throw new ApiException(0, "优惠券不存在或已使用");
                }
                if (d.Coupons.Count > 1 && d.Coupons.Any(c => S.cardTemplate(c.Value<long>("cardInfoId")).Value<int>("limitSuperposed") == 1))
                    throw new ApiException(0, "所选优惠券不可叠加使用");
                d.CardCoupon = Math.Min(rest, d.Coupons.Sum(c => S.cardTemplate(c.Value<long>("cardInfoId")).Value<decimal>("reduceCost")));
                rest -= d.CardCoupon;
                decimal per = S.settingDec("pointsPerYuanDeduction");
                decimal max = Math.Floor(Math.Min(member.Value<decimal>("remainPoint"), Math.Floor(rest) * per) / per) * per;
                foreach (decimal p in new[] { per, per * 5, per * 10, max }.Where(p => p > 0 && p <= max).Distinct().OrderBy(p => p))
                    d.PointList.Add(new JObject { ["spentPoint"] = (int)p, ["pointDeduction"] = p / per });
                if (usePoint && point > 0)
                {
                    if (point > max) throw new ApiException(0, "积分不足或超过可抵扣上限");
                    d.Point = point;
                    d.PointDeduction = State.round(point / per);
                }
            }
            d.Income = State.round(Math.Max(0, payAmount - d.MemberCoupon - d.CardCoupon - d.PointDeduction));
            return d;
        }

        static JObject payCardResult(JObject member, Discount d, string payType)
        {
            return new JObject
            {
                ["payType"] = payType,
                ["discountParams"] = new JObject
                {
                    ["incomeAmount"] = d.Income, ["memberCoupon"] = d.MemberCoupon, ["cardCoupon"] = d.CardCoupon, ["pointDeduction"] = d.PointDeduction,
                    ["pointDeductionDetail"] = new JObject { ["pointList"] = d.PointList },
                    ["memberCouponDetail"] = new JObject { ["discount"] = d.LevelDiscount / 10m, ["text"] = d.LevelDiscount < 100 ? "会员" + (d.LevelDiscount / 10m) + "折" : "" },
                    ["productCoupon"] = null
                },
                ["cardData"] = new JObject { ["cardList"] = d.CardList, ["canUse"] = d.CanUse, ["canNotUse"] = d.CanNotUse },
                ["memberInfo"] = member == null ? null : new JObject
                {
                    ["id"] = member["memberId"], ["cardNumber"] = member["cardNumber"], ["nickname"] = member["nickname"], ["remainAmount"] = State.money(State.remain(member))
                }
            };
        }

        /// <summary>Discount figures for a pending payment (HTTP, and socket action 1006).</summary>
        public static JToken couponStatic(Req q)
        {
            JObject member = q.Long("memberId") > 0 && (q.Int("notMember") != 1 || q.Str("module") != "gas" || q.Str("payType") == "member_wallet") ? S.member(q.Long("memberId")) : null;
            Discount d = discount(member, q.Dec("payAmount"), q.Dec("unDiscountAmount"), selectedCards(q), q.Bool("usePoint"), q.Dec("point"));
            return payCardResult(member, d, q.Str("payType"));
        }

        static JObject payResult(JObject t, JObject m)
        {
            return new JObject
            {
                ["tradeId"] = t?["tradeId"] ?? 0, ["memberId"] = m?["memberId"] ?? 0, ["payType"] = t?["payType"], ["payTypeText"] = t?["payTypeText"],
                ["payStatus"] = t?["payStatus"], ["nickname"] = m?["nickname"] ?? "", ["cellphone"] = m?["cellphone"] ?? "",
                ["member_status_text"] = m == null ? "" : (m.Value<int>("status") == 1 ? "正常" : "已退卡"),
                ["incomeAmount"] = t?["incomeAmount"] ?? 0, ["orderAmount"] = t?["orderAmount"] ?? 0, ["originProductAmount"] = t?["orderAmount"] ?? 0,
                ["memberCoupon"] = t?["memberCoupon"] ?? 0, ["cardCoupon"] = t?["cardCoupon"] ?? 0, ["pointDeduction"] = t?["pointDeduction"] ?? 0,
                ["activityCoupon"] = 0, ["couponFee"] = t?["couponAmount"] ?? 0, ["settlementTotalFee"] = t?["incomeAmount"] ?? 0,
                ["remainAmount"] = m == null ? 0 : State.remain(m), ["baseAmount"] = m?["baseAmount"] ?? 0, ["giftAmount"] = m?["giftAmount"] ?? 0,
                ["remainPoint"] = m?["remainPoint"] ?? 0, ["remainDeduction"] = m?["remainDeduction"] ?? 0
            };
        }

        static void takeAuthCode(string authCode)
        {
            if (String.IsNullOrEmpty(authCode)) return;
            if (S.UsedAuthCodes.Contains(authCode))
                throw new ApiException(0, "该付款码已使用，请顾客刷新付款码后重试", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
        }

        // ---------------------------------------------------------------- v3Micropay

        static JToken microPay(Req q)
        {
            decimal payAmount = q.Dec("payAmount");
            if (payAmount <= 0) throw new ApiException(0, "支付金额必须大于0", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
            string authCode = q.Str("authCode").Trim();
            string reqType = q.Str("payType").Trim();
            string kind = codeKind(authCode);
            string payType;
            // posType 4: consumes the deposit (posType 2) oldTradeId, paid with the deposit's own pay type.
            JObject oldTrade = null;
            if (q.Int("posType") == 4)
            {
                oldTrade = trade(q.Long("oldTradeId"));
                if (oldTrade.Value<int>("posType") != 2 || (string)oldTrade["payStatus"] != "OPERATE_SUCCESS" || oldTrade.Value<int>("relevancePosType") == 4)
                    throw new ApiException(0, "该押金流水不可消费", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
                if (payAmount > oldTrade.Value<decimal>("incomeAmount"))
                    throw new ApiException(0, "消费金额不能大于押金金额", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
                payType = (string)oldTrade["payType"];
                authCode = "";
                kind = "";
            }
            else if (authCode.Length > 0)
            {
                if (kind == "") throw new ApiException(0, "付款码无效，请扫正确的付款码", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
                payType = kind == "member_wallet" && q.Int("isAuthCodeMemberPay", -1) == 0 ? "wx_pay" : (reqType == "member_wallet" ? "member_wallet" : kind);
            }
            else
            {
                payType = reqType == "" ? "cash" : reqType;
                if (payType != "cash" && payType != "member_wallet") throw new ApiException(0, "请扫描顾客付款码", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
            }
            // A wallet payment chosen by member (not by a member code) does not consume the scanned code.
            string consumedCode = payType == "member_wallet" && kind != "member_wallet" ? "" : authCode;
            takeAuthCode(consumedCode);

            JObject member = null;
            if (payType == "member_wallet")
            {
                member = kind == "member_wallet" ? S.memberByCode(authCode) : S.memberById(q.Long("memberId"));
                if (member == null) throw new ApiException(0, "会员不存在或会员码无效", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
            }
            else if ((q.Int("notMember") != 1 || q.Str("module") != "gas") && q.Long("memberId") > 0)
            {
                member = S.member(q.Long("memberId"));
            }
            if (member != null && member.Value<int>("status") != 1) throw new ApiException(0, "该会员已退卡", new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });

            string module = q.Str("module");
            JObject gun = null, category = null;
            if (q.Long("gunId") > 0)
            {
                foreach (JObject c in S.arr("gas"))
                    foreach (JObject g in (JArray)c["gunList"])
                        if (g.Value<long>("gunId") == q.Long("gunId")) { gun = g; category = c; }
                if (gun == null) throw new ApiException(0, "油枪不存在");
                JArray limits = (JArray)category["payTypeList"];
                if (limits.Count > 0 && !limits.Any(l => (string)l["key"] == payType))
                    throw new ApiException(0, category["productName"] + "仅支持" + String.Join("、", limits.Select(l => (string)l["payTypeText"])), new JObject { ["tradeId"] = 0, ["payStatus"] = "PAYERROR" });
                module = "gas";
            }
            if (String.IsNullOrEmpty(module)) module = "pay";

            List<long> cards = selectedCards(q);
            if (q.Int("checkMember") == 1 && member != null && cards.Count == 0)
            {
                Discount first = discount(member, payAmount, q.Dec("unDiscountAmount"), cards, false, 0);
                if (first.CanUse > 0) throw new ApiException(-6, "会员有可用优惠券，请选择", payCardResult(member, first, payType));
            }
            Discount d = discount(member, payAmount, q.Dec("unDiscountAmount"), cards, q.Bool("usePoint"), q.Dec("point"));
            if (payType == "member_wallet" && State.remain(member) < d.Income)
            {
                JObject res = payResult(null, member);
                res["payType"] = "member_wallet";
                res["payStatus"] = "NOTPAY";
                res["incomeAmount"] = d.Income;
                res["orderAmount"] = payAmount;
                throw new ApiException(-4, "会员余额不足（余额" + State.money(State.remain(member)) + "元），请使用微信或支付宝付款", res);
            }

            JObject user = q.User;
            if (q.Long("operateUserId") > 0 && S.staffById(q.Long("operateUserId")) != null) user = S.staffById(q.Long("operateUserId"));
            JObject t = newTrade(user, module, payType, payAmount, q.Dec("unDiscountAmount"), member, q.Long("codeId"), q.Str("fromType"));
            t["merchantUserId"] = q.User["userId"];
            t["remark"] = q.Str("remark");
            t["posType"] = q.Int("posType", 1) == 0 ? 1 : q.Int("posType", 1);
            t["posTypeText"] = t.Value<int>("posType") == 2 ? "押金收款" : (t.Value<int>("posType") == 4 ? "押金消费" : "收银台");
            if (oldTrade != null)
            {
                t["oldTradeId"] = oldTrade["tradeId"];
                oldTrade["relevancePosType"] = 4;
            }
            t["isFromFacePay"] = q.Int("isFromFacePay");
            t["authCode"] = consumedCode;
            t["memberCoupon"] = d.MemberCoupon;
            t["cardCoupon"] = d.CardCoupon;
            t["pointDeduction"] = d.PointDeduction;
            t["couponAmount"] = t["couponFee"] = d.MemberCoupon + d.CardCoupon + d.PointDeduction;
            t["incomeAmount"] = t["amount"] = t["settlementTotalFee"] = d.Income;
            if (gun != null)
            {
                t["gunName"] = gun["gunName"];
                t["spuName"] = category["productName"];
                t["gasOilTypeText"] = category["productName"];
                t["unit"] = gun["unit"];
                t["gasPrice"] = State.round(gun.Value<decimal>("price") * d.Income / payAmount); // 优惠单价: paid per litre sold
                t["originalPrice"] = gun["price"];
                t["gasCount"] = Math.Round(payAmount / gun.Value<decimal>("price"), 2);
            }
            if (consumedCode.Length > 0) S.UsedAuthCodes.Add(consumedCode);
            foreach (JObject c in d.Coupons)
            {
                c["status"] = 1;
                c["useTime"] = State.unix(DateTime.Now);
                c["useTimeText"] = State.now();
                c["tradeId"] = t["tradeId"];
                ((JArray)t["couponIds"]).Add(c["id"]);
            }
            if (d.Point > 0)
            {
                S.addPoint(member, -d.Point, q.User, "积分抵扣" + State.money(d.PointDeduction) + "元", t.Value<long>("tradeId"), "消费抵扣");
                t["usedPoint"] = d.Point;
            }
            if (payType == "member_wallet")
            {
                decimal fromBase = Math.Min(member.Value<decimal>("baseAmount"), d.Income);
                decimal fromGift = d.Income - fromBase;
                S.addWallet(member, -fromBase, -fromGift, "消费", t.Value<long>("tradeId"), q.User);
                t["principalBaseCash"] = fromBase;
                t["principalGiftCash"] = fromGift;
                t["giftCash"] = fromGift;
            }
            if (oldTrade == null && payType != "cash" && payType != "member_wallet" && d.Income >= S.settingDec("userPayingAbove"))
            {
                setStatus(t, "USERPAYING");
                t["settleAt"] = State.fmt(DateTime.Now.AddSeconds((double)S.settingDec("userPayingSeconds")));
                throw new ApiException(0, "用户支付中，请等待顾客输入密码", payResult(t, member));
            }
            finish(t);
            return payResult(t, member);
        }

        // ---------------------------------------------------------------- recharge

        static JToken recharge(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            if (m.Value<int>("status") != 1) throw new ApiException(0, "该会员已退卡");
            string authCode = q.Str("authCode").Trim();
            string payType = authCode.Length > 0 ? codeKind(authCode) : (q.Str("payType") == "" ? "cash" : q.Str("payType"));
            if (authCode.Length > 0 && payType == "") throw new ApiException(0, "付款码无效，请扫正确的付款码");
            if (payType == "member_wallet") throw new ApiException(0, "会员充值不可用会员支付");
            takeAuthCode(authCode);
            decimal baseCash, giftCash, giftPoint = 0;
            long upgrade = 0;
            JObject pkg = null;
            if (q.Long("rechargeId") > 0)
            {
                pkg = S.arr("rechargePackages").Cast<JObject>().FirstOrDefault(p => p.Value<long>("rechargeId") == q.Long("rechargeId"));
                if (pkg == null) throw new ApiException(0, "充值套餐不存在");
                baseCash = pkg.Value<decimal>("baseCash");
                giftCash = pkg.Value<decimal>("giftCash");
                giftPoint = pkg.Value<decimal>("giftPoint");
                upgrade = pkg.Value<long>("upgradeMemberLevelId");
            }
            else
            {
                baseCash = q.Dec("amount");
                giftCash = q.Dec("giftAmount");
            }
            if (baseCash <= 0) throw new ApiException(0, "充值金额必须大于0");
            if (giftCash < 0) throw new ApiException(0, "赠送金额不能小于0");
            JObject t = newTrade(q.User, "recharge", payType, baseCash, 0, m, q.Long("codeId"), q.Str("fromType"));
            t["remark"] = q.Str("remark");
            t["giftCash"] = giftCash;
            t["principalBaseCash"] = baseCash;
            t["principalGiftCash"] = giftCash;
            t["authCode"] = authCode;
            if (authCode.Length > 0) S.UsedAuthCodes.Add(authCode);
            S.addWallet(m, baseCash, giftCash, pkg == null ? "自定义充值" : "套餐充值:" + pkg["introduce"], t.Value<long>("tradeId"), q.User);
            if (giftPoint > 0) S.addPoint(m, giftPoint, q.User, "充值赠送积分", t.Value<long>("tradeId"), "充值");
            if (upgrade > 0 && S.level(upgrade) != null && S.level(upgrade).Value<int>("levelSort") > (S.level(m.Value<long>("levelId")) ?? S.defaultLevel()).Value<int>("levelSort"))
                m["levelId"] = upgrade;
            finish(t);
            JObject res = payResult(t, m);
            res["baseAmount"] = baseCash;
            res["giftAmount"] = giftCash;
            return res;
        }

        static JToken checkMemberPayPwd(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            string pwd = (string)m["walletPwd"] ?? "";
            if (pwd.Length > 0 && pwd != q.Str("pwd")) throw new ApiException(0, "会员支付密码错误");
            return new JObject { ["memberId"] = m["memberId"], ["check"] = 1 };
        }

        // ---------------------------------------------------------------- refund

        /// <summary>Refunds part or all of a paid trade; never more than paid less what was refunded.</summary>
        public static JObject refundTrade(JObject t, decimal fee, JObject user, string remark, string fromType)
        {
            settle(t);
            string st = (string)t["payStatus"];
            if (st != "SUCCESS" && st != "REFUND" && st != "OPERATE_SUCCESS") throw new ApiException(0, "该流水状态为【" + t["payStatusText"] + "】，不可退款");
            if (fee <= 0) throw new ApiException(0, "退款金额必须大于0");
            decimal left = t.Value<decimal>("incomeAmount") - t.Value<decimal>("refundAmount");
            if (fee > left) throw new ApiException(0, "退款金额不能大于可退金额（可退" + State.money(left) + "元）");
            JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
            decimal income = t.Value<decimal>("incomeAmount");
            if ((string)t["module"] == "recharge" && m != null)
            {
                // Taking back a top-up: its gift part goes with it in proportion.
                decimal gift = income > 0 ? State.round(t.Value<decimal>("principalGiftCash") * fee / income) : 0;
                if (m.Value<decimal>("baseAmount") < fee || m.Value<decimal>("giftAmount") < gift) throw new ApiException(0, "会员余额不足，无法退回该充值");
                S.addWallet(m, -fee, -gift, "充值退款", t.Value<long>("tradeId"), user);
            }
            else if ((string)t["payType"] == "member_wallet" && m != null)
            {
                decimal baseBack = Math.Min(fee, t.Value<decimal>("principalBaseCash") - t.Value<decimal>("refundedBase"));
                S.addWallet(m, baseBack, fee - baseBack, "消费退款", t.Value<long>("tradeId"), user);
                t["refundedBase"] = t.Value<decimal>("refundedBase") + baseBack;
            }
            if (m != null && t.Value<decimal>("earnedPoint") > 0 && income > 0)
            {
                decimal back = Math.Floor(t.Value<decimal>("earnedPoint") * fee / income);
                back = Math.Min(back, m.Value<decimal>("remainPoint"));
                if (back > 0) S.addPoint(m, -back, user, "退款扣回积分", t.Value<long>("tradeId"), "退款");
            }
            if (m != null && (string)t["module"] != "recharge" && st != "OPERATE_SUCCESS") m["spentAmount"] = State.round(m.Value<decimal>("spentAmount") - fee);
            t["refundAmount"] = t.Value<decimal>("refundAmount") + fee;
            bool full = t.Value<decimal>("refundAmount") >= income;
            t["refundStatus"] = full ? 2 : 1;
            t["refundTime"] = State.now();
            // A full refund gives back the coupons and points the trade used.
            if (full)
            {
                foreach (JToken id in (JArray)t["couponIds"])
                {
                    JObject c = S.arr("memberCoupons").Cast<JObject>().FirstOrDefault(x => x.Value<long>("id") == (long)id);
                    if (c != null) c["status"] = 0;
                }
                if (m != null && t.Value<decimal>("usedPoint") > 0) S.addPoint(m, t.Value<decimal>("usedPoint"), user, "退款退回抵扣积分", t.Value<long>("tradeId"), "退款");
            }
            setStatus(t, st == "OPERATE_SUCCESS" ? "REVOKED" : "REFUND");
            JObject f = new JObject
            {
                ["refundId"] = S.newId(), ["tradeId"] = t["tradeId"], ["merchantId"] = t["merchantId"], ["shopId"] = t["shopId"], ["userId"] = user?["userId"] ?? 0,
                ["memberId"] = t["memberId"], ["wordRecordId"] = 0, ["module"] = t["module"], ["module_text"] = t["content"], ["fromType"] = fromType ?? "pc_v2",
                ["from_type_text"] = "收银台", ["refundAmount"] = fee, ["refundStatus"] = 1, ["refund_status_text"] = "退款成功", ["refundMessage"] = "",
                ["refundTime"] = State.now(), ["createTime"] = State.now(), ["retryTime"] = "", ["remark"] = remark ?? "", ["printCount"] = 0,
                ["posType"] = t["posType"], ["posTypeText"] = t["posTypeText"], ["codeId"] = t["codeId"], ["userInfo"] = S.userInfo(user)
            };
            S.Refunds.Insert(0, f);
            return f;
        }

        static JToken refund(Req q)
        {
            JObject t = trade(q.Long("tradeId"));
            JObject f = refundTrade(t, q.Dec("refundFee"), q.User, q.Str("remark"), q.Str("fromType"));
            JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
            return new JObject
            {
                ["tradeRefundId"] = f["refundId"], ["refundInfo"] = f.DeepClone(), ["userInfo"] = S.userInfo(q.User), ["memberInfo"] = S.memberView(m),
                ["useCardList"] = new JArray(), ["giftCardList"] = new JArray(), ["useTimesCardList"] = new JArray()
            };
        }

        // ---------------------------------------------------------------- trade list

        static List<string> filterKeys(Req q, string name)
        {
            return q.Arr(name).Select(x => x is JObject ? (string)(((JObject)x).GetValue("key", StringComparison.OrdinalIgnoreCase)) : x.ToString())
                .Where(x => !String.IsNullOrEmpty(x) && x != "all").ToList();
        }

        static JToken tradeList(Req q)
        {
            IEnumerable<JObject> all = S.Trades.Cast<JObject>().Select(settle);
            DateTime? start = State.parseTime(q.Str("startTime")), end = State.parseTime(q.Str("endTime"));
            if (start != null) all = all.Where(t => State.parseTime((string)t["createTime"]) >= start);
            if (end != null) all = all.Where(t => State.parseTime((string)t["createTime"]) <= end);
            if (q.Long("tradeId") > 0) all = all.Where(t => t.Value<long>("tradeId") == q.Long("tradeId"));
            if (q.Long("memberId") > 0) all = all.Where(t => t.Value<long>("memberId") == q.Long("memberId"));
            if (q.Str("mode").Length > 0) all = all.Where(t => (string)t["module"] == q.Str("mode"));
            if (q.Str("fromType").Length > 0) all = all.Where(t => (string)t["fromType"] == q.Str("fromType"));
            if (q.Str("refundStatus").Length > 0) all = all.Where(t => t["refundStatus"].ToString() == q.Str("refundStatus"));
            if (q.Str("beginAmount").Length > 0) all = all.Where(t => t.Value<decimal>("orderAmount") >= q.Dec("beginAmount"));
            if (q.Str("endAmount").Length > 0) all = all.Where(t => t.Value<decimal>("orderAmount") <= q.Dec("endAmount"));
            // relevancePosType 2 (ChildAuthorization): deposits (posType 2) still held, i.e. neither consumed (relevancePosType 4) nor revoked.
            if (q.Int("relevancePosType", -1) == 2) all = all.Where(t => t.Value<int>("posType") == 2 && (string)t["payStatus"] == "OPERATE_SUCCESS" && t.Value<int>("relevancePosType") != 4);
            else if (q.Has("relevancePosType")) all = all.Where(t => t.Value<int>("relevancePosType") == q.Int("relevancePosType"));
            List<string> types = filterKeys(q, "payTypeList"), statuses = filterKeys(q, "payStatusList"), staff = filterKeys(q, "staffList"), spu = filterKeys(q, "spuList");
            if (types.Count > 0) all = all.Where(t => types.Contains((string)t["payType"]));
            if (statuses.Count > 0) all = all.Where(t => statuses.Contains((string)t["payStatus"]));
            if (staff.Count > 0) all = all.Where(t => staff.Contains(t["userId"].ToString()));
            if (spu.Count > 0) all = all.Where(t => spu.Contains((string)t["module"]) || spu.Contains((string)t["spuName"]));
            string search = q.Str("search").Trim();
            if (search.Length > 0)
            {
                all = all.Where(t =>
                {
                    JObject m = t.Value<long>("memberId") > 0 ? S.memberById(t.Value<long>("memberId")) : null;
                    return t["tradeId"].ToString().Contains(search) || ((string)t["transactionId"]).Contains(search) || ((string)t["remark"]).Contains(search)
                        || (m != null && (((string)m["cellphone"]).Contains(search) || ((string)m["cardNumber"]).Contains(search) || ((string)m["nickname"]).Contains(search)));
                });
            }
            List<JObject> list = all.ToList();
            List<JObject> paid = list.Where(t => t.Value<int>("isPaid") == 1).ToList();
            JObject result = State.page(new JArray(list.Select(t => tradeView(t, false))), q, "tradeList", "moreTradeList");
            result["sumInfo"] = new JObject
            {
                ["orderAmount"] = State.money(paid.Sum(t => t.Value<decimal>("orderAmount"))), ["orderCount"] = paid.Count.ToString(),
                ["incomeAmount"] = State.money(paid.Sum(t => t.Value<decimal>("incomeAmount"))), ["incomeCount"] = paid.Count.ToString(),
                ["refundAmount"] = State.money(paid.Sum(t => t.Value<decimal>("refundAmount"))), ["refundCount"] = paid.Count(t => t.Value<decimal>("refundAmount") > 0).ToString()
            };
            return result;
        }

        static JObject searchInfo()
        {
            Func<string, string, JObject> f = (k, v) => new JObject { ["key"] = k, ["value"] = v, ["selected"] = false };
            return new JObject
            {
                ["payStatusList"] = new JArray(new[] { "SUCCESS", "USERPAYING", "NOTPAY", "REFUND", "CLOSED" }.Select(k => f(k, statusTexts[k]))),
                ["payTypeList"] = new JArray(new[] { "wx_pay", "ali_pay", "member_wallet", "cash", "union_online", "rmb", "hb_pay" }.Select(k => f(k, payTypeText(k)))),
                ["posTypeList"] = new JArray(f("1", "收银台"), f("2", "POS扫码"), f("3", "自助买单")),
                ["spuList"] = new JArray(moduleTexts.Select(kv => f(kv.Key, kv.Value)))
            };
        }

        public static JObject broadcastList(List<JObject> items)
        {
            return new JObject
            {
                ["taskId"] = items.Count == 0 ? 0 : items.Max(b => b.Value<long>("taskId")),
                ["broadcastList"] = new JArray(items.Select(b => new JObject
                {
                    ["id"] = b["id"], ["tradeInfoId"] = b["tradeInfoId"], ["content"] = b["content"], ["data"] = tradeView(trade(b.Value<long>("tradeInfoId")), false)
                }))
            };
        }

        // ---------------------------------------------------------------- hand-over totals

        static JObject settleAccount(IEnumerable<JObject> trades, DateTime start, DateTime end, long codeId, string typeText)
        {
            List<JObject> list = trades.Where(t => t.Value<int>("isPaid") == 1).ToList();
            List<JObject> refunds = S.Refunds.Cast<JObject>().Where(f => list.Any(t => t.Value<long>("tradeId") == f.Value<long>("tradeId"))).ToList();
            Func<IEnumerable<JObject>, string, JArray> rows = (src, field) => new JArray(src.GroupBy(t => (string)t["payType"]).Select(g =>
                new JArray(payTypeText(g.Key), g.Count().ToString(), State.money(g.Sum(t => t.Value<decimal>(field))))));
            JArray refundRows = new JArray(refunds.GroupBy(f => (string)trade(f.Value<long>("tradeId"))["payType"]).Select(g =>
                new JArray(payTypeText(g.Key), g.Count().ToString(), State.money(g.Sum(f => f.Value<decimal>("refundAmount"))))));
            decimal order = list.Sum(t => t.Value<decimal>("orderAmount")), income = list.Sum(t => t.Value<decimal>("incomeAmount"));
            decimal refund = refunds.Sum(f => f.Value<decimal>("refundAmount")), coupon = list.Sum(t => t.Value<decimal>("couponAmount"));
            List<JObject> recharges = list.Where(t => (string)t["module"] == "recharge").ToList();
            JArray recordList = new JArray(
                new JObject { ["title"] = "收款统计", ["item"] = new JArray(new JObject { ["subTitle"] = new JArray("支付方式", "笔数", "实收"), ["detail"] = rows(list, "incomeAmount") }) },
                new JObject { ["title"] = "退款统计", ["item"] = new JArray(new JObject { ["subTitle"] = new JArray("支付方式", "笔数", "退款"), ["detail"] = refundRows }) },
                new JObject { ["title"] = "充值统计", ["item"] = new JArray(new JObject { ["subTitle"] = new JArray("支付方式", "笔数", "充值"), ["detail"] = rows(recharges, "incomeAmount") }) });
            return new JObject
            {
                ["statRecordId"] = 0, ["codeId"] = codeId, ["acountTypeText"] = typeText, ["startTime"] = State.fmt(start), ["endTime"] = State.fmt(end),
                ["recordList"] = recordList,
                ["sumInfo"] = new JObject
                {
                    ["totalOrderAmount"] = State.money(order), ["totalIncomeAmount"] = State.money(income - refund), ["totalRefundAmount"] = State.money(refund),
                    ["totalCouponAmount"] = State.money(coupon), ["totalIncomeCount"] = list.Count, ["count"] = list.Count, ["amount"] = State.money(income - refund),
                    ["totalPoundageAmount"] = "0.00", ["totalSettleAmount"] = State.money(income - refund),
                    ["totalRechargeAmount"] = State.money(recharges.Sum(t => t.Value<decimal>("incomeAmount"))),
                    ["totalRechargeGiftAmount"] = State.money(recharges.Sum(t => t.Value<decimal>("giftCash"))),
                    ["totalMemberRemainAmount"] = State.money(S.arr("members").Cast<JObject>().Sum(m => State.remain(m))),
                    ["totalMemberRemainPoint"] = S.arr("members").Cast<JObject>().Sum(m => m.Value<decimal>("remainPoint")).ToString("0"),
                    ["totalChannelIncomeAmount"] = State.money(list.Where(t => (string)t["payType"] != "cash" && (string)t["payType"] != "member_wallet").Sum(t => t.Value<decimal>("incomeAmount"))),
                    ["totalChannelSettlementAmount"] = State.money(list.Where(t => (string)t["payType"] != "cash" && (string)t["payType"] != "member_wallet").Sum(t => t.Value<decimal>("incomeAmount"))),
                    ["isShowOrderAmount"] = true, ["isShowCouponAmount"] = true, ["isShowRefundAmount"] = true, ["isShowIncomeAmount"] = true,
                    ["isShowPoundageAmount"] = false, ["isShowSettlementAmount"] = true, ["isShowRechargeAmount"] = true, ["isShowRechargeGiftAmount"] = true,
                    ["isShowMemberRemainAmount"] = true, ["isShowMemberRemainPoint"] = true, ["isShowChannelIncome"] = true, ["isShowChannelSettlement"] = true
                }
            };
        }

        static IEnumerable<JObject> tradesBetween(DateTime start, DateTime end, List<string> staff)
        {
            return S.Trades.Cast<JObject>().Select(settle).Where(t =>
            {
                DateTime c = State.parseTime((string)t["createTime"]).Value;
                return c >= start && c <= end && (staff.Count == 0 || staff.Contains(t["userId"].ToString()));
            });
        }

        static JToken stat(Req q)
        {
            DateTime start = State.parseTime(q.Str("startTime")) ?? DateTime.Today, end = State.parseTime(q.Str("endTime")) ?? DateTime.Now;
            if (end < start) throw new ApiException(0, "结束时间不能早于开始时间");
            return settleAccount(tradesBetween(start, end, filterKeys(q, "staffList")), start, end, q.Long("codeId"), "结算");
        }

        /// <summary>Hand-over preview: the user's trades since the last hand-over (or the start of the day).</summary>
        static JToken nearbyStatRecord(Req q)
        {
            long userId = q.User.Value<long>("userId");
            DateTime start;
            if (!S.LastHandover.TryGetValue(userId, out start)) start = DateTime.Today;
            DateTime end = DateTime.Now;
            JObject data = settleAccount(tradesBetween(start, end, new List<string> { userId.ToString() }), start, end, q.Long("codeId"), "交班");
            long id = S.newId();
            data["statRecordId"] = id;
            JObject rec = new JObject
            {
                ["statRecordId"] = id, ["merchantId"] = S.Data["merchant"]["merchantId"], ["shopId"] = S.Data["shop"]["shopId"], ["userid"] = userId,
                ["codeId"] = q.Long("codeId"), ["sn"] = q.Str("sn"), ["startTime"] = State.fmt(start), ["endTime"] = State.fmt(end), ["createTime"] = State.now(),
                ["realname"] = q.User["realname"], ["username"] = q.User["username"], ["number"] = q.User["number"], ["cellphone"] = q.User["cellphone"],
                ["type"] = 1, ["printCount"] = 0, ["committed"] = false, ["allAmount"] = data["sumInfo"]["totalIncomeAmount"], ["data"] = data
            };
            S.StatRecords.Insert(0, rec);
            return new JObject
            {
                ["statRecordId"] = id, ["merchantId"] = rec["merchantId"], ["shopId"] = rec["shopId"], ["userid"] = userId,
                ["startTime"] = rec["startTime"], ["endTime"] = rec["endTime"], ["data"] = data.DeepClone(), ["isCurrent"] = 1
            };
        }

        /// <summary>Commits a hand-over: the next one starts where this one ended.</summary>
        static JToken printCount(Req q)
        {
            JObject rec = S.StatRecords.Cast<JObject>().FirstOrDefault(r => r.Value<long>("statRecordId") == q.Long("statRecordId"));
            if (rec == null) throw new ApiException(0, "交班记录不存在");
            if (rec.Value<long>("userid") != q.User.Value<long>("userId")) throw new ApiException(0, "只能提交本人的交班记录");
            rec["printCount"] = rec.Value<int>("printCount") + 1;
            if (!rec.Value<bool>("committed"))
            {
                rec["committed"] = true;
                S.LastHandover[rec.Value<long>("userid")] = State.parseTime((string)rec["endTime"]).Value;
            }
            return new JObject { ["statRecordId"] = rec["statRecordId"], ["printCount"] = rec["printCount"] };
        }

        static JToken printRecordList(Req q)
        {
            DateTime start = State.parseTime(q.Str("startTime")) ?? DateTime.MinValue, end = State.parseTime(q.Str("endTime")) ?? DateTime.MaxValue;
            List<string> staff = filterKeys(q, "staffList");
            JArray list = new JArray(S.StatRecords.Cast<JObject>().Where(r => r.Value<bool>("committed")
                && State.parseTime((string)r["createTime"]) >= start && State.parseTime((string)r["createTime"]) <= end
                && (q.Long("codeId") == 0 || r.Value<long>("codeId") == q.Long("codeId"))
                && (staff.Count == 0 || staff.Contains(r["userid"].ToString()))).Select(r =>
                {
                    JObject v = (JObject)r.DeepClone();
                    v.Remove("data");
                    v.Remove("committed");
                    v["statInfo"] = new JObject { ["status"] = 1, ["message"] = "", ["data"] = r["data"].DeepClone() };
                    return v;
                }));
            return State.page(list, q, "recordList", "moreRecordList");
        }
    }
}
