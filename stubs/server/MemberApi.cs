// Part of the merchant back-end stand-in (see Program.cs): members, their wallets, points, coupons and times cards.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    static class MemberApi
    {
        static State S { get { return State.I; } }

        public static void register()
        {
            var r = Program.Routes;
            r["/api/Member/memberList"] = q => State.page(new JArray(find(q.Str("search"), false).Select(m => S.memberView(m))), q, "memberList", "moreMemberList");
            r["/api/Member/searchMemberList"] = q =>
            {
                if (q.Str("search").Trim().Length == 0) throw new ApiException(0, "请输入会员手机号、卡号或会员码");
                List<JObject> list = find(q.Str("search"), true);
                return new JObject { ["index"] = 1, ["pageCount"] = list.Count, ["totalCount"] = list.Count, ["memberList"] = new JArray(list.Select(m => S.memberView(m))), ["moreMemberList"] = new JArray() };
            };
            r["/api/Member/memberDetail"] = q => S.memberView(S.member(q.Long("memberId")));
            r["/api/Member/memberLevelList"] = q => new JArray(S.arr("memberLevels").Select(l => l.DeepClone()));
            r["/api/Member/changeMemberLevel"] = changeLevel;
            r["/api/Member/modifyMember"] = modifyMember;
            r["/api/Member/modifyWallet"] = modifyWallet;
            r["/api/Member/modifyTimesCard"] = modifyTimesCard;
            r["/api/Member/modifyPoint"] = modifyPoint;
            r["/api/Member/modifyDeduction"] = modifyDeduction;
            r["/api/Member/pointList"] = q => State.page(new JArray(S.PointRecords.Cast<JObject>().Where(p => p.Value<long>("memberId") == S.member(q.Long("memberId")).Value<long>("memberId")).Select(p => p.DeepClone())), q, "pointList", "morePointList");
            r["/api/Member/deductionList"] = q => State.page(new JArray(S.DeductionRecords.Cast<JObject>().Where(p => p.Value<long>("memberId") == S.member(q.Long("memberId")).Value<long>("memberId")).Select(p => p.DeepClone())), q, "deductionList", "moreDeductionList");
            r["/api/Member/walletList"] = q => State.page(new JArray(S.WalletRecords.Cast<JObject>().Where(p => p.Value<long>("memberId") == S.member(q.Long("memberId")).Value<long>("memberId")).Select(p => p.DeepClone())), q, "walletList", "moreWalletList");
            r["/api/Member/cardList"] = q => State.page(new JArray(S.couponsOf(S.member(q.Long("memberId")).Value<long>("memberId"), false).OrderBy(c => c.Value<int>("status")).Select(c => S.couponView(c))), q, "cardList", "moreCardList");
            r["/api/Member/consumeList"] = q =>
            {
                long id = S.member(q.Long("memberId")).Value<long>("memberId");
                List<JObject> list = S.Trades.Cast<JObject>().Where(t => t.Value<long>("memberId") == id).ToList();
                JObject o = State.page(new JArray(list.Select(t => PayApi.tradeView(t, false))), q, "tradeList", "moreTradeList");
                o["sumAmount"] = State.money(list.Where(t => t.Value<int>("isPaid") == 1 && (string)t["module"] != "recharge").Sum(t => t.Value<decimal>("incomeAmount") - t.Value<decimal>("refundAmount")));
                return o;
            };
            r["/api/Member/getTimesCard"] = q => State.page(new JArray(timesCards(S.member(q.Long("memberId")).Value<long>("memberId")).Select(t => S.timesCardView(t))), q, "cardList");
            r["/api/Member/cashCardList"] = q => State.page(new JArray(S.arr("cashCards").Cast<JObject>().Where(c => c.Value<long>("memberId") == S.member(q.Long("memberId")).Value<long>("memberId")).Select(c => new JObject
            {
                ["couponId"] = c["couponId"], ["stockId"] = c["stockId"], ["stockName"] = c["stockName"], ["description"] = c["description"], ["couponTypeText"] = c["couponTypeText"],
                ["couponAmount"] = c["couponAmount"], ["transactionMinimum"] = c["transactionMinimum"],
                ["availableBeginTime"] = State.fmt(S.StartTime.Date), ["availableEndTime"] = State.fmt(S.StartTime.Date.AddDays(30))
            })), q, "cardList");
            r["/api/Member/getTimesCardRecord"] = timesCardRecords;
            r["/api/Member/rechargeList"] = q => new JObject { ["rechargeList"] = new JArray(S.arr("rechargePackages").Cast<JObject>().OrderBy(p => p.Value<int>("sort")).Select(p => rechargeView(p))) };
            r["/api/Member/getRechargeByAmount"] = q =>
            {
                JObject best = S.arr("rechargePackages").Cast<JObject>().FirstOrDefault(p => p.Value<decimal>("baseCash") == q.Dec("amount"));
                if (best == null) throw new ApiException(0, "没有匹配的充值套餐");
                return new JObject { ["rechargeData"] = rechargeView(best) };
            };
            r["/api/Member/getMemberWalletCard"] = q => new JArray(S.walletCard(S.member(q.Long("memberId"))));
            r["/api/Member/logoutMember"] = logoutMember;
            r["/api/Member/resetWalletPwd"] = resetWalletPwd;
            r["/api/Member/reportLossEntityCard"] = reportLoss;
            r["/api/Member/issueCard"] = issueCard;
            r["/api/Member/giveGiftCard"] = giveGiftCard;
            r["/api/Member/pointTicket"] = q =>
            {
                if (q.Int("point") <= 0) throw new ApiException(0, "积分必须大于0");
                long id = S.newId();
                S.Data["pointTickets"] = S.Data["pointTickets"] ?? new JArray();
                ((JArray)S.Data["pointTickets"]).Add(new JObject { ["id"] = id, ["point"] = q.Int("point"), ["userId"] = q.User["userId"], ["createTime"] = State.now() });
                return new JObject { ["ticketUrl"] = "http://127.0.0.1:18080/pointTicket?id=" + id + "&point=" + q.Int("point"), ["isPrint"] = 1 };
            };
            r["/api/Member/timesCardPrint"] = q =>
            {
                JObject rec = S.TimesRecords.Cast<JObject>().FirstOrDefault(x => x.Value<long>("recordId") == q.Long("recordId"));
                if (rec == null) throw new ApiException(0, "核销记录不存在");
                rec["printCount"] = q.Int("count");
                return new JObject { ["recordId"] = rec["recordId"], ["printCount"] = rec["printCount"] };
            };
            r["/api/Card/cardList"] = q => State.page(new JArray(S.arr("cardTemplates").Cast<JObject>().Select(t => new JObject
            {
                ["cardInfoId"] = t["cardInfoId"], ["title"] = t["title"], ["cardType"] = t["cardType"], ["cardTypeText"] = t["cardTypeText"], ["reduceCost"] = State.money(t.Value<decimal>("reduceCost")),
                ["leastCost"] = t["leastCost"], ["description"] = t["description"], ["couponText"] = t["couponText"], ["effectiveTime"] = t["effectiveTime"],
                ["limitSuperposedText"] = t["limitSuperposedText"], ["couponNumber"] = 1, ["cardStatus"] = 0
            })), q, "cardList", "moreCardList");
            r["/api/Card/timesCardList"] = q => State.page(new JArray(S.arr("timesCardTemplates").Cast<JObject>().Select(t => new JObject
            {
                ["timesId"] = t["timesId"], ["cardInfoId"] = t["cardInfoId"], ["title"] = t["title"], ["timeNum"] = t["timeNum"], ["num"] = t["timeNum"], ["remainTimes"] = t["timeNum"],
                ["timeSalePrice"] = t["timeSalePrice"], ["unit"] = t["unit"], ["day"] = t["day"], ["timeDay"] = t["day"], ["systemType"] = t["systemType"], ["isInfinite"] = t["isInfinite"]
            })), q, "cardList");
            r["/api/Card/consumeCode"] = consumeCode;
            r["/api/Card/consumeList"] = consumeList;
            r["/api/Card/getTimesCardByCode"] = timesCardByCode;
            r["/api/Card/consumeTimesCard"] = consumeTimesCard;
            r["/api/Card/refreshGetCardUrl"] = q =>
            {
                JObject t = S.cardTemplate(q.Long("cardInfoId"));
                if (t == null) throw new ApiException(0, "卡券不存在");
                return new JObject { ["url"] = "http://127.0.0.1:18080/getCard?cardInfoId=" + t["cardInfoId"] + "&nonce=" + S.token() };
            };
        }

        /// <summary>Members matching phone, card number, member code, entity/chip number or name.</summary>
        static List<JObject> find(string search, bool exactCode)
        {
            search = (search ?? "").Trim();
            IEnumerable<JObject> all = S.arr("members").Cast<JObject>();
            if (search.Length == 0) return all.ToList();
            JObject byCode = S.memberByCode(search);
            if (byCode != null) return new List<JObject> { byCode };
            return all.Where(m => new[] { "cellphone", "cardNumber", "entityCardNumber", "chipNumber", "nickname" }
                .Any(k => { string v = (string)m[k] ?? ""; return v.Length > 0 && (exactCode && k != "nickname" ? v == search || (k == "cellphone" && v.EndsWith(search) && search.Length >= 4) : v.Contains(search)); })).ToList();
        }

        static IEnumerable<JObject> timesCards(long memberId) { return S.arr("memberTimesCards").Cast<JObject>().Where(t => t.Value<long>("memberId") == memberId); }

        static JObject rechargeView(JObject p)
        {
            JObject v = (JObject)p.DeepClone();
            v["merchantId"] = S.Data["merchant"]["merchantId"];
            v["bonusRule"] = "充" + State.money(p.Value<decimal>("baseCash")) + "送" + State.money(p.Value<decimal>("giftCash"));
            v["rechargeGiftCashCard"] = new JArray();
            v["beginTime"] = "";
            v["endTime"] = "";
            return v;
        }

        static void checkStaffPassword(Req q)
        {
            if (q.Str("password") != (string)q.User["password"]) throw new ApiException(0, "登录密码错误");
        }

        static JToken changeLevel(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            JObject lv = S.level(q.Long("levelId"));
            if (lv == null) throw new ApiException(0, "会员等级不存在");
            m["levelId"] = lv["levelId"];
            return S.memberView(m);
        }

        static JToken modifyMember(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            string phone = q.Str("cellphone").Trim();
            if (phone.Length > 0 && S.arr("members").Cast<JObject>().Any(x => x != m && (string)x["cellphone"] == phone)) throw new ApiException(0, "该手机号已被其他会员使用");
            foreach (string k in new[] { "nickname", "cellphone", "birthday", "remark" })
                if (q.Has(k)) m[k] = q.Str(k);
            return S.memberView(m);
        }

        static JObject modifyResult(JObject m, JObject trade, string remark)
        {
            return new JObject
            {
                ["memberInfo"] = S.memberView(m), ["tradeInfo"] = trade == null ? null : PayApi.tradeView(trade, false), ["remark"] = remark ?? "",
                ["remain_amount"] = State.money(State.remain(m)), ["remain_point"] = m["remainPoint"].ToString(), ["tradeId"] = trade?["tradeId"].ToString() ?? "",
                ["amount"] = trade == null ? "" : State.money(trade.Value<decimal>("orderAmount")), ["activityCoupon"] = "0.00", ["cardCoupon"] = "0.00", ["memberCoupon"] = "0.00", ["pointDeduction"] = "0.00"
            };
        }

        /// <summary>Hand adjustment of a wallet: a negative wallet value deducts (checked against the wallet password), a positive one adds.</summary>
        static JToken modifyWallet(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            if (m.Value<int>("status") != 1) throw new ApiException(0, "该会员已退卡");
            decimal wallet = q.Dec("wallet"), gift = q.Dec("giftCash");
            if (wallet == 0 && gift == 0) throw new ApiException(0, "请输入调整金额");
            if (wallet < 0 || gift < 0)
            {
                if (S.Data["shop"].Value<int>("walletUsePwd") == 1 && ((string)m["walletPwd"] ?? "").Length > 0 && q.Str("walletPwd") != (string)m["walletPwd"])
                    throw new ApiException(0, "会员支付密码错误");
                if (m.Value<decimal>("baseAmount") + wallet < 0) throw new ApiException(0, "会员本金余额不足");
                if (m.Value<decimal>("giftAmount") + gift < 0) throw new ApiException(0, "会员赠送余额不足");
            }
            decimal total = Math.Abs(wallet + gift);
            JObject t = PayApi.newTrade(q.User, wallet + gift < 0 ? "wallet" : "recharge", wallet + gift < 0 ? "member_wallet" : "cash", total, 0, m, q.Long("codeId"), q.Str("tradeFromType"));
            t["content"] = wallet + gift < 0 ? "会员扣款" : "会员赠送";
            t["remark"] = q.Str("remark");
            t["principalBaseCash"] = Math.Abs(wallet);
            t["principalGiftCash"] = Math.Abs(gift);
            t["giftCash"] = Math.Abs(gift);
            if (wallet + gift > 0) { t["incomeAmount"] = t["amount"] = t["settlementTotalFee"] = Math.Max(0, wallet); }
            S.addWallet(m, wallet, gift, wallet + gift < 0 ? "手动扣款" : "手动增加", t.Value<long>("tradeId"), q.User);
            PayApi.setStatus(t, "SUCCESS");
            return modifyResult(m, t, q.Str("remark"));
        }

        static JToken modifyTimesCard(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            JObject card = timesCards(m.Value<long>("memberId")).FirstOrDefault(t => t.Value<long>("recordId") == q.Long("recordId"));
            if (card == null) throw new ApiException(0, "次卡不存在");
            int times = q.Int("times");
            if (times == 0) throw new ApiException(0, "请输入修改次数");
            if (card.Value<int>("remainTimes") + times < 0) throw new ApiException(0, "剩余次数不足");
            card["remainTimes"] = card.Value<int>("remainTimes") + times;
            if (times > 0) card["num"] = card.Value<int>("num") + times;
            addTimesRecord(card, m, -times, q.User, times > 0 ? "手动增加" : "手动扣减", "modify");
            return S.timesCardView(card);
        }

        static JToken modifyPoint(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            decimal point = q.Dec("point");
            if (point == 0) throw new ApiException(0, "请输入积分");
            if (m.Value<decimal>("remainPoint") + point < 0) throw new ApiException(0, "会员积分不足");
            JObject rec = S.addPoint(m, point, q.User, q.Str("remark"), 0, "收银台调整");
            JObject pr = (JObject)rec.DeepClone();
            pr["memberData"] = S.memberView(m);
            return new JObject { ["pointRecord"] = pr, ["memberInfo"] = S.memberView(m) };
        }

        static JToken modifyDeduction(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            decimal d = q.Dec("deduction");
            if (d == 0) throw new ApiException(0, "请输入抵扣金");
            if (m.Value<decimal>("remainDeduction") + d < 0) throw new ApiException(0, "会员抵扣金不足");
            m["remainDeduction"] = State.round(m.Value<decimal>("remainDeduction") + d);
            S.DeductionRecords.Insert(0, new JObject
            {
                ["pointId"] = S.newId(), ["memberId"] = m["memberId"], ["merchantId"] = S.Data["merchant"]["merchantId"], ["shopId"] = S.Data["shop"]["shopId"],
                ["userId"] = q.User["userId"], ["username"] = q.User["username"], ["shopName"] = S.Data["shop"]["shopName"], ["tradeId"] = 0,
                ["recordType"] = d > 0 ? 1 : 2, ["deductionRecord"] = (d > 0 ? "+" : "") + State.money(d), ["remark"] = q.Str("remark"), ["createTime"] = State.now(), ["fromTypeText"] = "收银台调整"
            });
            return modifyResult(m, null, q.Str("remark"));
        }

        static JToken logoutMember(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            checkStaffPassword(q);
            if (m.Value<int>("status") != 1) throw new ApiException(0, "该会员已退卡");
            m["status"] = 0;
            return S.memberView(m);
        }

        static JToken resetWalletPwd(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            checkStaffPassword(q);
            string p = q.Str("newPwd");
            if (p.Length != 6 || !p.All(char.IsDigit)) throw new ApiException(0, "支付密码须为6位数字");
            if (p != q.Str("confirmPwd")) throw new ApiException(0, "两次输入的密码不一致");
            m["walletPwd"] = p;
            return new JObject { ["memberId"] = m["memberId"] };
        }

        static JToken reportLoss(Req q)
        {
            JObject m = S.member(q.Long("memberId"));
            checkStaffPassword(q);
            if (String.IsNullOrEmpty((string)m["entityCardNumber"])) throw new ApiException(0, "该会员未绑定实体卡");
            if (m.Value<int>("entityStatus") == 2) throw new ApiException(0, "该实体卡已挂失");
            m["entityStatus"] = 2;
            return modifyResult(m, null, q.Str("remark"));
        }

        /// <summary>Issues an entity card: binds it to the member with that phone, or creates the member.</summary>
        static JToken issueCard(Req q)
        {
            string phone = q.Str("cellphone").Trim(), card = q.Str("entityCardNumber").Trim();
            if (phone.Length == 0) throw new ApiException(0, "请输入手机号");
            if (card.Length == 0) throw new ApiException(0, "请输入实体卡号");
            if (S.arr("members").Cast<JObject>().Any(x => (string)x["entityCardNumber"] == card && (string)x["cellphone"] != phone)) throw new ApiException(0, "该实体卡已被使用");
            JObject m = S.arr("members").Cast<JObject>().FirstOrDefault(x => (string)x["cellphone"] == phone);
            bool created = m == null;
            if (created)
            {
                long id = S.newId();
                JObject lv = S.arr("memberLevels").Cast<JObject>().FirstOrDefault(l => (string)l["levelName"] == q.Str("levelName")) ?? S.defaultLevel();
                m = new JObject
                {
                    ["memberId"] = id, ["cardNumber"] = "1" + id.ToString().PadLeft(8, '0'), ["payCode"] = "8888" + id.ToString().PadLeft(14, '0'),
                    ["nickname"] = q.Str("nickname", phone), ["cellphone"] = phone, ["levelId"] = lv["levelId"], ["baseAmount"] = 0m, ["giftAmount"] = 0m,
                    ["remainPoint"] = 0m, ["remainDeduction"] = 0m, ["spentAmount"] = 0m, ["spentPoint"] = 0m, ["walletPwd"] = "", ["sex"] = q.Int("sex"),
                    ["birthday"] = q.Str("birthday"), ["remark"] = q.Str("remark"), ["headImg"] = "", ["createTime"] = State.now(), ["status"] = 1
                };
                S.arr("members").Add(m);
            }
            else if (!String.IsNullOrEmpty((string)m["entityCardNumber"]) && m.Value<int>("entityStatus") != 2)
            {
                throw new ApiException(0, "该会员已绑定实体卡" + m["entityCardNumber"]);
            }
            m["entityCardNumber"] = card;
            m["chipNumber"] = q.Str("chipNumber");
            m["entityStatus"] = 1;
            m["costOfProduction"] = q.Dec("costOfProduction");
            m["cashPledge"] = q.Dec("cashPledge");
            if (q.Str("walletPwd").Length > 0) m["walletPwd"] = q.Str("walletPwd");
            JObject v = S.memberView(m);
            v["isRechargeJump"] = created ? 1 : 0;
            return v;
        }

        static JToken giveGiftCard(Req q)
        {
            JArray members = q.Arr("memberList");
            if (members.Count == 0) throw new ApiException(0, "请选择会员");
            int given = 0;
            foreach (JToken mt in members)
            {
                JObject m = S.member(mt is JObject ? (long)((JObject)mt).GetValue("id", StringComparison.OrdinalIgnoreCase) : (long)mt);
                foreach (JObject c in q.Arr("coupon").OfType<JObject>())
                {
                    JObject t = S.cardTemplate((long)c.GetValue("couponId", StringComparison.OrdinalIgnoreCase));
                    if (t == null) throw new ApiException(0, "卡券不存在");
                    int n = Math.Max(1, (int)(c.GetValue("couponNumber", StringComparison.OrdinalIgnoreCase) ?? 1));
                    for (int i = 0; i < n; i++)
                    {
                        long id = S.newId();
                        S.arr("memberCoupons").Add(new JObject { ["id"] = id, ["memberId"] = m["memberId"], ["cardInfoId"] = t["cardInfoId"], ["cardCode"] = "C" + id, ["status"] = 0 });
                        given++;
                    }
                }
                foreach (JObject c in q.Arr("timesCard").OfType<JObject>())
                {
                    long timesId = (long)(c.GetValue("timesInfoId", StringComparison.OrdinalIgnoreCase) ?? 0);
                    JObject t = S.arr("timesCardTemplates").Cast<JObject>().FirstOrDefault(x => x.Value<long>("timesId") == timesId);
                    if (t == null) throw new ApiException(0, "次卡不存在");
                    int times = (int)(c.GetValue("times", StringComparison.OrdinalIgnoreCase) ?? t["timeNum"]);
                    long id = S.newId();
                    S.arr("memberTimesCards").Add(new JObject
                    {
                        ["recordId"] = id, ["memberId"] = m["memberId"], ["timesId"] = t["timesId"], ["cardInfoId"] = t["cardInfoId"], ["title"] = t["title"],
                        ["num"] = times, ["remainTimes"] = times, ["wxCardCode"] = "T" + id, ["unit"] = t["unit"]
                    });
                    given++;
                }
            }
            if (given == 0) throw new ApiException(0, "请选择要赠送的卡券");
            return new JObject { ["count"] = given };
        }

        static JToken consumeCode(Req q)
        {
            string code = q.Str("consumeCode").Trim();
            JObject c = S.arr("memberCoupons").Cast<JObject>().FirstOrDefault(x => (string)x["cardCode"] == code);
            if (c == null) throw new ApiException(0, "券码不存在");
            if (c.Value<int>("status") != 0) throw new ApiException(0, "该券已核销");
            c["status"] = 1;
            c["useTime"] = State.unix(DateTime.Now);
            c["useTimeText"] = State.now();
            JObject m = S.memberById(c.Value<long>("memberId"));
            JObject info = S.couponView(c);
            info["memberInfo"] = S.memberView(m);
            info["userRealname"] = q.User["realname"];
            info["memberNickname"] = m?["nickname"];
            info["memberCellphone"] = m?["cellphone"];
            long id = S.newId();
            JObject rec = (JObject)info.DeepClone();
            rec["recordId"] = id;
            rec["userId"] = q.User["userId"];
            rec["consumeTime"] = State.now();
            S.CardRecords.Insert(0, rec);
            return new JObject { ["cardConsumeRecordId"] = id, ["consumeInfo"] = info };
        }

        static JToken consumeList(Req q)
        {
            IEnumerable<JObject> all = S.CardRecords.Cast<JObject>();
            if (q.Long("userId") > 0) all = all.Where(x => x.Value<long>("userId") == q.Long("userId"));
            if (q.Long("memberId") > 0) all = all.Where(x => x.Value<long>("memberId") == q.Long("memberId"));
            if (q.Long("cardInfoId") > 0) all = all.Where(x => x.Value<long>("cardInfoId") == q.Long("cardInfoId"));
            DateTime? start = State.parseTime(q.Str("startTime")), end = State.parseTime(q.Str("endTime"));
            if (start != null) all = all.Where(x => State.parseTime((string)x["consumeTime"]) >= start);
            if (end != null) all = all.Where(x => State.parseTime((string)x["consumeTime"]) <= end);
            string s = q.Str("search").Trim();
            if (s.Length > 0) all = all.Where(x => ((string)x["cardCode"]).Contains(s) || ((string)x["memberCellphone"] ?? "").Contains(s) || ((string)x["title"]).Contains(s));
            return State.page(new JArray(all.Select(x => x.DeepClone())), q, "recordList", "moreRecordList");
        }

        static JToken timesCardByCode(Req q)
        {
            string code = q.Str("cardCode").Trim();
            JObject card = S.arr("memberTimesCards").Cast<JObject>().FirstOrDefault(x => (string)x["wxCardCode"] == code);
            if (card == null) throw new ApiException(0, "次卡不存在");
            if (card.Value<int>("remainTimes") <= 0) throw new ApiException(0, "次卡剩余次数不足");
            JObject v = S.timesCardView(card);
            return new JObject
            {
                ["recordId"] = card["recordId"], ["title"] = card["title"], ["times"] = card["remainTimes"], ["unit"] = card["unit"], ["isInfinite"] = 0,
                ["systemType"] = "times", ["startTime"] = v["createTime"], ["expireTime"] = State.fmt(S.StartTime.Date.AddDays(335))
            };
        }

        /// <summary>A record as CardDetailDialog and printMeasuredCardRecord read it: status 1 is an addition (used &lt; 0),
        /// 2 a deduction or redemption; num is the count without sign; type "consume" for a redemption.</summary>
        static JObject addTimesRecord(JObject card, JObject m, int used, JObject user, string typeText, string type)
        {
            JObject rec = new JObject
            {
                ["recordId"] = S.newId(), ["userId"] = user["userId"], ["memberId"] = card["memberId"], ["tradeId"] = 0, ["cardInfoId"] = card["cardInfoId"], ["title"] = card["title"],
                ["num"] = Math.Abs(used), ["remainTimes"] = card["remainTimes"], ["status"] = used < 0 ? 1 : 2, ["printCount"] = 0, ["shopName"] = S.Data["shop"]["shopName"], ["createTime"] = State.now(),
                ["typeText"] = typeText, ["type"] = type, ["systemType"] = "TIMES", ["realname"] = user["realname"], ["username"] = user["username"],
                ["nickname"] = m?["nickname"], ["cellphone"] = m?["cellphone"], ["memberCellphone"] = m?["cellphone"], ["unit"] = card["unit"], ["isInfinite"] = 0,
                ["incomeAmount"] = "0.00", ["payTypeText"] = null, ["fromTypeText"] = "收银台", ["cardLogoUrl"] = "", ["day"] = 0
            };
            S.TimesRecords.Insert(0, rec);
            return rec;
        }

        static JToken consumeTimesCard(Req q)
        {
            JObject card = S.arr("memberTimesCards").Cast<JObject>().FirstOrDefault(x => x.Value<long>("recordId") == q.Long("recordId"));
            if (card == null) throw new ApiException(0, "次卡不存在");
            int times = q.Int("times");
            if (times <= 0) throw new ApiException(0, "核销次数必须大于0");
            if (card.Value<int>("remainTimes") < times) throw new ApiException(0, "次卡剩余次数不足（剩余" + card["remainTimes"] + "次）");
            card["remainTimes"] = card.Value<int>("remainTimes") - times;
            JObject rec = addTimesRecord(card, S.memberById(card.Value<long>("memberId")), times, q.User, "核销", "consume");
            return new JObject { ["recordInfo"] = rec.DeepClone(), ["cardInfo"] = S.timesCardView(card) };
        }

        static JToken timesCardRecords(Req q)
        {
            IEnumerable<JObject> all = S.TimesRecords.Cast<JObject>();
            if (q.Long("memberId") > 0) all = all.Where(x => x.Value<long>("memberId") == q.Long("memberId"));
            if (q.Long("cardInfoId") > 0) all = all.Where(x => x.Value<long>("cardInfoId") == q.Long("cardInfoId"));
            DateTime? start = State.parseTime(q.Str("startTime")), end = State.parseTime(q.Str("endTime"));
            if (start != null) all = all.Where(x => State.parseTime((string)x["createTime"]) >= start);
            if (end != null) all = all.Where(x => State.parseTime((string)x["createTime"]) <= end);
            if (q.Str("wxCardCode").Length > 0) all = all.Where(x => S.arr("memberTimesCards").Cast<JObject>().Any(c => (string)c["wxCardCode"] == q.Str("wxCardCode") && c.Value<long>("cardInfoId") == x.Value<long>("cardInfoId") && c.Value<long>("memberId") == x.Value<long>("memberId")));
            return State.page(new JArray(all.Select(x => x.DeepClone())), q, "recordList");
        }
    }
}
