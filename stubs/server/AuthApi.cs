// Part of the merchant back-end stand-in (see Program.cs): logins, tokens, staff, desks, permissions.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    static class AuthApi
    {
        static State S { get { return State.I; } }

        public static void register()
        {
            var r = Program.Routes;
            r["/api/User/login"] = login;
            r["/api/User/refreshToken"] = refreshToken;
            r["/api/User/getLoginCode"] = getLoginCode;
            r["/api/User/queryLoginCode"] = queryLoginCode;
            r["/api/User/userSendSms"] = userSendSms;
            r["/api/User/userSendLogin"] = userSendLogin;
            r["/api/User/getRandomCode"] = getRandomCode;
            r["/api/User/checkRandomCode"] = checkRandomCode;
            r["/api/Staff/userList"] = q => new JObject { ["userList"] = new JArray(S.arr("staff").Cast<JObject>().Select(u => S.userInfo(u))) };
            r["/api/Staff/userCodeList"] = q => new JObject
            {
                ["userList"] = new JArray(S.arr("staff").Cast<JObject>().Select(u =>
                {
                    JObject o = S.userInfo(u);
                    o["payUrl"] = "http://127.0.0.1:18080/pay?userId=" + u["userId"] + "&codeId=" + deskOf(q)?["codeId"];
                    return o;
                }))
            };
            r["/api/Rest/permissionList"] = q => new JObject { ["permissionList"] = S.arr("permissions").DeepClone() };
            r["/api/Staff/verifyUserPermission"] = verifyUserPermission;
            r["/api/Staff/getDeskCode"] = getDeskCode;
            r["/api/Staff/bindDeskCode"] = q => bindDesk(q, true);
            r["/api/Staff/unBindDeskCode"] = q => bindDesk(q, false);
            r["/api/Staff/userSet"] = userSet;
        }

        /// <summary>The login answer (LoginResult) for a fresh session of the user.</summary>
        static JObject loginResult(JObject user)
        {
            Session s = S.newSession(user.Value<long>("userId"));
            SocketHub.kickOthers(s.UserId, s.AccessToken);
            JObject shop = (JObject)S.Data["shop"].DeepClone();
            return new JObject
            {
                ["accessToken"] = s.AccessToken, ["accessTokenExpiresIn"] = (int)S.settingDec("accessTokenExpiresIn"),
                ["refreshToken"] = s.RefreshToken, ["refreshTokenExpiresIn"] = (int)S.settingDec("refreshTokenExpiresIn"),
                ["status"] = "login", ["userInfo"] = S.userInfo(user), ["shopInfo"] = shop,
                ["agentInfo"] = S.Data["agent"].DeepClone(), ["merchantInfo"] = S.Data["merchant"].DeepClone(), ["oemInfo"] = S.Data["oem"].DeepClone(),
                ["userSetting"] = userSettingOf(user).DeepClone(), ["ticketAdvertisementInfo"] = S.Data["ticketAdvertisementInfo"].DeepClone(),
                ["depositInfo"] = S.Data["depositInfo"].DeepClone(), ["shopMallSetting"] = S.Data["shopMallSetting"].DeepClone(),
                ["huabei"] = S.Data["huabei"].DeepClone(), ["voiceInfo"] = S.Data["voiceInfo"].DeepClone()
            };
        }

        static JObject userSettingOf(JObject user)
        {
            if (!(user["userSetting"] is JObject)) user["userSetting"] = S.Data["userSetting"].DeepClone();
            return (JObject)user["userSetting"];
        }

        static JToken login(Req q)
        {
            JObject user = S.staffByName(q.Str("username").Trim());
            if (user == null || (string)user["password"] != q.Str("password")) throw new ApiException(0, "账号或密码错误");
            if (q.Has("shopId") && q.Str("shopId").Trim() != S.Data["shop"]["shopId"].ToString()) throw new ApiException(0, "门店不存在");
            return loginResult(user);
        }

        static JToken refreshToken(Req q)
        {
            Session s = S.sessionByRefresh(q.Str("refreshToken"));
            if (s == null || s.RefreshExpires < DateTime.Now) throw new ApiException(-2, "refreshToken无效，请重新登录");
            s.AccessToken = S.token();
            s.AccessExpires = DateTime.Now.AddSeconds((double)S.settingDec("accessTokenExpiresIn"));
            return new JObject
            {
                ["accessToken"] = s.AccessToken, ["accessTokenExpiresIn"] = (int)S.settingDec("accessTokenExpiresIn"),
                ["refreshToken"] = s.RefreshToken, ["refreshTokenExpiresIn"] = (int)(s.RefreshExpires - DateTime.Now).TotalSeconds
            };
        }

        static JToken getLoginCode(Req q)
        {
            string code = S.digits(12);
            S.LoginCodes[code] = new JObject { ["status"] = "wait", ["userId"] = 0, ["expire"] = State.fmt(DateTime.Now.AddSeconds(120)) };
            return new JObject
            {
                ["codeNum"] = code, ["url"] = "http://127.0.0.1:18080/scanLogin?codeNum=" + code, ["expireIn"] = 120,
                ["mobileLoginAuth"] = 1, ["verifyCodeLoginAuth"] = 1
            };
        }

        /// <summary>QR login poll. The code is scanned and confirmed with POST /admin/scanLogin.</summary>
        static JToken queryLoginCode(Req q)
        {
            JObject c;
            if (!S.LoginCodes.TryGetValue(q.Str("codeNum"), out c)) throw new ApiException(0, "二维码不存在", new JObject { ["status"] = "expire" });
            if (State.parseTime((string)c["expire"]) < DateTime.Now) throw new ApiException(0, "二维码已过期", new JObject { ["status"] = "expire" });
            if ((string)c["status"] != "login") throw new ApiException(0, (string)c["status"] == "scan" ? "已扫码，等待确认" : "等待扫码", new JObject { ["status"] = c["status"] });
            S.LoginCodes.Remove(q.Str("codeNum"));
            return loginResult(S.staffById(c.Value<long>("userId")));
        }

        static JToken userSendSms(Req q)
        {
            string mobile = q.Str("mobile").Trim();
            if (!S.arr("staff").Cast<JObject>().Any(u => (string)u["cellphone"] == mobile)) throw new ApiException(0, "该手机号未绑定员工账号");
            S.SmsCodes[mobile] = S.setting("smsCode");
            Program.log("sms code for " + mobile + ": " + S.SmsCodes[mobile]);
            return new JObject { ["mobile"] = mobile, ["expireIn"] = 300 };
        }

        static JToken userSendLogin(Req q)
        {
            string mobile = q.Str("mobile").Trim();
            string code;
            if (!S.SmsCodes.TryGetValue(mobile, out code) || code != q.Str("code").Trim()) throw new ApiException(0, "验证码错误");
            S.SmsCodes.Remove(mobile);
            return loginResult(S.arr("staff").Cast<JObject>().First(u => (string)u["cellphone"] == mobile));
        }

        static JToken getRandomCode(Req q)
        {
            string token = S.token();
            string code = S.setting("captchaCode");
            S.Captchas[token] = code;
            return new JObject { ["token"] = token, ["base64Image"] = captchaImage(code) };
        }

        static JToken checkRandomCode(Req q)
        {
            string code;
            if (!S.Captchas.TryGetValue(q.Str("token"), out code) || !code.Equals(q.Str("code").Trim(), StringComparison.OrdinalIgnoreCase))
                throw new ApiException(0, "图形验证码错误");
            S.Captchas.Remove(q.Str("token"));
            return new JObject { ["result"] = 1 };
        }

        /// <summary>A small PNG with the code drawn on it (a blank one if drawing is not available).</summary>
        static string captchaImage(string code)
        {
            try
            {
                using (var bmp = new System.Drawing.Bitmap(90, 32))
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                using (var ms = new System.IO.MemoryStream())
                {
                    g.Clear(System.Drawing.Color.White);
                    g.DrawString(code, new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 16), System.Drawing.Brushes.Black, 8, 4);
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch
            {
                return "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==";
            }
        }

        static JToken verifyUserPermission(Req q)
        {
            JObject user = S.staffByName(q.Str("username"));
            if (user == null || (string)user["password"] != q.Str("password")) throw new ApiException(0, "账号或密码错误");
            string key = q.Str("permission");
            JObject p = S.arr("permissions").Cast<JObject>().FirstOrDefault(x => (string)x["key"] == key);
            return new JObject
            {
                ["key"] = key, ["title"] = p?["title"] ?? key, ["type"] = p?["type"] ?? "operate",
                ["tips"] = p?["tips"] ?? ("当前账号没有【" + key + "】权限"),
                ["hasPermission"] = S.permissionsOf(user).Contains(key) ? 1 : 0
            };
        }

        /// <summary>The desk bound to the request's device code, if any.</summary>
        public static JObject deskOf(Req q)
        {
            string bind = q.Str("bindCode");
            return String.IsNullOrEmpty(bind) ? null : S.arr("cashDesks").Cast<JObject>().FirstOrDefault(d => (string)d["bindCode"] == bind);
        }

        static JToken getDeskCode(Req q)
        {
            JObject current = deskOf(q);
            JArray list = new JArray(S.arr("cashDesks").Cast<JObject>().Select(d => new JObject
            {
                ["codeId"] = d["codeId"], ["codeName"] = d["codeName"], ["isSelected"] = current != null && d == current
            }));
            return new JObject
            {
                ["codeList"] = list,
                ["currentCodeInfo"] = current == null ? null : new JObject { ["codeId"] = current["codeId"], ["codeName"] = current["codeName"], ["isSelected"] = true }
            };
        }

        static JToken bindDesk(Req q, bool bind)
        {
            string code = q.Str("bindCode");
            if (String.IsNullOrEmpty(code)) throw new ApiException(0, "设备码为空");
            JObject desk = S.arr("cashDesks").Cast<JObject>().FirstOrDefault(d => d.Value<long>("codeId") == q.Long("codeId"));
            if (desk == null) throw new ApiException(0, "款台不存在");
            if (bind)
            {
                if (!String.IsNullOrEmpty((string)desk["bindCode"]) && (string)desk["bindCode"] != code) throw new ApiException(0, "该款台已被其他设备绑定");
                foreach (JObject d in S.arr("cashDesks")) if ((string)d["bindCode"] == code) d["bindCode"] = "";
                desk["bindCode"] = code;
            }
            else
            {
                if ((string)desk["bindCode"] != code) throw new ApiException(0, "该设备未绑定此款台");
                desk["bindCode"] = "";
            }
            return new JObject { ["codeId"] = desk["codeId"], ["codeName"] = desk["codeName"], ["isSelected"] = bind };
        }

        static JToken userSet(Req q)
        {
            JObject setting = userSettingOf(q.User);
            foreach (JProperty p in setting.Properties().ToList())
            {
                if (q.Has(p.Name)) setting[p.Name] = q.Int(p.Name);
            }
            return setting.DeepClone();
        }
    }
}
