// Stand-in for the merchant back-end that the cashier client talks to (HTTP API on URL_HTTP and the
// WebSocket on URL_SOCKET). State lives in memory, seeded from data.json; every answer is computed
// from that state and the request. Not the real service: a local replacement for development.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CashierServer
{
    /// <summary>An answer other than success: {status, message, data}.</summary>
    class ApiException : Exception
    {
        public int Status;
        public JToken Data;
        public ApiException(int status, string message, JToken data = null) : base(message)
        {
            Status = status;
            Data = data;
        }
    }

    /// <summary>One HTTP request: the JSON body, its headers and the logged-in session.</summary>
    class Req
    {
        public string Path;
        public JObject Body = new JObject();
        public string RawBody = "";
        public System.Collections.Specialized.NameValueCollection Headers;
        public Session Session;
        public JObject User { get { return Session == null ? null : State.I.staffById(Session.UserId); } }

        public JToken Get(string name)
        {
            JToken t = Body.GetValue(name, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? null : t;
        }
        public bool Has(string name) { return Get(name) != null; }
        public string Str(string name, string def = "")
        {
            JToken t = Get(name);
            return t == null ? def : (t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None));
        }
        public long Long(string name, long def = 0)
        {
            long v;
            return long.TryParse(Str(name).Trim(), out v) ? v : (decimal.TryParse(Str(name).Trim(), out decimal d) ? (long)d : def);
        }
        public int Int(string name, int def = 0) { return (int)Long(name, def); }
        public decimal Dec(string name, decimal def = 0)
        {
            decimal v;
            return decimal.TryParse(Str(name).Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : def;
        }
        public bool Bool(string name)
        {
            string s = Str(name).Trim().ToLower();
            return s == "true" || s == "1";
        }
        public JArray Arr(string name)
        {
            JToken t = Get(name);
            if (t is JArray) return (JArray)t;
            if (t != null && t.Type == JTokenType.String)
            {
                try { return JArray.Parse((string)t); } catch { }
            }
            return new JArray();
        }
        public int Index { get { return Math.Max(1, Int("index", 1)); } }
        public int PageCount { get { int p = Int("pageCount", 20); return p <= 0 ? 20 : p; } }
    }

    class Program
    {
        public static readonly Dictionary<string, Func<Req, JToken>> Routes = new Dictionary<string, Func<Req, JToken>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Paths answered without an access token.</summary>
        static readonly HashSet<string> Open = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "/api/User/refreshToken", "/api/User/getLoginCode", "/api/User/login", "/api/User/queryLoginCode",
            "/api/User/userSendSms", "/api/User/userSendLogin", "/api/User/getRandomCode", "/api/User/checkRandomCode",
            "/api/CheckUpdate", "/api/Exception/upload", "/api/Server/getServerTime"
        };

        static void Main(string[] args)
        {
            string dataFile = Environment.GetEnvironmentVariable("CASHIER_SERVER_DATA");
            if (String.IsNullOrEmpty(dataFile)) dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            State.I = new State(dataFile);
            AuthApi.register();
            PayApi.register();
            MemberApi.register();
            OrderApi.register();
            MiscApi.register();
            AdminApi.register();

            SocketHub.start(State.I.setting("socketUrl"), State.I.setting("socketPath"));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(State.I.setting("httpPrefix"));
            listener.Start();
            log("listening " + State.I.setting("httpPrefix") + " and " + State.I.setting("socketUrl") + State.I.setting("socketPath"));
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                // A request that Mono has already answered itself (411 for a POST without a body) leaves a
                // closed response: the failure to answer it again is logged, it must not end the process.
                ThreadPool.QueueUserWorkItem(delegate { try { handle(ctx); } catch (Exception e) { log("unanswered " + ctx.Request.Url.AbsolutePath + ": " + e.Message); } });
            }
        }

        public static void log(string msg)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg);
        }

        static void handle(HttpListenerContext ctx)
        {
            string answer;
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            string contentType = "application/json; charset=utf-8";
            if (ctx.Request.HttpMethod == "GET" && path == "/deposit/img")
            {
                // A goods-deposit image (OrderApi.images), as ImageDialog downloads it.
                byte[] img = OrderApi.image(ctx.Request.QueryString["id"]);
                ctx.Response.StatusCode = img == null ? 404 : 200;
                ctx.Response.ContentType = "image/png";
                if (img != null) ctx.Response.OutputStream.Write(img, 0, img.Length);
                ctx.Response.OutputStream.Close();
                return;
            }
            try
            {
                string raw;
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) raw = r.ReadToEnd();
                if (path == "/ip")
                {
                    // CommonLib's IPUtil.getExternalIp: the caller's own address as plain text.
                    answer = ctx.Request.RemoteEndPoint.Address.ToString();
                    contentType = "text/plain; charset=utf-8";
                }
                else if (ctx.Request.HttpMethod == "GET" && path.Equals("/api/Sound/baiduToken", StringComparison.OrdinalIgnoreCase))
                {
                    // DeviceLib's SoundHelper.RequestToken: an unsigned GET with the speech service's client credentials.
                    bool ok = ctx.Request.QueryString["grant_type"] == "client_credentials" && !String.IsNullOrEmpty(ctx.Request.QueryString["client_id"]);
                    answer = ok ? envelope(1, "success", new JObject { ["access_token"] = State.I.token(), ["expires_in"] = 2592000 }) : envelope(0, "client_id为空", null);
                    log((ok ? "ok " : "status 0 ") + path);
                }
                else if (path.StartsWith("/admin/", StringComparison.OrdinalIgnoreCase))
                {
                    answer = dispatch(path, raw, ctx.Request.Headers, false);
                }
                else
                {
                    answer = dispatch(path, raw, ctx.Request.Headers, true);
                }
            }
            catch (Exception e)
            {
                log("error " + path + ": " + e);
                answer = envelope(0, "服务器内部错误:" + e.Message, null);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        public static string envelope(int status, string message, JToken data)
        {
            JObject o = new JObject { ["status"] = status, ["message"] = message ?? "", ["data"] = data };
            return o.ToString(Formatting.None);
        }

        static string dispatch(string path, string raw, System.Collections.Specialized.NameValueCollection headers, bool checkSign)
        {
            Req req = new Req { Path = path, RawBody = raw ?? "", Headers = headers };
            string contentType = headers["Content-Type"] ?? "";
            bool multipart = contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase);
            if (!multipart && !String.IsNullOrWhiteSpace(raw))
            {
                try
                {
                    JToken t = JToken.Parse(raw);
                    if (t is JObject) req.Body = (JObject)t;
                }
                catch (JsonException)
                {
                    if (checkSign) return envelope(0, "请求数据格式错误", null);
                }
            }
            Func<Req, JToken> fn;
            if (!Routes.TryGetValue(path, out fn))
            {
                log("unknown " + path);
                return envelope(0, "接口不存在:" + path, null);
            }
            lock (State.I)
            {
                try
                {
                    if (checkSign)
                    {
                        // The log upload is multipart: its sign covers the fixed body "[]".
                        string expected = sign(headers, multipart ? "[]" : (raw ?? ""));
                        if (!expected.Equals(headers["sign"] ?? "", StringComparison.OrdinalIgnoreCase))
                        {
                            log("bad sign " + path);
                            return envelope(0, "签名错误", null);
                        }
                        string token = headers["accessToken"] ?? "";
                        if (!Open.Contains(path))
                        {
                            Session s = State.I.sessionByAccess(token);
                            if (s == null) return envelope(-2, "登录已失效，请重新登录", null);
                            if (s.AccessExpires < DateTime.Now) return envelope(-1, "accessToken已过期", null);
                            req.Session = s;
                        }
                        else if (!String.IsNullOrEmpty(token))
                        {
                            Session s = State.I.sessionByAccess(token);
                            if (s != null && s.AccessExpires >= DateTime.Now) req.Session = s;
                        }
                    }
                    JToken data = fn(req) ?? new JObject();
                    log("ok " + path);
                    return envelope(1, "success", data);
                }
                catch (ApiException e)
                {
                    log("status " + e.Status + " " + path + ": " + e.Message);
                    return envelope(e.Status, e.Message, e.Data);
                }
            }
        }

        /// <summary>
        /// MD5 (lower-case hex of the UTF-8 bytes) of
        /// "accessToken=..&amp;appType=..&amp;appVersion=..&amp;lang=..&amp;nonceStr=..&amp;timestamp=..&amp;uuid=..&amp;body=&lt;raw body&gt;&amp;key=&lt;URL_KEY&gt;".
        /// </summary>
        public static string sign(System.Collections.Specialized.NameValueCollection h, string body)
        {
            string s = "accessToken=" + h["accessToken"] + "&appType=" + h["appType"] + "&appVersion=" + h["appVersion"] +
                "&lang=" + h["lang"] + "&nonceStr=" + h["nonceStr"] + "&timestamp=" + h["timestamp"] + "&uuid=" + h["uuid"] +
                "&body=" + body + "&key=" + State.I.setting("signKey");
            return md5(s);
        }

        public static string md5(string s)
        {
            using (MD5 m = MD5.Create())
            {
                byte[] b = m.ComputeHash(Encoding.UTF8.GetBytes(s));
                StringBuilder sb = new StringBuilder();
                foreach (byte x in b) sb.Append(x.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
