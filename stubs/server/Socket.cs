// Part of the merchant back-end stand-in (see Program.cs): the WebSocket on URL_SOCKET. Frames are
// AES-128 ECB PKCS7 with the UTF-8 bytes of Socket_aes_key, as Base64 text; "heartbeat" is echoed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace CashierServer
{
    static class Aes128
    {
        static ICryptoTransform make(bool encrypt)
        {
            RijndaelManaged aes = new RijndaelManaged
            {
                Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7, KeySize = 128, BlockSize = 128,
                Key = Encoding.UTF8.GetBytes(State.I.setting("socketAesKey"))
            };
            return encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
        }
        public static string encrypt(string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(make(true).TransformFinalBlock(b, 0, b.Length));
        }
        public static string decrypt(string base64)
        {
            byte[] b = Convert.FromBase64String(base64);
            return Encoding.UTF8.GetString(make(false).TransformFinalBlock(b, 0, b.Length));
        }
    }

    class CashierSocket : WebSocketBehavior
    {
        public Session Session;

        protected override void OnOpen() { Program.log("socket open " + ID); }
        protected override void OnClose(CloseEventArgs e) { Program.log("socket close " + ID + " " + e.Code); }

        protected override void OnMessage(MessageEventArgs e)
        {
            string text = e.Data;
            if (text != "heartbeat")
            {
                try { text = Aes128.decrypt(e.Data); }
                catch (Exception ex) { Program.log("socket bad frame: " + ex.Message); return; }
            }
            if (text == "heartbeat")
            {
                Send("heartbeat");
                return;
            }
            JObject frame;
            try { frame = JObject.Parse(text); }
            catch (Exception) { Program.log("socket not json: " + text); return; }
            int action = (int)(frame.GetValue("action", StringComparison.OrdinalIgnoreCase) ?? 0);
            string uuid = (string)frame.GetValue("uuid", StringComparison.OrdinalIgnoreCase) ?? "";
            JObject data = frame.GetValue("data", StringComparison.OrdinalIgnoreCase) as JObject ?? new JObject();
            Program.log("socket in " + action);
            lock (CashierServer.State.I)
            {
                switch (action)
                {
                    case 1:
                        reply(1, uuid, new JObject { ["errCode"] = 0 });
                        break;
                    case 1000:
                        Session s = CashierServer.State.I.sessionByAccess((string)data.GetValue("accessToken", StringComparison.OrdinalIgnoreCase));
                        if (s == null) { reply(1000, uuid, new JObject { ["errCode"] = 40001, ["errMsg"] = "socket登录失效" }); break; }
                        if (s.AccessExpires < DateTime.Now) { reply(1000, uuid, new JObject { ["errCode"] = 40002, ["errMsg"] = "令牌失效" }); break; }
                        Session = s;
                        reply(1000, uuid, new JObject { ["errCode"] = 0, ["userId"] = s.UserId });
                        break;
                    case 1001:
                        reply(1001, uuid, new JObject { ["errCode"] = 0, ["currentTimestamp"] = DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString() });
                        break;
                    case 1003:
                    case 1006:
                    case 1007:
                    case 1008:
                        if (Session == null) { reply(action, uuid, new JObject { ["errCode"] = 40003, ["errMsg"] = "socket未登录" }); break; }
                        reply(action, uuid, call(action, data));
                        break;
                    case 2000:
                        long task = (long)(data.GetValue("taskId", StringComparison.OrdinalIgnoreCase) ?? 0);
                        foreach (JObject b in CashierServer.State.I.Broadcasts.Cast<JObject>().Where(b => b.Value<long>("taskId") == task)) b["received"] = 1;
                        break;
                    default:
                        // Acknowledgements of pushes (2001, 2002, 2003, 2005, 2009, 2010, 2011) need no answer.
                        break;
                }
            }
        }

        /// <summary>A pay-type action answered like its HTTP endpoint: {errCode, status, message, data}.</summary>
        JObject call(int action, JObject data)
        {
            Req q = new Req { Path = "socket:" + action, Body = data, Session = Session, Headers = new System.Collections.Specialized.NameValueCollection() };
            Func<Req, JToken> fn = Program.Routes[action == 1006 ? "/api/Pay/couponStatic" : (action == 1008 ? "/api/Pay/v2Recharge" : "/api/Pay/v3Micropay")];
            try
            {
                return new JObject { ["errCode"] = 0, ["status"] = 1, ["message"] = "success", ["data"] = fn(q) ?? new JObject() };
            }
            catch (ApiException e)
            {
                return new JObject { ["errCode"] = 0, ["status"] = e.Status, ["message"] = e.Message, ["data"] = e.Data };
            }
        }

        public void reply(int action, string uuid, JObject data)
        {
            if (State != WebSocketState.Open) return;
            Send(Aes128.encrypt(SocketHub.frame(action, uuid, data)));
        }
    }

    static class SocketHub
    {
        static WebSocketServer server;
        static string path;

        public static void start(string url, string p)
        {
            path = p;
            server = new WebSocketServer(url);
            server.AddWebSocketService<CashierSocket>(path);
            server.Start();
        }

        public static string frame(int action, string uuid, JObject data)
        {
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).TotalMilliseconds;
            JObject f = new JObject
            {
                ["action"] = action, ["errCode"] = data.Value<int>("errCode"), ["errMsg"] = (string)data["errMsg"] ?? "",
                ["uuid"] = String.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString("N") : uuid, ["timestamp"] = ts, ["data"] = data, ["header"] = null
            };
            f["sign"] = Program.md5("data=" + f.ToString(Formatting.None) + "&key=" + State.I.setting("signKey"));
            return f.ToString(Formatting.None);
        }

        static IEnumerable<CashierSocket> sockets()
        {
            if (server == null) return Enumerable.Empty<CashierSocket>();
            return server.WebSocketServices[path].Sessions.Sessions.OfType<CashierSocket>().Where(s => s.State == WebSocketState.Open);
        }

        public static int count() { return sockets().Count(); }

        /// <summary>Sends a push to every logged-in socket (or to one user's); returns how many got it.</summary>
        public static int push(int action, JObject data, long userId = 0)
        {
            if (data["errCode"] == null) data["errCode"] = 0;
            int n = 0;
            foreach (CashierSocket s in sockets().Where(s => s.Session != null && (userId == 0 || s.Session.UserId == userId)).ToList())
            {
                try { s.reply(action, null, data); n++; }
                catch (Exception e) { Program.log("push failed: " + e.Message); }
            }
            Program.log("push " + action + " to " + n);
            return n;
        }

        /// <summary>With settings.kickOnLogin, a new login of a user pushes 2002 to that user's other sockets.</summary>
        public static void kickOthers(long userId, string newToken)
        {
            if (State.I.Data["settings"].Value<bool>("kickOnLogin") != true) return;
            foreach (CashierSocket s in sockets().Where(s => s.Session != null && s.Session.UserId == userId && s.Session.AccessToken != newToken).ToList())
                s.reply(2002, null, new JObject { ["errCode"] = 0, ["taskId"] = State.I.newId() });
        }
    }
}
