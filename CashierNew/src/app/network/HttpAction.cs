/*
 * Sends the cashier's backend calls as signed POST requests and routes each JSON reply to the
 * caller's success, fail or exception callback. Each public method packs one endpoint's fields
 * into a dictionary, or serialises a model, and hands it to a private post; the overload that
 * takes tips opens a loading dialog first. The core post checks a per-URI rate limit on the
 * calling thread, then signs and sends on a pool task, retries network failures when the listener
 * asks, and dispatches on the reply's status, refreshing the access token on -1. Replies update
 * CashierPool, message forms or start printing.
 */
using System.Text;
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.data.result;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.net;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.dialog.Toast;
using CashierNew.application.view.form;
using CashierNew.Properties;
using CommonLib;
using CommonLib.utils;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;

namespace CashierNew.application.app.network
{
    /// <summary>
    /// MarshalByRefObject is the base that Policy Injection's proxy interception works with when a
    /// class has no interface, which is how getInstance builds the shared instance.
    /// </summary>
    class HttpAction : MarshalByRefObject
    {

        /// <summary>
        /// Shared signing secret, read from settings once when the type initialises. post appends
        /// it as the final "&amp;key=" part of the text it hashes. No header or body field carries
        /// it, so it only reaches the server folded into the sign.
        /// </summary>
        public static String KEY = MxConfig.Default.URL_KEY;
        /// <summary>
        /// Base address for relative endpoints. post builds the URL by plain concatenation, so
        /// "/api/Pay/refund" becomes this value followed directly by that path. The update-check
        /// and exception-upload URLs skip it and are posted exactly as configured.
        /// </summary>
        public static String HTTP = MxConfig.Default.URL_HTTP;

        /// <summary>
        /// True until the first post runs. That call applies the process-wide ServicePointManager
        /// options and clears the flag, so later sends skip the setup.
        /// </summary>
        private static Boolean isFirst = true;

        /// <summary>
        /// True while a token refresh request is outstanding; refreshToken queues callers instead
        /// of sending while it is set. It is cleared by the refresh's success or fail callback, by
        /// a -1 or unrecognised status on the refresh URI, by a declined retry of the refresh, by
        /// any final network failure, and by an exception in the send task.
        /// </summary>
        private static Boolean isRefreshTokening = false;
        /// <summary>
        /// Rate-limit entries keyed by the exact string passed to post, so the full update-check
        /// URL and each relative path get separate entries. Entries are added on first use and
        /// never removed, so the table grows to the number of distinct URIs the session has called.
        /// </summary>
        private static Dictionary<String, PostLimitData> limitData = new Dictionary<String, PostLimitData>();
        /// <summary>
        /// Filled only by refreshToken while isRefreshTokening is set. Its items are usually the
        /// resend closures built in post's -1 branch, each holding its own uri, data and listener.
        /// </summary>
        private static List<Action> cacheActions = new List<Action>();

        /// <summary>
        /// Only getInstance reads or writes this field.
        /// </summary>
        private static HttpAction instance;
        /// <summary>
        /// Last TotalCount from a queryOrder type-2 reply whose search is not IsSm; smOrderCount
        /// holds the IsSm one. Both start at 0, so until each kind has answered once, the badge sum
        /// counts only the side that has replied.
        /// </summary>
        private static int orderCount = 0;
        private static int smOrderCount = 0;
        /// <summary>
        /// Barcodes gathered across getWxCouponSkuList pages in their original case. The list is
        /// cleared when page 1 arrives and handed to the scanner after the last page.
        /// </summary>
        private static List<string> equalsString = new List<string>();


        /// <summary>
        /// Returns one shared instance, created on first call through PolicyInjection.Create
        /// instead of new, so call handlers configured for HttpAction can run around its instance
        /// methods. Later calls return the same object.
        /// </summary>
        public static HttpAction getInstance()
        {
            if (instance == null)
            {
                instance = PolicyInjection.Create<HttpAction>();
            }
            return instance;
        }


        /// <summary>
        /// Loading-dialog front end. A null or empty tips sends at once with no dialog, which
        /// callers use for silent requests by passing "". Otherwise the send is given to
        /// showLoadingDialog as its callback, so the request starts from within the dialog, and the
        /// core post closes that dialog later once the request is handled.
        /// </summary>
        private static void post(String uri, Object data, String tips, HttpListener listener, Boolean isWriteLog = false)
        {
            if (String.IsNullOrEmpty(tips))
            {
                post(uri, data, listener, isWriteLog);
                return;
            }
            DialogManage.getInstance().showLoadingDialog(tips, delegate
            {
                post(uri, data, listener, isWriteLog);
            });
        }

        /// <summary>
        /// Core sender used by every request. The first call sets the process-wide connection limit
        /// and certificate check. Each call then applies the per-URI rate limit on the calling
        /// thread and sends on a pool task. Results reach the listener on the current form's UI
        /// thread, keyed by the "status" field of the response.
        /// </summary>
        private static void post(String uri, Object data, HttpListener listener = null, Boolean isWriteLog = false, int tryCount = 0)
        {
            if (isFirst)
            {
                //默认最大连接数
                ServicePointManager.DefaultConnectionLimit = 512;

                // Returns true only when SslPolicyErrors is None. A certificate with a name
                // mismatch or an untrusted chain therefore makes UploadData throw a WebException,
                // which then follows the network-failure branch below.
                ServicePointManager.ServerCertificateValidationCallback = delegate (object a, X509Certificate b, X509Chain c, SslPolicyErrors e) { return e == SslPolicyErrors.None; };
                isFirst = false;
            }
            // Milliseconds, used for the rate limit and later as the signed timestamp header. The
            // header therefore carries the moment post was called, not the moment the pool thread
            // sent. A retry, or a resend after a token refresh, calls post again and takes a fresh
            // value.
            long currTime = DateTimeUtil.getTimestamp();


            // The first request to a URI only records an entry. Its timestamp stays 0 until the
            // second request, so that request never counts as "within 50 ms" and never hits the
            // 5-second refund block.
            if (!limitData.ContainsKey(uri))
            {
                limitData.Add(uri, new PostLimitData());
            }
            else
            {
                PostLimitData info = limitData[uri];
                // A request within 50 ms of the previous one to the same URI adds to a burst
                // counter. Any slower gap resets it to 0. For example, 17 calls each 10 ms apart
                // leave Count at 16, and the 17th call exits the application.
                if (currTime - info.CurrentTimeMillis < 50)
                {
                    info.AddCount();
                }
                else
                {
                    info.Count = 0;
                }

                // Refund endpoints are also held to one request per 5 seconds per URI. The early
                // return skips the timestamp update, so the 5-second window is measured from the
                // last request that was actually sent.
                if (uri.Equals("/api/Pay/refund") || uri.Equals("/api/Order/refund") || uri.Equals("/api/Trade/communityRefundReject") || uri.Equals("/api/Trade/refund"))
                {
                    if (currTime - info.CurrentTimeMillis < 5 * 1000)
                    {
                        // Closes a spinner that the tips overload may have opened, since the
                        // throttled request never reaches the code that would close it. A blocked
                        // refund calls no listener callback at all, so the caller learns nothing
                        // beyond the toast.
                        DialogManage.getInstance().closeLoadingDialog();
                        DialogManage.getInstance().showToast("操作频繁，请稍后重试", DialogToast.TYPE.ERROR);
                        return;
                    }
                }

                // The timestamp is saved before the burst check, so even the request that triggers
                // the exit becomes the new reference time.
                info.CurrentTimeMillis = currTime;

                // The order list is exempt from the burst exit, since it is polled. Every other
                // URI exits the whole program after more than 15 rapid calls.
                if (info.Count > 15 && !uri.Equals("/api/Order/orderList"))
                {
                    // The log names the URI that tripped the limit. The exit request then ends
                    // this call without sending anything.
                    Program.WriteLog(null, uri + "  访问次数异常");
                    Program.Exit(true);
                    return;
                }
            }

            // Everything below runs on a pool thread. Listener callbacks for status 0, 1, -4 and
            // -6 are marshalled back through currForm.Invoke. The toasts, dialogs and refreshToken
            // calls in this block are not marshalled.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The body is serialised once, and this same string is both hashed into the
                    // sign and sent as UTF-8 bytes, so the signed and sent bodies are identical.
                    string jsonData = CommonLib.Json.toJsonString(data);
                    Encoding e = Encoding.UTF8;

                    // A new client is built for each send, so the headers added below never carry
                    // over to another request.
                    WebClientPro c = new WebClientPro(30000);
                    // The declared type is form-urlencoded, yet the bytes posted are the JSON text
                    // itself, not key=value pairs.
                    c.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    // Before login, or while loginResult is null, the token is the empty string.
                    // The signed text then starts "accessToken=&appType=", and the accessToken
                    // header is sent empty.
                    String accessToken = "";
                    if (CashierPool.loginResult != null)
                    {
                        accessToken = CashierPool.loginResult.AccessToken;
                    }
                    String appType = MxConfig.Default.APP_TYPE;
                    String appVersion = UpdateHelper.getVersionName();
                    // Fixed language value, sent as a header and also included in the sign.
                    String lang = "zh-cn";
                    // The nonce, timestamp and uuid are taken once, then used both in the signed
                    // string and in the headers. The server can only check the sign if both carry
                    // exactly the same values.
                    String nonceStr = RandomUtil.getRandomString(16);
                    String timestamp = currTime.ToString();
                    String uuid = RandomUtil.getUUIDNoLine();
                    // The sign input is a fixed-order "name=value&..." string: the six header
                    // values, then the raw JSON body, then the shared KEY. Reordering these fields
                    // or changing the JSON serialisation changes the MD5 and breaks the signature.
                    StringBuilder sb = new StringBuilder("accessToken=")
                        .Append(accessToken)
                        .Append("&appType=")
                        .Append(appType)
                        .Append("&appVersion=")
                        .Append(appVersion)
                        .Append("&lang=")
                        .Append(lang)
                        .Append("&nonceStr=")
                        .Append(nonceStr)
                        .Append("&timestamp=")
                        .Append(timestamp)
                        .Append("&uuid=")
                        .Append(uuid)
                        .Append("&body=")
                        .Append(jsonData)
                        .Append("&key=")
                        .Append(KEY);
                    String sign = MD5Util.getMD5Code(sb.ToString());
                    c.Headers.Add("accessToken", accessToken);
                    c.Headers.Add("appType", appType);
                    c.Headers.Add("appVersion", appVersion);
                    c.Headers.Add("lang", lang);
                    c.Headers.Add("nonceStr", nonceStr);
                    c.Headers.Add("timestamp", timestamp);
                    c.Headers.Add("uuid", uuid);
                    c.Headers.Add("sign", sign);
                    // The seven headers added before sign repeat the signed values exactly.
                    // isCamel, sign and user-agent sit outside the signed text, so changing them
                    // does not alter the hash.
                    c.Headers.Add("isCamel", "1");
                    // The user agent is "appType+appVersion", joined by a literal '+' through the
                    // format string.
                    c.Headers.Add("user-agent", String.Format("{0}+{1}", appType, appVersion));
                    // The logged request body, which includes the URI, is passed through
                    // RsaEncrypt before it reaches the log.
                    if (isWriteLog)
                    {
                        LogHelper.Info(String.Format("HTTP:uuid={0};postData={1}", uuid, RSAHelper.RsaEncrypt(String.Format("{0};{1}", uri, jsonData))));
                    }

                    byte[] responseData;

                    try
                    {
                        // The update-check and exception-upload URIs are used as given. Every
                        // other URI is a path appended to the configured HTTP base.
                        if (uri.Equals(MxConfig.Default.URL_CHECK_UPDATE) || uri.Equals(MxConfig.Default.URL_EXCEPTION))
                            responseData = c.UploadData(uri, "POST", e.GetBytes(jsonData));
                        else
                        {
                            StringBuilder url = new StringBuilder(HTTP);
                            url.Append(uri);
                            responseData = c.UploadData(url.ToString(), "POST", e.GetBytes(jsonData));
                        }
                    }
                    catch (WebException wex)
                    {
                        // The exception callback fires on every network failure, including those
                        // about to be retried. A listener with isExceptionTry set can therefore
                        // see it several times for one logical request.
                        if (listener != null)
                        {
                            listener.exception?.Invoke(wex);
                        }

                        string statusCode = "";

                        try
                        {
                            // Only protocol errors carry an HTTP response. Its status code is
                            // added to the error text. The body is read but not used, and any
                            // failure while reading it is ignored.
                            if (wex.Status == WebExceptionStatus.ProtocolError)
                            {
                                // A protocol error whose Response is not an HttpWebResponse adds
                                // no status code text, and statusCode stays empty.
                                HttpWebResponse response = wex.Response as HttpWebResponse;
                                if (response != null)
                                {
                                    HttpStatusCode code = response.StatusCode;
                                    StringBuilder encoding = new StringBuilder();
                                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                                    encoding.Append(reader.ReadToEnd());
                                    // String.Format gets an already joined string with no
                                    // placeholders and returns it unchanged. For a 502 reply the
                                    // text is "HTTP Status Code:502".
                                    statusCode = String.Format("HTTP Status Code:" + (int)response.StatusCode);
                                }
                            }
                        }
                        catch
                        {

                        }

                        // Only protocol errors fill statusCode. For a 502 reply the part after the
                        // prefix reads "(7)：ProtocolError;HTTP Status Code:502", and for a timeout
                        // it reads "(14)：Timeout;" with nothing after the semicolon.
                        String error = String.Format("网络异常({0})：{1};{2}", (int)wex.Status, wex.Status, statusCode);
                        // Program.WriteLog receives the URI and error text but not the body, so
                        // this line records no request data whatever isWriteLog says.
                        Program.WriteLog(wex, uri + "  " + error);
                        if (isWriteLog)
                        {
                            LogHelper.Error(wex, String.Format("HTTP:uuid={0};", uuid));
                        }
                        // Retry ladder for listeners with isExceptionTry: up to three silent
                        // resends, with tryCount 0→1→2→3. The fourth failure asks the user. If the
                        // user agrees, the request restarts with tryCount 0, which allows three
                        // more silent retries.
                        if (tryCount < 3 && listener != null && listener.isExceptionTry)
                        {
                            // Each silent retry re-enters post from this pool thread. It passes
                            // the rate limit again, builds a new nonce, uuid and timestamp, and
                            // starts another task. The spinner opened for the first attempt stays
                            // up, because only the final-failure branch closes it.
                            tryCount++;
                            post(uri, data, listener, isWriteLog, tryCount);
                        }
                        else if (tryCount == 3 && listener != null && listener.isExceptionTry)
                        {
                            // Reached on the fourth failure, when tryCount is 3. Neither this
                            // branch nor the dialog's callback closes the loading dialog.
                            DialogManage.getInstance().showConfirmDialog("网络连接超时，请问是否尝试重新请求？", delegate (Boolean b)
                            {
                                if (b)
                                {
                                    // isWriteLog is not passed here, so a resend chosen by the
                                    // user uses the default of no logging.
                                    post(uri, data, listener);
                                }
                                else if (uri.Equals("/api/User/refreshToken"))
                                {
                                    // Declining a retry of the refresh request clears the flag, so
                                    // a later -1 can start a new refresh. Actions already queued
                                    // stay in cacheActions.
                                    isRefreshTokening = false;
                                }
                            });
                        }
                        else
                        {
                            DialogManage.getInstance().closeLoadingDialog();
                            DialogManage.getInstance().showToast(error, DialogToast.TYPE.ERROR);
                            // A final network failure also clears the refresh flag. Without this,
                            // a refresh that failed on the network would leave later -1 responses
                            // queued forever.
                            isRefreshTokening = false;
                        }
                        // All network-failure paths end here, so a request that failed on the
                        // network never reaches the status switch below.
                        return;
                    }

                    // The loading dialog stays open after the update check and the login-code
                    // request, so a caller that chains further requests or polls keeps one
                    // continuous spinner.
                    if (!uri.Equals(MxConfig.Default.URL_CHECK_UPDATE) && !uri.Equals("/api/User/getLoginCode"))
                    {
                        DialogManage.getInstance().closeLoadingDialog();
                    }

                    // Decoded as UTF-8, the same encoding used for the request body.
                    String resultJson = e.GetString(responseData);
                    if (isWriteLog)
                    {
                        LogHelper.Info(String.Format("HTTP:uuid={0};responseData={1}", uuid, RSAHelper.RsaEncrypt(resultJson)));
                    }
                    // An empty or HTML body, for example a gateway error page, is treated as a
                    // server fault and never reaches the listener.
                    if (String.IsNullOrEmpty(resultJson) || resultJson.StartsWith("<"))
                    {
                        DialogManage.getInstance().showToast("服务器出错，请通知技术人员", DialogToast.TYPE.ERROR);
                        Program.WriteLog(null, String.Format("url:{0}\npostData:{1}\n服务器异常信息:{2}", uri, RSAHelper.RsaEncrypt(jsonData), RSAHelper.RsaEncrypt(resultJson)));
                        return;
                    }

                    // HttpResult carries status, message and data. The callbacks receive this same
                    // object, and most of them re-parse data.ToString() into their own result
                    // type.
                    HttpResult httpResult = CommonLib.Json.parseObject<HttpResult>(resultJson);

                    // Status contract: 1 means success and 0 means fail. -1 means the access token
                    // expired: the token is refreshed, then the same request is resent. -2 means
                    // the session is gone and the user is forced to log out. -4 and -6 are routed
                    // to the success callback, which must check httpResult.status itself, as
                    // microPay does. Any other status is silently dropped.
                    switch (httpResult.status)
                    {
                        case 0:
                            // The fail path uses currForm?. so that no exception is thrown when no
                            // form is current. The other paths dereference currForm directly and
                            // assume it exists.
                            MxUiManage.getInstance().currForm?.Invoke(new Action(delegate
                            {
                                listener?.fail?.Invoke(httpResult);
                            }));
                            break;
                        // Invoke waits until the callback has run on the form's thread. An
                        // exception thrown inside the callback comes back out of Invoke on this
                        // pool thread, where the outer catch logs it, closes the spinner and
                        // clears the refresh flag.
                        case 1:
                            MxUiManage.getInstance().currForm.Invoke(new Action(delegate
                            {
                                listener?.success?.Invoke(httpResult);
                            }));
                            break;
                        case -1:
                            // A -1 from the refresh endpoint itself only clears the refresh flag.
                            // Refreshing again here would loop.
                            if (uri.Equals("/api/User/refreshToken"))
                            {
                                isRefreshTokening = false;
                                break;
                            }
                            // The closure keeps the original uri, data and listener. The resend
                            // signs the same body with the new token and a fresh nonce, uuid and
                            // timestamp, and it passes through the rate limit like any other call.
                            refreshToken(delegate
                            {
                                // The resend after a refresh passes no tips and no isWriteLog, so
                                // it runs without a loading dialog and without logging.
                                post(uri, data, listener);
                            });
                            break;
                        case -2:
                            // No listener callback runs for -2, so the caller's fail handler never
                            // sees an expired session.
                            DialogManage.getInstance().showToast("登陆信息过期，请重新登陆", DialogToast.TYPE.ERROR);
                            Program.logout(true, true);
                            break;
                        case -4:
                            MxUiManage.getInstance().currForm.Invoke(new Action(delegate
                            {
                                listener?.success?.Invoke(httpResult);
                            }));
                            break;
                        case -6:
                            MxUiManage.getInstance().currForm.Invoke(new Action(delegate
                            {
                                listener?.success?.Invoke(httpResult);
                            }));
                            break;
                        default:
                            if (uri.Equals("/api/User/refreshToken"))
                            {
                                isRefreshTokening = false;
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any unexpected exception clears the refresh flag and the spinner, so the UI
                    // and the refresh queue are not left stuck.
                    isRefreshTokening = false;
                    DialogManage.getInstance().closeLoadingDialog();
                    Program.WriteLog(ex, uri);
                }
            }).ContinueWith(t =>
            {
                // Runs only when the task ends faulted. Because the body catches Exception, this
                // needs an exception escaping the catch block itself, and the same cleanup is then
                // done again here.
                isRefreshTokening = false;
                DialogManage.getInstance().closeLoadingDialog();
                Program.WriteLog(t.Exception, "TaskException:" + uri);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Refreshes the access token once for a burst of expired requests. While a refresh is in
        /// flight, further callers are queued in cacheActions and replayed after it succeeds. This
        /// flag and queue are shared across pool threads without locking.
        /// </summary>
        public static void refreshToken(Action action)
        {
            // A caller arriving while the flag is set only adds its action, and nothing is sent.
            // That action runs later from the refresh's success callback.
            if (isRefreshTokening)
            {
                cacheActions.Add(action);
                return;
            }
            isRefreshTokening = true;
            // Needs a logged-in result, since the refresh token is read directly from
            // CashierPool.loginResult. The listener-only overload is used, so no spinner opens for
            // the refresh.
            Dictionary<String, Object> data = new Dictionary<String, Object>
            {
                { "refreshToken", CashierPool.loginResult.RefreshToken }
            };
            // The refresh request sets isExceptionTry (the trailing true), so it is retried on
            // network errors like other such requests.
            post("/api/User/refreshToken", data, new HttpListener(delegate (HttpResult httpResult)
            {
                isRefreshTokening = false;
                // The new token lands in the shared login result. Each later post reads it when
                // building its headers and sign, so the resends below already carry it.
                RefreshTokenResult resultData = CommonLib.Json.parseObject<RefreshTokenResult>(httpResult.data.ToString());
                // Only the access token and its expiry are replaced. The refresh token in
                // loginResult is kept as it was.
                CashierPool.loginResult.AccessToken = resultData.AccessToken;
                CashierPool.loginResult.AccessTokenExpiresIn = resultData.AccessTokenExpiresIn;
                // The action that triggered this refresh runs before any queued ones. For example,
                // three requests get -1 close together. The first starts the refresh and the other
                // two queue, so after success the first resends, then the two queued ones in
                // order.
                action?.Invoke();
                // Queued requests are replayed only if there are 8 or fewer of them. With 9 or
                // more, all of them are dropped, though the queue is cleared in both cases. The
                // action that started the refresh is always run.
                if (cacheActions.Count <= 8)
                {
                    foreach (Action act in cacheActions)
                    {
                        act?.Invoke();
                    }
                }
                cacheActions.Clear();
            }, delegate (HttpResult httpResult)
            {
                // On a failed refresh, queued actions stay in cacheActions. They run after the
                // next successful refresh, if the queue is then still small enough.
                isRefreshTokening = false;
            }, null, true));
        }

        /// <summary>
        /// Requests a login code for the shop user type. Success hands the parsed code result to
        /// action, and a fail status hands null so the caller can tell a refusal from data. The
        /// trailing true makes network failures retry silently up to three times before the user is
        /// asked.
        /// </summary>
        public static void getLoginCode(Action<LoginCodeResult> action)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("userType", "shop");
            post("/api/User/getLoginCode", data, new HttpListener(delegate (HttpResult httpResult)
            {
                LoginCodeResult resultData = CommonLib.Json.parseObject<LoginCodeResult>(httpResult.data.ToString());
                action?.Invoke(resultData);
            }, delegate (HttpResult httpResult)
            {
                action?.Invoke(null);
            }, null, true));

        }


        /// <summary>
        /// Password login. shopId is sent only when isVerifyShopId is set, and appAppid only when
        /// APPID is configured, so the smallest body holds just username and password. Success
        /// passes the raw data JSON to loginSucceed, which stores the session and calls back true.
        /// A fail status toasts the server message and calls back false.
        /// </summary>
        public static void Login(String username, String psw, String shopId, Boolean isVerifyShopId, Action<Boolean> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("username", username);
            data.Add("password", psw);
            if (isVerifyShopId)
            {
                data.Add("shopId", shopId);
            }
            if (!String.IsNullOrEmpty(MxConfig.Default.APPID))
            {
                data.Add("appAppid", MxConfig.Default.APPID);
            }
            post("/api/User/login", data, "登录中", new HttpListener(delegate (HttpResult httpResult)
            {
                loginSucceed(httpResult.data.ToString(), callback);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("登录失败:" + httpResult.message, DialogToast.TYPE.ERROR);
                callback?.Invoke(false);
            }));

        }

        /// <summary>
        /// Checks a login code by its number. Success means the code was confirmed and runs the
        /// same loginSucceed path as password login. On a fail status the data's Status decides:
        /// "scan" calls back false, while "wait", "login", any other value or an empty payload
        /// leave the callback uncalled. The final false turns off body logging.
        /// </summary>
        public static void queryLoginCode(String codeNum, Action<Boolean> callback)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("codeNum", codeNum);
            post("/api/User/queryLoginCode", data, new HttpListener(delegate (HttpResult httpResult)
            {
                loginSucceed(httpResult.data.ToString(), callback);
            }, delegate (HttpResult httpResult)
            {
                if (httpResult.data != null && !string.IsNullOrEmpty(httpResult.data.ToString()))
                {
                    LoginResult resultData = CommonLib.Json.parseObject<LoginResult>(httpResult.data.ToString());
                    string status = resultData.Status;
                    switch (status)
                    {
                        case "wait":
                            break;
                        case "scan":
                            callback?.Invoke(false);
                            break;
                        case "login":
                            break;
                    }
                }
            }, null, true), false);

        }


        /// <summary>
        /// Asks the server to send an SMS code to mobile. Success calls action directly with no
        /// null check, so callers pass a non-null one. A fail status toasts the server message, and
        /// the trailing false turns off body logging.
        /// </summary>
        public static void userSendSms(string mobile, Action action)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("mobile", mobile);
            post("/api/User/userSendSms", data, new HttpListener(delegate (HttpResult httpResult)
            {
                action.Invoke();
            },
            delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }, null, true), false);

        }


        /// <summary>
        /// SMS-code login with a loading dialog. Success goes through loginSucceed with the
        /// callback. A fail status only toasts, so the callback is not called and the caller never
        /// gets false from this path.
        /// </summary>
        public static void userSendLogin(string mobile, string code, Action<Boolean> callback)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("mobile", mobile);
            data.Add("code", code);
            post("/api/User/userSendLogin", data, "登录中", new HttpListener(delegate (HttpResult httpResult)
            {
                loginSucceed(httpResult.data.ToString(), callback);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }, null, true));

        }

        /// <summary>
        /// Fetches a random verification code; the body holds only a placeholder entry. Success
        /// parses data into CheckRandomCodeData for action, and a fail status passes null. Both
        /// paths invoke action without a null check.
        /// </summary>
        public static void getRandomCode(Action<CheckRandomCodeData> action)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("default", "default");
            post("/api/User/getRandomCode", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CheckRandomCodeData resultData = CommonLib.Json.parseObject<CheckRandomCodeData>(httpResult.data.ToString());
                action.Invoke(resultData);
            }, delegate (HttpResult httpResult)
            {
                action.Invoke(null);

            }, null, true));

        }

        /// <summary>
        /// Verifies a code against the token from getRandomCode. A fail status calls back false
        /// before the toast is shown.
        /// </summary>
        public static void checkRandomCode(string token, string code, Action<Boolean> action)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("token", token);
            data.Add("code", code);
            post("/api/User/checkRandomCode", data, new HttpListener(delegate (HttpResult httpResult)
            {
                action?.Invoke(true);
            }, delegate (HttpResult httpResult)
            {
                action?.Invoke(false);
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }, null, true));

        }


        /// <summary>
        /// Shared post-login setup for password, QR-code and SMS login. It stores the login result,
        /// derives the permission list, then starts a series of independent background fetches. The
        /// callback fires before shopModule and initLogin run, so code in the callback cannot rely
        /// on the module flags yet.
        /// </summary>
        private static void loginSucceed(String data, Action<Boolean> callback)
        {
            // The parsed login result replaces the shared session. post reads its AccessToken for
            // each later request's headers and sign.
            CashierPool.loginResult = CommonLib.Json.parseObject<LoginResult>(data);

            if (CashierPool.loginResult != null && CashierPool.loginResult.ShopInfo != null)
            {
                // The shop's hb pay mobile-check flag is copied out. It falls back to 0 when the
                // result or its ShopInfo is missing, so a previous session's value never survives
                // a new login.
                CashierPool.isOpenHbPayMobileCheck = CashierPool.loginResult.ShopInfo.IsOpenHbPayMobileCheck;
            }
            else
            {
                CashierPool.isOpenHbPayMobileCheck = 0;
            }
            LogHelper.Info(string.Format("【{0}】成功登陆插件", CashierPool.loginResult?.UserInfo?.Realname));
            //判断权限列表
            CashierPool.permissionList = new List<string>(CashierPool.loginResult.UserInfo.TerminalPermission.Split(','));

            // The fetches below each start their own pool task and return at once. They complete
            // in any order and may finish after the callback and initLogin have run. Each one uses
            // a different URI, so starting them together adds nothing to any burst count.
            getUserList();
            getUserCodeList();
            queryPermission();
            getTradeSearchFilter();
            getMemberLevelInfo();
            // Passing true fetches the cash desk without a loading dialog and without notifying
            // the settings form.
            getCashDesk(true);
            // getCatePrintSetting passes a tips text, so unlike its neighbours it opens a loading
            // dialog during login.
            getCatePrintSetting();
            getServerTime();
            getWxCouponSkuList();
            if (callback != null)
            {
                callback(true);
            }

            shopModule();

            InitController.getInstance().initLogin();
            UpdateHelper.CheckUpdateExe();
        }

        private static void shopModule()
        {
            // The module flags are true only when the shop mall setting lists a matching module
            // key. A missing or empty module list turns them all off.
            CashierPool.isModuleOpen = CashierPool.loginResult?.ShopMallSetting?.Module?.Count > 0;

            if (CashierPool.isModuleOpen)
            {
                CashierPool.isOpenEatIn = CashierPool.loginResult.ShopMallSetting.Module.Contains("eatIn");
                CashierPool.isOpenTakeOut = CashierPool.loginResult.ShopMallSetting.Module.Contains("takeOut");
                CashierPool.isOpenSelfTake = CashierPool.loginResult.ShopMallSetting.Module.Contains("selfTake");
                CashierPool.isOpenReserveOrder = CashierPool.loginResult.ShopMallSetting.Module.Contains("reserve_order");
            }
            else
            {
                CashierPool.isOpenEatIn = false;
                CashierPool.isOpenTakeOut = false;
                CashierPool.isOpenSelfTake = false;
                CashierPool.isOpenReserveOrder = false;
            }
        }
        
        /// <summary>
        /// Walks the update chain one version at a time. Each result with a download URL is added
        /// to updateDatas, and the method recurses using that result's version code. The chain
        /// stops when there is no newer package, when the request fails, or when the target version
        /// is already reached. An unparseable local version code ends the check at once.
        /// </summary>
        public static void CheckUpdate(int version = -1)
        {
            if (version == -1)
            {
                try
                {
                    // The local version code string must parse as an int. If it does not, the
                    // check is reported finished without any request.
                    version = int.Parse(UpdateHelper.getVersionCode());
                }
                catch
                {
                    UpdateHelper.CheckFinish();
                    return;
                }
            }

            // If the stored target VersionCode is positive and has been reached, no request is
            // made.
            if (version >= UpdateHelper.VersionCode && UpdateHelper.VersionCode > 0)
            {
                UpdateHelper.CheckFinish();
                return;
            }

            // Example: local version 100 with target VersionCode 105. The request sends 100 and
            // the server returns package 103, which is stored and sent next. Then 105 comes back
            // and is stored, and the next call sees 105 >= 105 and finishes. With VersionCode 0 or
            // below, the walk continues until the server offers no package.
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("appType", MxConfig.Default.APP_TYPE);
            data.Add("versionCode", version);
            data.Add("packageType", "2");
            // The full update-check URL is posted exactly as given, and post leaves any loading
            // dialog open for it. Each step's result arrives on the form's thread, and the
            // recursion posts the next step from there.
            post(MxConfig.Default.URL_CHECK_UPDATE, data, new HttpListener(delegate (HttpResult httpResult)
            {
                UpdateData updateData = CommonLib.Json.parseObject<UpdateData>(httpResult.data.ToString());
                if (updateData != null && !String.IsNullOrEmpty(updateData.DownloadUrl))
                {
                    UpdateHelper.updateDatas.Add(updateData);
                    // Each step adds its package before recursing, so updateDatas ends up holding
                    // the packages in the order the server returned them.
                    CheckUpdate(updateData.VersionCode);
                }
                else
                {
                    UpdateHelper.CheckFinish();
                }
            }, delegate (HttpResult httpResult)
            {
                UpdateHelper.CheckFinish();
            }, null));
        }

        //可执行升级
        public static void CheckUpdateExe(int version, UpdateData existData = null)
        {
            // Uses a fixed appType rather than the configured APP_TYPE. A version of 0 is sent as
            // 1, so a start at 0 and a start at 1 ask for the same package.
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("appType", "pc_v2_update");
            data.Add("versionCode", version == 0 ? 1 : version);
            data.Add("packageType", "2");
            post(MxConfig.Default.URL_CHECK_UPDATE, data, new HttpListener(delegate (HttpResult httpResult)
            {
                UpdateData updateData = CommonLib.Json.parseObject<UpdateData>(httpResult.data.ToString());
                if (updateData != null && !String.IsNullOrEmpty(updateData.DownloadUrl))
                {
                    // existData tracks the newest package found so far, and it is what the
                    // download receives when the walk ends.
                    existData = updateData;
                    // The next request uses version + 1, not the returned VersionCode. Gaps in the
                    // server's numbering therefore end the walk.
                    CheckUpdateExe(version + 1, existData);
                }
                else
                {
                    // The download also runs with a null existData when the first request finds
                    // nothing, which is when the very first check returns no package.
                    UpdateHelper.DownloadFile(existData);
                }
            }, delegate (HttpResult httpResult)
            {
                // A fail status downloads the newest package already found, and does nothing if
                // the very first request failed. For example, starting at 3, packages come back
                // for 3 and 4, then 5 returns a fail status, so the package found at version 4 is
                // downloaded.
                if (existData != null)
                {
                    UpdateHelper.DownloadFile(existData);
                }
            }, null));

        }

        /// <summary>
        /// Staff list, fetched silently after login and stored in CashierPool.userResult. The
        /// getTime field makes each body differ. The trailing true retries network failures, and no
        /// fail callback is given, so a fail status leaves the previous list in place.
        /// </summary>
        public static void getUserList()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Staff/userList", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.userResult = CommonLib.Json.parseObject<UserResult>(httpResult.data.ToString());
            }, null, null, true), false);
        }

        /// <summary>
        /// Same pattern as getUserList, but the reply is kept separately as userQrCodeResult,
        /// although it is parsed into the same UserResult type.
        /// </summary>
        public static void getUserCodeList()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Staff/userCodeList", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.userQrCodeResult = CommonLib.Json.parseObject<UserResult>(httpResult.data.ToString());
            }, null, null, true), false);
        }

        /// <summary>
        /// Shop permission catalogue used by verifyUserPermission. If it is still null when that
        /// method looks up a permission not held locally, it toasts an error and calls back false.
        /// </summary>
        public static void queryPermission()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Rest/permissionList", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.permissionResult = CommonLib.Json.parseObject<PermissionResult>(httpResult.data.ToString());
            }, null, null, true), false);
        }

        /// <summary>
        /// Trade search filter options, stored in CashierPool. The fetch is silent, retried on
        /// network failure and ignored on a fail status.
        /// </summary>
        public static void getTradeSearchFilter()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Trade/getV3TradeSearchInfo", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.tradeSearchFilter = CommonLib.Json.parseObject<TradeSearchFilter>(httpResult.data.ToString());
            }, null, null, true), false);
        }

        /// <summary>
        /// The data here is a JSON array of member levels, parsed straight into a list rather than
        /// a wrapper object.
        /// </summary>
        public static void getMemberLevelInfo()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Member/memberLevelList", data, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.memberLevelList = CommonLib.Json.parseObject<List<MemberLevelData>>(httpResult.data.ToString());
            }, null, null, true), false);
        }

        /// <summary>
        /// Card and code payment. It assigns a fresh uuid and remembers it as the last uuid, so a
        /// later status poll can match it. Optional fields are added only when set. Gun, module and
        /// income fields are sent only for a positive gun id. The trailing true logs the request
        /// and the response.
        /// </summary>
        public static void microPay(PayData payData, Boolean isUseHttp = false)
        {
            payData.Uuid = RandomUtil.getUUIDNoLine();
            CashierPool.lastUuid = payData.Uuid;
            // Identification logging covers only non-gas orders whose PayFor is not 2. When
            // monitoring is on and the identify type is CAPTURE or WINDOW, it writes the captured
            // bitmap as base64 to the debug log.
            if (payData.PayFor != 2 && !payData.Module.Equals("gas"))
            {
                if (CashierPool.identifySetting.IsOpenMonitor)
                {
                    if (CashierPool.identifySetting.Type == IdentifyType.CAPTURE || CashierPool.identifySetting.Type == IdentifyType.WINDOW)
                    {
                        // Only the log receives the image and recognition result. The request body
                        // below carries neither.
                        LogHelper.Debug(string.Format("uuid={0};type={1};result={2};img_base64={3}", payData.Uuid, CashierPool.identifySetting.Type, CashierPool.result, Base64Util.ImgToBase64String(CashierPool.bitmap)));
                    }
                }
            }

            long gunId = payData.GunId;

            // The public IP is written back onto payData as well as sent, so the object later
            // given to refreshPayResult carries it too.
            payData.SpbillCreateIp = CashierPool.publicNetworkIP;

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("authCode", payData.AuthCode);
            data.Add("payAmount", payData.PayAmount);
            data.Add("payType", payData.PayType);
            // Remark is left out only when null; an empty string is still sent.
            if (payData.Remark != null)
            {
                data.Add("remark", payData.Remark);
            }
            data.Add("unDiscountAmount", payData.UnDiscountAmount);
            data.Add("fromType", payData.FromType);
            data.Add("checkMember", payData.CheckMember);
            data.Add("operateUserId", payData.OperateUserId);
            data.Add("posType", payData.PosType);
            data.Add("point", payData.Point);
            data.Add("usePoint", payData.UsePoint);
            data.Add("oldTradeId", payData.OldTradeId);
            data.Add("isFromFacePay", payData.IsFromFacePay);
            data.Add("memberId", payData.MemberId);
            // The optional fields below are left out entirely rather than sent as null, empty or
            // zero.
            if (payData.CardList != null && payData.CardList.Count > 0)
            {
                data.Add("cardList", payData.CardList);
            }
            if (payData.Detail != null)
            {
                data.Add("detail", payData.Detail);
            }
            if (payData.GunId > 0)
            {
                data.Add("gunId", payData.GunId);
                data.Add("module", payData.Module);
                data.Add("incomeAmount", payData.IncomeAmount);
            }
            if (payData.WalletCardRelationId > 0)
            {
                data.Add("walletCardRelationId", payData.WalletCardRelationId);
            }

            data.Add("spbillCreateIp", payData.SpbillCreateIp);
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            // codeId falls back to 0 when no cash desk or current code is bound.
            data.Add("codeId", codeId);
            data.Add("hbFqNum", payData.HbFqNum);
            data.Add("payAccount", payData.PayAccount);
            data.Add("isAuthCodeMemberPay", payData.IsAuthCodeMemberPay);
            data.Add("notMember", payData.NotMember);
            // The fourth listener argument is false, so a network failure is not retried. The
            // exception callback runs once, and post then shows its own network error toast as
            // well. The final true logs the encrypted body and reply.
            post("/api/Pay/v3Micropay", data, new HttpListener(delegate (HttpResult httpResult)
            {
                PayResult payResult;
                // A -6 result means card details must be resolved before checkout. A -4 result
                // means a member-to-WeChat pay change, with the server message carried along. Only
                // status 1 is a completed payment. Any other status routed here is ignored.
                switch (httpResult.status)
                {
                    case -6:
                        PayCardResult cardResult = CommonLib.Json.parseObject<PayCardResult>(httpResult.data.ToString());
                        MainController.getInstance().findCardByCheckout(cardResult, payData);
                        return;
                    case -4:
                        payResult = CommonLib.Json.parseObject<PayResult>(httpResult.data.ToString());
                        payData.Message = httpResult.message;
                        MainController.getInstance().refreshPayResult(payData, payResult, PayStatus.PS_MEMBER_CHANGE_WX_PAY);
                        return;
                    case 1:
                        break;
                    default:
                        return;
                }
                payResult = CommonLib.Json.parseObject<PayResult>(httpResult.data.ToString());
                // A completed payment is reported with the literal status "SUCCESS", whereas the
                // fail path passes whatever PayStatus the reply carries.
                MainController.getInstance().refreshPayResult(payData, payResult, "SUCCESS");
                // PosType 4 then switches to the trade list.
                if(payData.PosType == 4)
                {
                    MxUiManage.getInstance().showChildForm<FormChild, ChildTrade>(false);
                }
            }, delegate (HttpResult httpResult)
            {
                PayResult payResult = null;
                // With an empty fail payload, a blank PayResult is used, so refreshPayResult still
                // receives an object and its default PayStatus.
                if (httpResult.data == null || String.IsNullOrEmpty(httpResult.data.ToString()))
                {
                    payResult = new PayResult();
                }
                else
                {
                    payResult = CommonLib.Json.parseObject<PayResult>(httpResult.data.ToString());
                }

                payData.Message = httpResult.message;
                MainController.getInstance().refreshPayResult(payData, payResult, payResult.PayStatus);
            }, null, false, delegate (Exception e)
            {
                // Invoked directly from the pool thread, not through the form, so refreshPayResult
                // runs off the UI thread here. The blank result keeps its default PayStatus, and
                // the message asks the cashier to check whether the payment went through before
                // paying again.
                PayResult payResult = payResult = new PayResult();
                payData.Message = "网络异常，请检查是否已经完成支付，如果已经支付请勿重复支付。";
                MainController.getInstance().refreshPayResult(payData, payResult, payResult.PayStatus);
            }), true);
        }




        /// <summary>
        /// Queries a trade's pay status. With isOnlyCheck, the result goes to the trade controller.
        /// Otherwise it feeds the main pay-result flow, with the polling flag and uuid passed
        /// along. Polling runs without a loading dialog.
        /// </summary>
        public static void checkPayStatus(long tradeId, String payType, bool isOnlyCheck, bool isPolling = false, String uuid = "")
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", tradeId);
            data.Add("payType", payType);
            // While polling, the empty tips takes the no-dialog path. A fail status toasts the
            // server message even while polling. The final true logs the encrypted body and reply.
            post("/api/Pay/queryTrade", data, isPolling ? "" : "检查支付结果中", new HttpListener(delegate (HttpResult httpResult)
            {
                TradeData tradeData = CommonLib.Json.parseObject<TradeData>(httpResult.data.ToString());
                if (isOnlyCheck)
                {
                    TradeController.getInstance().checkPayStatusSucceed(tradeData);
                }
                else
                {
                    MainController.getInstance().refreshPayResult(tradeData, isPolling, uuid);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        /// <summary>
        /// Reloads the cash desk bound to this device's code. microPay, queryTrade, refund and the
        /// order actions read codes from this result or from the main controller, and several fall
        /// back to code 0 when it is absent.
        /// </summary>
        public static void getCashDesk(Boolean isGet)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("bindCode", CashierPool.deviceCode);
            // isGet true is the silent mode, with no dialog and no settings-form refresh. In both
            // modes success replaces the cash desk result, and the empty fail callback keeps the
            // previous one.
            post("/api/Staff/getDeskCode", data, isGet ? "" : "加载中", new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.cashDeskResult = CommonLib.Json.parseObject<CashDeskResult>(httpResult.data.ToString());
                if (!isGet)
                {
                    MxUiManage.getInstance().sendMessage<ChildSetting>(ChildSetting.REFRESH_CASH_DESK);
                }
            }, delegate (HttpResult httpResul)
            {
            }, null, true));
        }

        public static void updateUserSetting(UserSetting userSetting)
        {
            // The settings object goes through JSON into a dictionary, so its serialised property
            // names become the request fields.
            Dictionary<String, Object> data = Json.parseObject<Dictionary<String, Object>>(CommonLib.Json.toJsonString(userSetting, false));
            // A fail status leaves the local UserSetting as it was.
            post("/api/Staff/userSet", data, "更新设置中", new HttpListener(delegate (HttpResult httpResult)
            {
                // The local copy is replaced only after the server accepts the change.
                CashierPool.loginResult.UserSetting = userSetting;
                DialogManage.getInstance().showToast("设置成功", DialogToast.TYPE.SUCCESS);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("设置失败", DialogToast.TYPE.ERROR);
            }));
        }

        public static void queryMainTrade(String startTime, String endTime, String module, List<Object> payType, List<Object> payStatus, List<object> spuType, String beginAmount,
           String endAmount, int index, int pageCount, List<Object> userIds, string search, int relevancePosType = -1)
        {
            // Start times before 2018-01-01 00:00:00 are rejected here, before any request is
            // made.
            if (DateTimeUtil.string2DateTime(startTime).CompareTo(DateTimeUtil.string2DateTime("2018-01-01 00:00:00")) < 0)
            {
                DialogManage.getInstance().showToast("开始时间不能小于2018年01月01日", DialogToast.TYPE.ERROR);
                return;
            }
            // Calls queryTrade with tradeId, memberId, fromType and refundStatus blank and
            // wordRecordId 0. The blank memberId matters, because queryTrade routes results to a
            // form only when memberId is empty.
            queryTrade("", "", 0, module, "", payType, payStatus, spuType, "", startTime, endTime, beginAmount, endAmount, index, pageCount, userIds, search, relevancePosType);
        }

        /// <summary>
        /// Every filter key is sent even when blank. List filters are added only when non-null, and
        /// staff only when non-empty. relevancePosType is sent only when it is 0 or more, since -1
        /// means not set. The module argument is sent under the key "mode".
        /// </summary>
        public static void queryTrade(String tradeId, String memberId, long wordRecordId, String module, String fromType, List<Object> payType, List<Object> payStatus, List<object> spuType, String refundStatus, String startTime,
           String endTime, String beginAmount, String endAmount, int index, int pageCount, List<Object> userIds, string search, int relevancePosType, Action<QueryTradeListResult> callback = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", tradeId);
            data.Add("memberId", memberId);
            //农贸市场
            data.Add("wordRecordId", wordRecordId);

            data.Add("mode", module);
            data.Add("fromType", fromType);

            data.Add("refundStatus", refundStatus);

            data.Add("startTime", startTime);
            data.Add("endTime", endTime);
            data.Add("beginAmount", beginAmount);
            data.Add("endAmount", endAmount);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            data.Add("search", search);
            if (relevancePosType > -1)
            {
                data.Add("relevancePosType", relevancePosType);
            }

            if (userIds != null && userIds.Count > 0)
            {
                data.Add("staffList", userIds);
            }
            if (payType != null)
            {
                data.Add("payTypeList", payType);
            }
            if (payStatus != null)
            {
                data.Add("payStatusList", payStatus);
            }
            if (spuType != null)
            {
                data.Add("spuList", spuType);
            }
            // codeId is read from the main controller when the request is built, not when the
            // reply arrives.
            data.Add("codeId", MainController.getInstance().getCashDeskCodeId());
            post("/api/Trade/v4TradeList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryTradeListResult resultData = CommonLib.Json.parseObject<QueryTradeListResult>(httpResult.data.ToString());
                // Results are delivered only for queries without a memberId. A member-scoped query
                // produces no UI update here. An explicit callback takes priority over routing to
                // the current child form.
                if (String.IsNullOrEmpty(memberId))
                {
                    if (callback != null)
                    {
                        callback(resultData);
                    }
                    else if (MxUiManage.getInstance().currChildForm is ChildTrade)
                    {
                        //如果搜索流水号第一次查询到且仅查询到一条，则直接显示详情
                        if (!String.IsNullOrEmpty(search) && index == 1 && resultData.TotalCount == 1 && resultData.TradeList.Count == 1)
                        {
                            queryTradeDetail(resultData.TradeList[0].TradeId, "正在加载...", 2);
                            // The detail request is only started at this point, so message 1002
                            // reaches ChildTrade before the detail arrives and its form opens.
                            MxUiManage.getInstance().sendMessage<ChildTrade>(1002);
                        }
                        else
                        {
                            MxUiManage.getInstance().sendMessage<ChildTrade>(1001, resultData, false);
                        }
                    }
                    else if (MxUiManage.getInstance().currChildForm is ChildAuthorization)
                    {
                        // Other child forms get nothing, so a result that returns after the user
                        // has left these screens is dropped.
                        MxUiManage.getInstance().sendMessage<ChildAuthorization>(1001, resultData, false);
                    }
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        /// <summary>
        /// type selects what happens after the detail loads. 0 prints or reprints. 1 is
        /// post-checkout printing with voice and coupon slips. 2 opens the detail view. 4 and 5 are
        /// refund display and refund print. 6 is a socket-pushed gas order. 7 is a socket-pushed
        /// payment card. Types 4 and 5 leave CUR_TRADE untouched.
        /// </summary>
        public static void queryTradeDetail(long tradeId, String tips, int type, Action action = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", tradeId);
            // The point-ticket flag is requested only for print types 0 and 1, when point tickets
            // are enabled and the member_point_modify permission is held.
            if (type == 0 || type == 1)
            {
                if (CashierPool.printSetting.IsPointTicket && CashierPool.permissionList.Contains("member_point_modify"))
                {
                    data.Add("isPrintPointTicket", 1);
                }
            }

            // Callers choose the spinner text or pass "" for a silent lookup. The trailing true
            // retries network failures silently up to three times.
            post("/api/Trade/tradeDetail", data, tips, new HttpListener(delegate (HttpResult httpResult)
            {
                TradeData tradeData = CommonLib.Json.parseObject<TradeData>(httpResult.data.ToString());
                // A null parse returns without touching CUR_TRADE or running any type's action.
                if (tradeData == null)
                {
                    return;
                }
                if (type != 4 && type != 5)
                {
                    CashierPool.CUR_TRADE = tradeData;
                }
                // Type 3 has no case here, so its only effect is replacing CUR_TRADE. Any other
                // unlisted type above 5 behaves the same way, apart from 6 and 7.
                switch (type)
                {
                    case 0:
                        // Type 0 prints gas trades through the gas routine and all other trades
                        // through the general one, each with its own fixed flags.
                        if (tradeData.Module.Equals("gas"))
                        {
                            MainController.getInstance().printAndPlayVoiceGasOrder(tradeData, false, false, false, true);
                        }
                        else
                        {
                            MainController.getInstance().printAndPlayVoice(tradeData, true, false, false);
                        }

                        break;
                    case 1:
                        if (tradeData.Module.Equals("gas"))
                        {
                            // A gas trade with a member and a passed invoice check first fetches a
                            // self-invoice QR URL, then prints with it.
                            if (tradeData.MemberId > 0 && tradeData.InvoiceCheck != null && tradeData.InvoiceCheck.CheckResult == 1)
                            {
                                selfInvoice(tradeData, 0, true);
                            }
                            else
                            {
                                MainController.getInstance().printAndPlayVoiceGasOrder(tradeData, true, true, false, true);
                            }

                        }
                        else
                        {
                            // Voice is played when VoiceCheckout holds any non-zero value.
                            Boolean isPlay = CashierPool.checkoutSetting.VoiceCheckout != 0;
                            MainController.getInstance().printAndPlayVoice(tradeData, true, isPlay, false);
                            // Coupon slips print only when trade-coupon printing is on and the
                            // trade consumed at least one coupon. Each slip is given the trade's
                            // member and the cashier's real name before it prints.
                            if (CashierPool.checkoutSetting.IsPrintTradeCoupon && tradeData.ConsumeCouponList != null && tradeData.ConsumeCouponList.Count > 0)
                            {
                                foreach (MemberCouponsData memberCouponsData in tradeData.ConsumeCouponList)
                                {
                                    try
                                    {
                                        // The one-second pause between coupon slips runs on the UI
                                        // thread, because listener callbacks are invoked through
                                        // the form. Three coupons block the UI for about three
                                        // seconds.
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    catch
                                    {
                                    }
                                    memberCouponsData.MemberInfo = tradeData.MemberInfo;
                                    memberCouponsData.UserRealname = CashierPool.loginResult.UserInfo.Realname;
                                    PrintHelper.getInstance().verifyCard(memberCouponsData, 1);
                                }
                            }

                        }

                        break;
                    case 2:
                        //退款判断处理
                        action?.Invoke();
                        MxUiManage.getInstance().showChildForm<FormChild, ChildTradeDetail>(false);
                        break;
                    case 4:
                        TradeController.getInstance().refundShowTradeData(tradeData);
                        break;
                    case 5:
                        TradeController.getInstance().printRefund(tradeData);
                        break;
                    case 6:
                        if (tradeData.Module.Equals("gas"))
                        {
                            Boolean isPlay = false, isPrint = false;
                            // The cashier who took the trade always gets voice and print. Other
                            // staff get each one only if their own broadcast or print mode is 1.
                            if (tradeData.MerchantUserId == CashierPool.loginResult.UserInfo.UserId)
                            {
                                isPlay = true;
                                isPrint = true;
                            }
                            else
                            {
                                if (CashierPool.loginResult.UserInfo.BroacastModel == 1)
                                {
                                    isPlay = true;
                                }
                                if (CashierPool.loginResult.UserInfo.PrintModel == 1)
                                {
                                    isPrint = true;
                                }
                            }

                            LogHelper.Info(tradeData.TradeId + "：播报：" + isPlay + "打印：" + isPrint);
                            // Gas orders with a member and a passed invoice check go through
                            // selfInvoice with isFromSocket true, carrying the isPlay and isPrint
                            // values worked out above.
                            if (tradeData.MemberId > 0 && tradeData.InvoiceCheck != null && tradeData.InvoiceCheck.CheckResult == 1)
                            {
                                selfInvoice(tradeData, 0, true, true, isPlay, isPrint);
                            }
                            else
                            {
                                MainController.getInstance().printAndPlayVoiceGasOrder(tradeData, isPlay, false, false, isPrint);
                            }
                        }
                        break;
                    case 7:
                        if (tradeData.Module.Equals("payment_card"))
                        {
                            Boolean isPrint = false;
                            // A payment-card trade only decides printing, with the same rule as
                            // gas: the trade's own cashier always prints, and other staff print
                            // only with PrintModel 1. No voice is played.
                            if (tradeData.MerchantUserId == CashierPool.loginResult.UserInfo.UserId)
                            {
                                isPrint = true;
                            }
                            else if (CashierPool.loginResult.UserInfo.PrintModel == 1)
                            {
                                isPrint = true;
                            }
                            LogHelper.Info(tradeData.TradeId + "打印：" + isPrint);
                            if (isPrint)
                            {
                                PrintHelper.getInstance().printPay(tradeData, false, delegate (Boolean b)
                                {
                                    if (b)
                                    {
                                        // The print count is raised locally, then reported, only
                                        // after the printer confirms success.
                                        tradeData.plusPrintCount();
                                        updateTradePrintCount(tradeData.TradeId, tradeData.PrintCount);
                                    }
                                });
                            }
                        }
                        break;
                }
            }, delegate (HttpResult httpResult)
            {
                // Types 6 and 7 have no case and type 3's case does nothing, so a failed lookup
                // for those types is silent.
                switch (type)
                {
                    case 0:
                        DialogManage.getInstance().showToast("找不到打印数据，请重试", DialogToast.TYPE.ERROR);
                        break;
                    case 1:
                        // For type 1, a missing detail is reported only when auto-print is on,
                        // since otherwise nothing was expected to print.
                        if (CashierPool.loginResult.UserSetting.AutoPrint == 1)
                        {
                            DialogManage.getInstance().showToast("找不到打印数据，请重试", DialogToast.TYPE.ERROR);
                        }
                        break;
                    case 2:
                        DialogManage.getInstance().showToast("流水详情查询失败！", DialogToast.TYPE.ERROR);
                        break;
                    case 3:
                        break;
                    case 4:
                        DialogManage.getInstance().showToast("找不到流水数据", DialogToast.TYPE.ERROR);
                        break;
                    case 5:
                        DialogManage.getInstance().showToast("数据异常，请刷新重试", DialogToast.TYPE.ERROR);
                        break;
                }
            }, null, true));
        }

        /// <summary>
        /// Gets the self-invoice QR URL for a trade. With checkMember, the URL is stored on the
        /// trade and the gas receipt is printed. Socket-pushed orders keep the caller's play and
        /// print choices, and the rest always play and print. Without checkMember, an invoice slip
        /// is printed with "&amp;checkMember=2" appended to the URL.
        /// </summary>
        public static void selfInvoice(TradeData trade, long invoiceCategoryId, Boolean checkMember, Boolean isFromSocket = false, Boolean isCanPlay = false, Boolean isCanPrint = false)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", trade.TradeId);
            // A category id of 0 is left out of the body.
            if (invoiceCategoryId != 0)
            {
                data.Add("invoiceCategoryId", invoiceCategoryId);
            }
            // Empty tips means no spinner. The fail callback is empty, so if the URL cannot be
            // fetched nothing prints, not even the gas receipt without a URL.
            post("/api/Invoice/getSelfInvoiceQrcodeUrl", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                InvoiceUrlData invoiceData = CommonLib.Json.parseObject<InvoiceUrlData>(httpResult.data.ToString());
                if (checkMember)
                {
                    trade.InvoiceUrl = invoiceData.Url;
                    if (isFromSocket)
                    {
                        MainController.getInstance().printAndPlayVoiceGasOrder(trade, isCanPlay, false, false, isCanPrint);
                    }
                    else
                    {
                        MainController.getInstance().printAndPlayVoiceGasOrder(trade, true, true, false, true);
                    }
                }
                else
                {
                    // Joined as plain text, so a URL ending "?id=1" becomes "?id=1&checkMember=2".
                    string url = invoiceData.Url + "&checkMember=2";
                    PrintHelper.getInstance().printInvoice(trade, url);
                }

            }, delegate (HttpResult httpResult)
            {
            }));
        }

        /// <summary>
        /// Trade refund, subject to the 5-second per-URI refund limit in post. A fail response that
        /// carries data means a card user record was found, and the flow continues to handle that
        /// record rather than showing an error. The last argument is passed as 1 or 0 to tell a
        /// shortcut refund apart.
        /// </summary>
        public static void refund(long tradeId, String refundFee, String payType, String tips, String remark, int cardCheck, bool isShortcutRefund)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", tradeId);
            data.Add("refundFee", refundFee);
            // fromType and codeId come from configuration and the bound desk, not from the caller.
            data.Add("fromType", MxConfig.Default.APP_TYPE);
            data.Add("payType", payType);
            data.Add("remark", remark);
            data.Add("cardCheck", cardCheck);
            data.Add("codeId", MainController.getInstance().getCashDeskCodeId());
            // A second refund within the 5-second window is blocked before sending and shows only
            // a toast; none of the callbacks below run for it. The final true logs the encrypted
            // body and reply.
            post("/api/Pay/refund", data, tips, new HttpListener(delegate (HttpResult httpResult)
            {
                RefundResult resultData = CommonLib.Json.parseObject<RefundResult>(httpResult.data.ToString());

                TradeController.getInstance().refundSucced(resultData, isShortcutRefund ? 1 : 0);
            }, delegate (HttpResult httpResult)
            {
                if (httpResult.data == null || String.IsNullOrEmpty(httpResult.data.ToString()))
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }
                else
                {
                    TradeController.getInstance().refundFindedCardUserRecord(tradeId, payType, refundFee, remark, httpResult.data.ToString(), isShortcutRefund);
                }
            }, null, false, delegate (Exception e)
            {
                // The fourth listener argument is false, so network failures are not retried. The
                // exception callback reports the refund as uncertain, and post then also shows its
                // own network error toast.
                TradeController.getInstance().refundException(isShortcutRefund ? 1 : 0);
            }), true);
        }

        public static void updateRefundPrintCount(long refundId, int count)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("refundId", refundId);
            data.Add("count", count);
            // A listener with no callbacks is passed, so the response is ignored. The null
            // listener on tradePrint behaves the same way.
            post("/api/Trade/refundPrint", data, new HttpListener(null, null));
        }

        public static void updateTradePrintCount(long tradeId, int count)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", tradeId);
            data.Add("count", count);
            // No listener is passed, so replies are ignored. A -1 still refreshes the token and
            // resends, and a -2 still logs out, because those branches do not use the listener.
            post("/api/Trade/tradePrint", data);
        }

        public static void updateOrderPrintCount(long orderId, int count)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderId);
            data.Add("count", count);
            // Reports an order's accept-print count. The callback-free listener means neither a
            // success nor a fail status is acted on.
            post("/api/Order/acceptPrint", data, new HttpListener(null, null));
        }

        public static void getBroadcast()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            // Hands the parsed broadcast list to the main controller. With no fail callback, a
            // fail status is ignored. This URI is not exempt from the burst exit, unlike the order
            // list.
            post("/api/Order/getBroadcast", data, new HttpListener(delegate (HttpResult httpResult)
            {
                BroadcastListResult result = CommonLib.Json.parseObject<BroadcastListResult>(httpResult.data.ToString());
                MainController.getInstance().receivePayBroadcast(result);
            }, null));
        }

        public static void queryMember(String search, int index, int pageCount, Boolean isNeed2Detail = false)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("search", search);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            // When the send-card screen is current, only the first match matters and the member
            // list screen is skipped. Otherwise results go to the member list or, with
            // isNeed2Detail and a single match, to that member's detail. The final false turns off
            // body logging.
            post("/api/Member/memberList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryMemberResult resultData = CommonLib.Json.parseObject<QueryMemberResult>(httpResult.data.ToString());
                if (MxUiManage.getInstance().currChildForm is ChildSendCard)
                {
                    MemberData memberData = null;
                    if (resultData != null && resultData.MemberList != null && resultData.MemberList.Count > 0)
                    {
                        memberData = resultData.MemberList[0];
                        MxUiManage.getInstance().sendMessage<ChildSendCard>(ChildSendCard.MEMBER_FOUND, memberData, false);
                        return;
                    }
                    else
                    {
                        MxUiManage.getInstance().sendMessage<ChildSendCard>(ChildSendCard.MEMBER_NOT_FOUND);
                        return;
                    }
                }
                // With isNeed2Detail and exactly one match, the member detail opens directly.
                // Otherwise the list is shown.
                if (isNeed2Detail && resultData != null && resultData.MemberList?.Count == 1)
                {
                    MemberController.getInstance().queryMemberDetail(resultData.MemberList[0].MemberId);
                }
                else
                {
                    MxUiManage.getInstance().sendMessage<ChildMember>(ChildMember.QUERY_MEMBER_RESULT, resultData, false);
                }
            }, delegate (HttpResult httpResult)
            {
                if (MxUiManage.getInstance().currChildForm is ChildSendCard)
                {
                    MxUiManage.getInstance().sendMessage<ChildSendCard>(ChildSendCard.MEMBER_NOT_FOUND);
                    return;
                }
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), false);
        }

        /// <summary>
        /// Instance methods marked CheckPermission are meant to be called through getInstance(), so
        /// the Policy Injection proxy can apply the attribute. Static methods do not go through the
        /// proxy.
        /// </summary>
        [CheckPermission(permission = MxPermission.MEMBER_DETAIL)]
        public void searchMemberList(String search, Action<MemberData> callback = null)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("search", search);
            // With a callback the search is silent; without one a spinner shows and the result is
            // routed to a form.
            post("/api/Member/searchMemberList", data, callback == null ? "查找中..." : "", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryMemberResult resultData = CommonLib.Json.parseObject<QueryMemberResult>(httpResult.data.ToString());
                if (resultData != null && resultData.MemberList != null && resultData.MemberList.Count > 0)
                {
                    // A single match is delivered directly. Several matches open a picker first.
                    // An empty result shows "no member".
                    if (resultData.MemberList.Count == 1)
                    {
                        if (callback != null)
                        {
                            callback(resultData.MemberList[0]);
                        }
                        else
                        {
                            // Without a callback, the member goes to the member form when it is
                            // current, and to the gas child form otherwise.
                            if (MxUiManage.getInstance().currForm is FormMember)
                            {
                                MxUiManage.getInstance().sendMessage<FormMember>(FormMember.SELECT_MEMBER, resultData.MemberList[0], false);
                            }
                            else
                            {
                                MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.SELECT_MEMBER, resultData.MemberList[0], false);
                            }
                        }
                        return;
                    }
                    MemberController.getInstance().selectMemberList(search, resultData.MemberList, delegate (MemberData memberData)
                    {
                        if (callback != null)
                        {
                            callback(memberData);
                        }
                        else
                        {
                            if (MxUiManage.getInstance().currForm is FormMember)
                            {
                                MxUiManage.getInstance().sendMessage<FormMember>(FormMember.SELECT_MEMBER, memberData, false);
                            }
                            else
                            {
                                MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.SELECT_MEMBER, memberData, false);
                            }
                        }
                    });
                    return;
                }
                // Reached when data parses to null or to an empty list. The callback is not called
                // in that case.
                DialogManage.getInstance().showToast("查无会员", DialogToast.TYPE.ERROR);
            }, delegate (HttpResult httpResult)
            {
                // With a caller-supplied callback, a fail status shows a fixed not-found toast;
                // otherwise the server's message is shown. The callback itself is not called on
                // failure.
                DialogManage.getInstance().showToast(callback != null ? "找不到会员" : httpResult.message, DialogToast.TYPE.ERROR);
            }));

        }

        [CheckPermission(permission = MxPermission.MEMBER_DETAIL)]
        public void queryMemberDetail(long memberId)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("memberId", memberId);
            post("/api/Member/memberDetail", data, "查询会员详情中", new HttpListener(delegate (HttpResult httpResult)
            {
                MemberData memberData = CommonLib.Json.parseObject<MemberData>(httpResult.data.ToString());
                // A null member changes nothing: CUR_MEMBER and any open shortcut refund stay as
                // they were.
                if (memberData == null)
                {
                    DialogManage.getInstance().showToast("查无会员", DialogToast.TYPE.ERROR);
                    return;
                }
                CashierPool.CUR_MEMBER = memberData;
                // The shortcut refund is closed before the detail form opens for the member just
                // stored.
                TradeController.getInstance().closeShortcutRefund();
                MxUiManage.getInstance().showChildForm<FormChild, ChildMemberDetail>(false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("查无会员", DialogToast.TYPE.ERROR);
            }));

        }

        public static void refreshMemberDetail(long memberId)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>
            {
                { "memberId", memberId }
            };
            // Same endpoint as queryMemberDetail, but it only updates CUR_MEMBER and messages the
            // detail form instead of switching screens, and it carries no permission attribute.
            post("/api/Member/memberDetail", data, "刷新会员详情中", new HttpListener(delegate (HttpResult httpResult)
            {
                MemberData memberData = CommonLib.Json.parseObject<MemberData>(httpResult.data.ToString());
                if (memberData == null)
                {
                    DialogManage.getInstance().showToast("刷新失败", DialogToast.TYPE.ERROR);
                    return;
                }
                CashierPool.CUR_MEMBER = memberData;
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.REFRESH_MEMBER);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("刷新失败", DialogToast.TYPE.ERROR);
            }));
        }

        public static void changeMemberLevel(long memberId, long levelId, String remark)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("levelId", levelId);
            data.Add("remark", remark);
            // No fail callback, so a rejected level change shows nothing. The trailing false turns
            // off body logging.
            post("/api/Member/changeMemberLevel", data, new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("修改会员等级完成", DialogToast.TYPE.SUCCESS);
                MemberController.getInstance().memberChangeLevelSucceed();
            }, null), false);
        }

        [CheckPermission(permission = MxPermission.MEMBER_MODIFY)]
        public void modifyMember(String nickname, long memberId, String cellphone, String birthday, String chipNumber, String oldCardNumber, String sex, String remark)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("nickname", nickname);
            data.Add("memberId", memberId);
            data.Add("cellphone", cellphone);
            data.Add("birthday", birthday);
            data.Add("remark", remark);
            // On success a second request reloads the member through refreshMemberDetail, so the
            // screen shows the server's copy rather than the values typed.
            post("/api/Member/modifyMember", data, "修改会员中", new HttpListener(delegate (HttpResult httpResult)
            {
                refreshMemberDetail(memberId);
                DialogManage.getInstance().showToast("会员修改成功", DialogToast.TYPE.SUCCESS);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void modifyMemberBalance(long memberId, String wallet, String giftCash, String remark, String walletPwd)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            // shopName, username and codeId are filled from the session and the bound desk. The
            // wallet password travels in the body, which the final true logs only through
            // RsaEncrypt.
            data.Add("shopName", CashierPool.loginResult.ShopInfo.ShopName);
            data.Add("username", CashierPool.loginResult.UserInfo.Username);
            data.Add("wallet", wallet);
            data.Add("giftCash", giftCash);
            data.Add("remark", remark);
            data.Add("walletPwd", walletPwd);
            data.Add("tradeFromType", MxConfig.Default.APP_TYPE);
            data.Add("codeId", MainController.getInstance().getCashDeskCodeId());
            post("/api/Member/modifyWallet", data, "修改余额中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("修改余额成功！", DialogToast.TYPE.SUCCESS);
                ModifyMemberResult resultData = CommonLib.Json.parseObject<ModifyMemberResult>(httpResult.data.ToString());
                // A reply without MemberInfo keeps the previous CUR_MEMBER.
                if (resultData.MemberInfo != null)
                {
                    CashierPool.CUR_MEMBER = resultData.MemberInfo;
                }
                MemberController.getInstance().memberModifySuccess();
                //只有自定义的打印语音重新打印
                Boolean isPlay = resultData.TradeInfo != null && !resultData.TradeInfo.PayType.Equals("union_offline") && !resultData.TradeInfo.PayType.Equals("union_qrcode");
                // isPlay is true only when TradeInfo exists and its pay type is neither
                // union_offline nor union_qrcode. isPrint is true when VoiceCheckout is non-zero.
                // They are passed as the second and third arguments, in that order.
                Boolean isPrint = CashierPool.checkoutSetting.VoiceCheckout != 0;
                MainController.getInstance().printAndPlayVoice(resultData.TradeInfo, isPlay, isPrint, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void modifyTimesCard(long memberId, long recordId, String times, String remark)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("recordId", recordId);
            data.Add("times", times);
            data.Add("remark", remark);
            // Success only toasts and notifies the member controller. The final true logs the
            // encrypted body and reply.
            post("/api/Member/modifyTimesCard", data, "修改次卡中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("次卡修改成功", DialogToast.TYPE.SUCCESS);
                MemberController.getInstance().memberModifySuccess();
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void queryMemberPointRecord(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            // One page of the member's point records goes to the detail form as QUERY_RESULT. The
            // deduction, wallet, card and consume lists below follow the same pattern with their
            // own result types, and a fail status sends QUERY_FAIL to the form.
            post("/api/Member/pointList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryMemberPointResult resultData = CommonLib.Json.parseObject<QueryMemberPointResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_FAIL);
            }));
        }

        public static void queryMemberDeductionRecord(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            // Deduction records arrive under the same QUERY_RESULT code as the other lists on the
            // detail form; only the result type differs.
            post("/api/Member/deductionList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryMemberDeductionResult resultData = CommonLib.Json.parseObject<QueryMemberDeductionResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_FAIL);
            }));
        }

        public static void queryWalletRecord(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/walletList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryWalletResult resultData = CommonLib.Json.parseObject<QueryWalletResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_FAIL);
            }));
        }

        public static void queryMemberCard(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/cardList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryMemberCardResult resultData = CommonLib.Json.parseObject<QueryMemberCardResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_FAIL);
            }));
        }

        public static void queryMemberTrade(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/consumeList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                MemberTradeListResult resultData = CommonLib.Json.parseObject<MemberTradeListResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_FAIL);
            }));
        }

        public static void queryMemberMeasuredCard(long memberId, int index, int pageCount, Boolean isMain)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/getTimesCard", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryTimesCardResult resultData = CommonLib.Json.parseObject<QueryTimesCardResult>(httpResult.data.ToString());
                // isMain chooses the target: the detail form's list, or the member controller's
                // times-card change flow, which receives only the card list. A fail status is
                // silent in both cases.
                if (isMain)
                {
                    MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
                }
                else
                {
                    MemberController.getInstance().memberChangeTimesCard(resultData.CardList, memberId);
                }
            }, delegate (HttpResult httpResult)
            {
            }));
        }

        public static void queryMemberCashCard(long memberId, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/cashCardList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryCashCardResult resultData = CommonLib.Json.parseObject<QueryCashCardResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.QUERY_RESULT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                // Unlike the other detail lists, a fail status here toasts instead of sending
                // QUERY_FAIL.
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void queryGiftCard(int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            // Shop-wide gift card list, not tied to a member, handed to memberInitCouponCard.
            post("/api/Card/cardList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                GiftCardResult resultData = CommonLib.Json.parseObject<GiftCardResult>(httpResult.data.ToString());
                MemberController.getInstance().memberInitCouponCard(resultData);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));

        }

        public static void timesCardList(int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Card/timesCardList", data, "正在加载...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryTimesCardResult resultData = CommonLib.Json.parseObject<QueryTimesCardResult>(httpResult.data.ToString());
                MemberController.getInstance().memberInitTimesCard(resultData);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        [CheckPermission(permission = MxPermission.MEMBER_GIVE_MEMBER_CARD)]
        public void giveGiftCard(List<MemberData> memberList, List<MemberCouponsData> couponList, List<TimesCardData> timesCardList)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            // Each list is optional. A null list leaves its key out, while an empty list sends an
            // empty array.
            if (memberList != null)
            {
                List<Object> members = new List<Object>();
                // The list is added to data before it is filled. The dictionary holds the same
                // List reference, so the members added afterwards are still serialised.
                data.Add("memberList", members);
                foreach (MemberData memberData in memberList)
                {
                    Dictionary<String, Object> member = new Dictionary<string, object>();
                    member.Add("id", memberData.MemberId);
                    member.Add("nickname", memberData.Nickname);
                    members.Add(member);
                }
            }
            if (couponList != null)
            {
                List<Object> coupons = new List<object>();
                data.Add("coupon", coupons);
                foreach (MemberCouponsData couponsData in couponList)
                {
                    Dictionary<String, Object> coupon = new Dictionary<string, Object>();
                    coupon.Add("couponId", couponsData.CardInfoId);
                    coupon.Add("couponName", couponsData.Title);
                    coupon.Add("couponNumber", couponsData.CouponNumber);
                    coupons.Add(coupon);
                }
            }
            if (timesCardList != null)
            {
                List<Object> timesCards = new List<object>();
                data.Add("timesCard", timesCards);
                foreach (TimesCardData timesCardData in timesCardList)
                {
                    Dictionary<String, Object> cads = new Dictionary<string, object>();
                    cads.Add("couponId", timesCardData.CardInfoId);
                    cads.Add("couponName", timesCardData.Title);
                    // Times cards go out in the coupon shape, with couponNumber fixed at "1", plus
                    // their own times id and count.
                    cads.Add("couponNumber", "1");
                    cads.Add("timesInfoId", timesCardData.TimesId);
                    cads.Add("times", timesCardData.TimeNum);
                    timesCards.Add(cads);
                }
            }
            post("/api/Member/giveGiftCard", data, "赠送中...", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("操作成功", DialogToast.TYPE.SUCCESS);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        [CheckPermission(permission = MxPermission.MEMBER_POINT_MODIFY)]
        public void modifyMemberPoint(long memberId, String shopName, String username, String point, String remark)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("memberId", memberId);
            data.Add("shopName", shopName);
            data.Add("username", username);
            data.Add("point", point);
            data.Add("remark", remark);
            post("/api/Member/modifyPoint", data, "修改积分中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("修改积分成功！", DialogToast.TYPE.SUCCESS);
                ModifyPointResult resultData = CommonLib.Json.parseObject<ModifyPointResult>(httpResult.data.ToString());
                if (resultData.MemberInfo != null)
                {
                    CashierPool.CUR_MEMBER = resultData.MemberInfo;
                }
                MemberController.getInstance().memberModifySuccess();
                MemberPointData memberPointData = resultData.PointRecord;
                // RecordType 1 is shown as a "+" change and anything else as "-". The record value
                // is assumed to be unsigned.
                if (memberPointData.RecordType == 1)
                {
                    memberPointData.PointRecordText = "+" + memberPointData.PointRecord;
                }
                else
                {
                    memberPointData.PointRecordText = "-" + memberPointData.PointRecord;
                }

                // The slip receives the reply's MemberInfo even when it is null, whereas
                // CUR_MEMBER was replaced only when it was present.
                PrintHelper.getInstance().changePoint(memberPointData, resultData.MemberInfo);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("积分修改失败！", DialogToast.TYPE.ERROR);
            }), true);
        }

        [CheckPermission(permission = MxPermission.MEMBER_DEDUCTION_MODIFY)]
        public void modifyMemberDeduction(long memberId, String shopName, String username, String deduction, String remark)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("memberId", memberId);
            data.Add("shopName", shopName);
            data.Add("username", username);
            data.Add("deduction", deduction);
            data.Add("remark", remark);
            post("/api/Member/modifyDeduction", data, "修改抵扣金中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("修改抵扣金成功！", DialogToast.TYPE.SUCCESS);
                ModifyMemberResult resultData = CommonLib.Json.parseObject<ModifyMemberResult>(httpResult.data.ToString());
                if (resultData.MemberInfo != null)
                {
                    CashierPool.CUR_MEMBER = resultData.MemberInfo;
                }
                MemberController.getInstance().memberModifySuccess();
                //打印
                MemberDeductionData deductionData = new MemberDeductionData();
                // The deduction text keeps a sign the user typed and adds "+" otherwise, so "-5"
                // stays "-5" and "5" becomes "+5".
                if (deduction.StartsWith("-"))
                {
                    deductionData.DeductionRecord = deduction;
                }
                else
                {
                    deductionData.DeductionRecord = "+" + deduction;
                }
                // The reply's remark is copied only when it is non-empty; otherwise the print
                // record keeps its default.
                if (resultData.Remark != null && resultData.Remark.Length > 0)
                {
                    deductionData.Remark = resultData.Remark;
                }

                PrintHelper.getInstance().changeDeduction(deductionData, resultData.MemberInfo, 1);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("抵扣金修改失败！", DialogToast.TYPE.ERROR);
            }), true);
        }

        [CheckPermission(permission = MxPermission.MEMBER_CARD_LOGOUT)]
        public void logoutMember(long memberId, String remark, String password)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("remark", remark);
            data.Add("password", password);
            data.Add("fromType", MxConfig.Default.APP_TYPE);
            // Card return with the member id, a remark, the operator's password and the app type.
            // Success hands over to the member controller, and a fail status toasts the server
            // message.
            post("/api/Member/logoutMember", data, "退卡中", new HttpListener(delegate (HttpResult httpResult)
            {
                MemberController.getInstance().memberReturnCardSucceed();
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        [CheckPermission(permission = MxPermission.RESET_WALLET_PWD)]
        public void resetWalletPwd(long memberId, String newPwd, String confirmPwd, String password)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("newPwd", newPwd);
            data.Add("confirmPwd", confirmPwd);
            data.Add("password", password);
            // newPwd and confirmPwd are sent as given; this method does not compare them.
            post("/api/Member/resetWalletPwd", data, "重置支付密码中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("重置支付密码成功", DialogToast.TYPE.SUCCESS);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        [CheckPermission(permission = MxPermission.REPORT_LOSS_ENTITY_CARD)]
        public void reportLossEntityCard(long memberId, String remark, String password)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            data.Add("remark", remark);
            data.Add("password", password);
            // Success refreshes CUR_MEMBER when the reply includes it, as the balance and point
            // edits do.
            post("/api/Member/reportLossEntityCard", data, "实体卡挂失中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("实体卡挂失成功！", DialogToast.TYPE.SUCCESS);
                ModifyMemberResult resultData = CommonLib.Json.parseObject<ModifyMemberResult>(httpResult.data.ToString());
                if (resultData.MemberInfo != null)
                {
                    CashierPool.CUR_MEMBER = resultData.MemberInfo;
                }
                MemberController.getInstance().memberModifySuccess();

            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void queryMeasuredCardRecord(VerifyTimesRecord record, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            // A null record sends only the paging fields, so no filter keys are sent.
            if (record != null)
            {
                data.Add("memberId", record.MemberId);
                data.Add("shopId", record.ShopId);
                data.Add("cardInfoId", record.CardInfoId);
                data.Add("type", record.Type);
                data.Add("systemType", record.SystemType);
                data.Add("status", record.Status);
                data.Add("startTime", record.StartTime);
                data.Add("endTime", record.EndTime);
                data.Add("wxCardCode", record.WxCardCode);
            }
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            post("/api/Member/getTimesCardRecord", data, "查询中", new HttpListener(delegate (HttpResult httpResult)
            {
                VerifyTimesRecordResult resultData = CommonLib.Json.parseObject<VerifyTimesRecordResult>(httpResult.data.ToString());
                // Results are dropped unless the times-card record screen is still current.
                if (MxUiManage.getInstance().currChildForm is ChildMemberTimesCardRecord)
                {
                    MxUiManage.getInstance().sendMessage<ChildMemberTimesCardRecord>(ChildMemberTimesCardRecord.QUERY_RESULT, resultData, false);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void queryRecharge(long memberId, long walletCardId)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // A placeholder entry keeps the body non-empty. Member and wallet card ids are added
            // only when positive.
            data.Add("default", "default");

            if (memberId > 0) data.Add("memberId", memberId);
            if (walletCardId > 0) data.Add("walletCardId", walletCardId);

            post("/api/Member/rechargeList", data, "查询中", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryRechargeResult resultData = CommonLib.Json.parseObject<QueryRechargeResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.RECHARGE_LIST, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.RECHARGE_LIST_FAIL, httpResult.message, false);
            }));
        }

        public static void queryRechargeByAmount(String amount)
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("amount", amount);
            post("/api/Member/getRechargeByAmount", data, "现金充值匹配中", new HttpListener(delegate (HttpResult httpResult)
            {
                // Success may forward null when the reply has no data, whereas a fail status
                // forwards an empty result object. The recharge form receives RECHARGE_BY_AMOUNT
                // in both cases.
                QueryCashRechargeResult resultData = null;
                if (httpResult.data != null)
                {
                    resultData = CommonLib.Json.parseObject<QueryCashRechargeResult>(httpResult.data.ToString());
                }

                MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.RECHARGE_BY_AMOUNT, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                QueryCashRechargeResult resultData = new QueryCashRechargeResult();
                MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.RECHARGE_BY_AMOUNT, resultData, false);
            }));

        }

        /// <summary>
        /// Member top-up. A RechargeId of 0 means a custom amount, which sends the wallet card,
        /// amount and gift amount. A positive RechargeId selects a preset package and sends only
        /// its id. Network exceptions warn that the payment may already have completed.
        /// </summary>
        public static void recharge(PayData payData, Boolean isUseHttp = false)
        {
            payData.Uuid = RandomUtil.getUUIDNoLine();
            CashierPool.lastUuid = payData.Uuid;
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("memberId", payData.MemberId);

            data.Add("payType", payData.PayType);
            // Unlike microPay, remark is sent even when null.
            data.Add("remark", payData.Remark);
            data.Add("fromType", payData.FromType);
            if (payData.AuthCode != null)
            {
                data.Add("authCode", payData.AuthCode);
            }
            if (payData.RechargeId == 0)
            {
                // The relation id is sent as a string here.
                data.Add("walletCardRelationId", payData.WalletCardRelationId.ToString());
                data.Add("amount", payData.Amount);
                data.Add("giftAmount", payData.GiftAmount);
            }
            else
            {
                data.Add("rechargeId", payData.RechargeId);
            }

            // codeId comes from payData itself, not from the bound desk as in microPay.
            data.Add("codeId", payData.CodeId);
            post("/api/Pay/v2Recharge", data, new HttpListener(delegate (HttpResult httpResult)
            {
                PayResult payResult = CommonLib.Json.parseObject<PayResult>(httpResult.data.ToString());
                MainController.getInstance().refreshPayResult(payData, payResult, "SUCCESS");
            }, delegate (HttpResult httpResult)
            {
                PayResult payResult = null;
                // Only null data is checked here, whereas microPay also treats an empty data
                // string as missing.
                if (httpResult.data != null)
                {
                    payResult = CommonLib.Json.parseObject<PayResult>(httpResult.data.ToString());
                }
                else
                {
                    payResult = new PayResult();
                }
                payData.Message = httpResult.message;
                MainController.getInstance().refreshPayResult(payData, payResult, payResult.PayStatus);
            }, null, false, delegate (Exception e)
            {
                // As in microPay, this runs off the UI thread with a blank result and the warning
                // message. The final false means the body and reply are not logged.
                PayResult payResult = payResult = new PayResult();
                payData.Message = "网络异常，请检查是否已经完成支付，如果已经支付请勿重复支付。";
                MainController.getInstance().refreshPayResult(payData, payResult, payResult.PayStatus);
            }), false);
        }

        [CheckPermission(permission = MxPermission.MEMBER_CONSUME)]
        public void verifyCard(string consumeCode, string type)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("consumeCode", consumeCode);
            data.Add("type", type);
            // Consumes a coupon code with a spinner and logs the body. After the toast, the
            // consume info is printed and voiced, then whichever of the member detail or verify
            // screens is current is refreshed; other screens get only the toast.
            post("/api/Card/consumeCode", data, "核销卡券中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("卡券核销成功", DialogToast.TYPE.SUCCESS);
                VerifyResult resultData = CommonLib.Json.parseObject<VerifyResult>(httpResult.data.ToString());
                CardController.getInstance().printAndPlayVoice(resultData.ConsumeInfo, true);
                if (MxUiManage.getInstance().currChildForm is ChildMemberDetail)
                {
                    MemberController.getInstance().memberModifySuccess();
                }
                else if (MxUiManage.getInstance().currChildForm is ChildVerifyCard)
                {
                    MxUiManage.getInstance().sendMessage<ChildVerifyCard>(ChildVerifyCard.VERIFY_COUPON_SUCCESS);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }


        /// <summary>
        /// Gets coupon and discount figures for a pending payment. When the socket channel accepts
        /// the data under code 1006, the HTTP request is skipped. The gun id is sent only for the
        /// gas module.
        /// </summary>
        public static void couponStatic(PayData payData)
        {
            if (SocketAction.getInstance().sendPayData(payData, 1006))
            {
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("payAmount", payData.PayAmount);
            data.Add("payType", payData.PayType);
            // The remark is sent twice, under attach and under remark.
            data.Add("attach", payData.Remark);
            data.Add("remark", payData.Remark);
            data.Add("fromType", payData.FromType);
            data.Add("unDiscountAmount", payData.UnDiscountAmount);
            data.Add("memberId", payData.MemberId);
            // cardList is always sent here, even when null or empty, unlike in microPay.
            data.Add("cardList", payData.CardList);
            data.Add("usePoint", payData.UsePoint);
            data.Add("point", payData.Point);
            data.Add("module", payData.Module);
            if (payData.Module.Equals("gas"))
            {
                data.Add("gunId", payData.GunId);
            }
            data.Add("notMember", payData.NotMember);
            // The final true logs the body and reply. A fail status tells the main controller
            // before showing the server message.
            post("/api/Pay/couponStatic", data, new HttpListener(delegate (HttpResult httpResult)
            {
                PayCardResult resultData = CommonLib.Json.parseObject<PayCardResult>(httpResult.data.ToString());
                MainController.getInstance().couponStatic(resultData);
            }, delegate (HttpResult httpResult)
            {
                MainController.getInstance().couponStaticFail();
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void updateInvoiceInfo(InvoiceSettingData data)
        {
            // Posts the settings object itself, serialised whole, instead of a dictionary. The
            // local copy becomes that same object only after success.
            post("/api/Invoice/updateInvoice", data, "更新发票设置中", new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.invoiceSettingData = data;
                DialogManage.getInstance().showToast("发票设置更新成功", DialogToast.TYPE.SUCCESS);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void queryVerifyRecord(long userId, long memberId, long cardInfoId, int type, String search, String startTime, String endTime, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("userId", userId);
            data.Add("memberId", memberId);
            data.Add("cardInfoId", cardInfoId);
            data.Add("type", type);
            data.Add("search", search);
            data.Add("startTime", startTime);
            data.Add("endTime", endTime);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            // Every filter is sent, zero and empty values included. Results are dropped unless the
            // verify-record screen is current.
            post("/api/Card/consumeList", data, "正在加载", new HttpListener(delegate (HttpResult httpResult)
            {
                VerifyRecordResult resultData = CommonLib.Json.parseObject<VerifyRecordResult>(httpResult.data.ToString());
                if (MxUiManage.getInstance().currChildForm is ChildVerifyCardRecord)
                {
                    MxUiManage.getInstance().sendMessage<ChildVerifyCardRecord>(ChildVerifyCardRecord.QUERY_RESULT, resultData, false);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        [CheckPermission(permission = MxPermission.MEMBER_CONSUME_TIMES_CARD)]
        public void findMeasuredCard(String cardCode)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("cardCode", cardCode);
            // Looks up a times card by code and passes the result to the card controller.
            post("/api/Card/getTimesCardByCode", data, "查找次卡中", new HttpListener(delegate (HttpResult httpResult)
            {
                WaitForVerifyResult resultData = CommonLib.Json.parseObject<WaitForVerifyResult>(httpResult.data.ToString());
                CardController.getInstance().findMeasuredCard(resultData);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void verifyMeasuredCard(long recordId, String times)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("recordId", recordId);
            data.Add("times", times);
            post("/api/Card/consumeTimesCard", data, "核销次卡中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("核销成功", DialogToast.TYPE.SUCCESS);
                VerifyMeasuredCardResult resultData = CommonLib.Json.parseObject<VerifyMeasuredCardResult>(httpResult.data.ToString());
                TimesCardRecordData recordData = resultData.RecordInfo;
                // A missing record skips printing. When present, the card's remaining times are
                // copied onto it and printing is flagged to show them, which needs CardInfo in the
                // reply.
                if (recordData != null)
                {
                    recordData.IsPrintRemainTimes = true;
                    recordData.RemainTimes = resultData.CardInfo.RemainTimes;
                    CardController.getInstance().timesCardPrint(recordData);
                }

                if (MxUiManage.getInstance().currChildForm is ChildVerifyCard)
                {
                    MxUiManage.getInstance().sendMessage<ChildVerifyCard>(ChildVerifyCard.VERIFY_TIMES_CARD_SUCCESS);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        /// <summary>
        /// Permission gate. Without an explicit user, a locally held permission passes straight
        /// away. A permission known to the shop's list either opens the authorisation dialog, for
        /// "operate" type, or shows its tip. Either way the server is not asked. Only an unknown
        /// permission, or an explicit user, triggers the server check with that user's credentials.
        /// </summary>
        public static void verifyUserPermission(string permission, PermissionDialog.PassDeledate callBack, UserInfo user = null)
        {
            // Without a login result or user info nothing happens, and callBack is not called.
            if (CashierPool.loginResult == null || CashierPool.loginResult.UserInfo == null)
            {
                return;
            }
            if (user == null)
            {
                Boolean hasPermission = false;
                if (CashierPool.permissionList.Contains(permission))
                {
                    //本地权限通过无需弹窗
                    hasPermission = true;

                    callBack?.Invoke(true);
                }
                else
                {
                    if (CashierPool.permissionResult == null)
                    {
                        DialogManage.getInstance().showToast("权限校验异常，请重新登录并重试", DialogToast.TYPE.ERROR);
                        callBack?.Invoke(false);
                        return;
                    }

                    // A linear search of the shop catalogue by key, where the first match decides.
                    // A permission absent from the catalogue falls through to the server check
                    // below.
                    foreach (PermissionData permissionData in CashierPool.permissionResult.PermissionList)
                    {
                        if (permissionData.Key.Equals(permission))
                        {
                            hasPermission = true;
                            if (permissionData.Type.Equals("operate"))
                            {
                                // The cash-recharge gift permission never opens the authorisation
                                // dialog, so an unmet check on it ends without any callback.
                                if (!permission.Equals(MxPermission.MEMBER_WALLET_CASH_RECHARGE_ALLOW_GIVE))
                                {
                                    new PermissionDialog().Show(permission, callBack);
                                }
                            }
                            else
                            {
                                DialogManage.getInstance().showToast(permissionData.Tips, DialogToast.TYPE.ERROR);
                            }
                            break;
                        }
                    }
                }

                // hasPermission here means "handled locally". It is also true when a dialog was
                // opened or a tip shown without granting anything.
                if (hasPermission)
                {
                    return;
                }
            }

            // Example: with no user given, a permission found neither in permissionList nor in the
            // catalogue is checked on the server with the logged-in user's own username and
            // password. A supplied user skips all the local checks above.
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("permission", permission);
            data.Add("username", user == null ? CashierPool.loginResult.UserInfo.Username : user.Username);
            data.Add("password", user == null ? CashierPool.loginResult.UserInfo.Password : user.Password);
            // Empty tips, so no spinner is shown while the server decides.
            post("/api/Staff/verifyUserPermission", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                PermissionState state = CommonLib.Json.parseObject<PermissionState>(httpResult.data.ToString());
                if (state.HasPermission != 1)
                {
                    if (state.Type.Equals("operate"))
                    {
                        if (!permission.Equals(MxPermission.MEMBER_WALLET_CASH_RECHARGE_ALLOW_GIVE))
                        {
                            DialogManage.getInstance().showToast(state.Tips, DialogToast.TYPE.ERROR);
                            new PermissionDialog().Show(permission, callBack);
                        }
                    }
                    else
                    {
                        DialogManage.getInstance().showToast(state.Tips, DialogToast.TYPE.ERROR);
                    }
                }
                else
                {
                    // The callback fires only on success. A denial goes through the dialog or a
                    // toast instead.
                    callBack?.Invoke(state.HasPermission == 1);
                }
            }, delegate (HttpResult httpResult)
            {
                // A fail status toasts the message and does not call callBack.
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void checkInvoiceStatus()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            // Passes true or false to the trade controller depending on the reply status.
            post("/api/Invoice/checkInvoice", data, "校验开票明细中", new HttpListener(delegate (HttpResult httpResult)
            {
                TradeController.getInstance().checkInvoiceStatus(true);
            }, delegate (HttpResult httpResult)
            {
                TradeController.getInstance().checkInvoiceStatus(false);
            }));
        }

        public static void applyInvoice(String fee, long tradeId, long productId, String tips, int type)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("fee", fee);
            data.Add("tradeId", tradeId);
            data.Add("productId", productId);
            // The print data is stored in CashierPool before the trade controller is told, so it
            // is already in place when applyInvoiceSucceed runs. type is passed through untouched.
            post("/api/Invoice/applyInvoice", data, tips, new HttpListener(delegate (HttpResult httpResult)
            {
                CashierPool.invoicePrintData = CommonLib.Json.parseObject<InvoicePrintData>(httpResult.data.ToString());
                TradeController.getInstance().applyInvoiceSucceed(type);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        /// <summary>
        /// Uploads only in release builds. A message longer than 10240 bytes in the default
        /// encoding is sent as numbered 10240-char pieces. Each byte is cast to a char, so
        /// multi-byte text is sent byte by byte rather than as characters.
        /// </summary>
        public static void uploadException(String msg, int i = 1)
        {
            if (!MxConfig.Default.IS_RELEASE)
            {
                return;
            }
            StringBuilder builder = new StringBuilder();

            // Example: a 25,000-byte message goes out as pieces of 10,240, 10,240 and 4,520
            // characters, numbered 1, 2 and 3.
            if (Encoding.Default.GetBytes(msg).Length > 10240)
            {
                foreach (byte b in Encoding.Default.GetBytes(msg))
                {
                    char c = (char)b;
                    builder.Append(c);
                    if (builder.Length >= 10240)
                    {
                        // i++ passes the current number, then increments it. The pieces are
                        // numbered 1, 2, 3 and so on, and the final remainder takes the next
                        // number.
                        uploadException(builder.ToString(), i++);
                        builder.Length = 0;
                    }
                }
                if (builder.Length > 0)
                {
                    uploadException(builder.ToString(), i);
                }
                return;
            }
            // Each upload gets a fresh uuid, and num carries the piece's place. A message within
            // the limit is sent once, with num 1 by default.
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("appType", MxConfig.Default.APP_TYPE);
            data.Add("exceptionDetail", msg);
            data.Add("versionCode", UpdateHelper.getVersionCode());
            data.Add("versionName", UpdateHelper.getVersionName());
            data.Add("packageName", MxConfig.Default.APP_TYPE);
            data.Add("uuid", RandomUtil.getUUIDNoLine());
            data.Add("num", i);
            // Posted to the configured exception URL exactly as given, with a callback-free
            // listener, so nothing reports whether the upload worked.
            post(MxConfig.Default.URL_EXCEPTION, data, new HttpListener(null, null));
        }

        public static void updateMeasuredPrintCount(long recordId, int count)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("recordId", recordId);
            data.Add("count", count);
            // Both callbacks are empty and logging is off, so this count update is
            // fire-and-forget.
            post("/api/Member/timesCardPrint", data, new HttpListener(delegate (HttpResult httpResult)
            {

            },
            delegate (HttpResult httpResult)
            {

            }), false);
        }

        public static void getSettleAccount(String startTime, String endTime, List<long> userIds)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("startTime", startTime);
            data.Add("endTime", endTime);
            // staffList is sent only for a non-empty selection, and codeId is the bound desk's.
            if (userIds != null && userIds.Count > 0)
            {
                data.Add("staffList", userIds);
            }
            data.Add("codeId", MainController.getInstance().getCashDeskCodeId());
            post("/api/StaffStat/stat", data, "正在查询中...", new HttpListener(delegate (HttpResult httpResult)
            {
                SettleAccountResult resultData = CommonLib.Json.parseObject<SettleAccountResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildSettle>(1, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                // An empty server message falls back to a fixed failure text.
                DialogManage.getInstance().showToast(String.IsNullOrEmpty(httpResult.message) ? "获取结算数据失败！" : httpResult.message,
                    DialogToast.TYPE.ERROR);
            }));
        }

        public static void getDutyAccount(long codeId)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("codeId", codeId);
            // Uses this device's code as sn and the hand-over settle type. The result reaches the
            // hand-over form as message 1001.
            data.Add("sn", CashierPool.deviceCode);
            data.Add("settleType", "hand");
            post("/api/StaffStat/nearbyStatRecord", data, "交班统计中...", new HttpListener(delegate (HttpResult httpResult)
            {
                SettleResult resultData = CommonLib.Json.parseObject<SettleResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildHandOver>(1001, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(String.IsNullOrEmpty(httpResult.message) ? "获取结算数据失败！" : httpResult.message,
                    DialogToast.TYPE.ERROR);
            }));
        }

        public static void queryDutyRecord(String startTime, String endTime, long codeId, List<long> userIds, int index, int pageCount)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("startTime", startTime);
            data.Add("endTime", endTime);
            data.Add("settleType", "hand");
            data.Add("codeId", codeId);
            data.Add("index", index);
            data.Add("pageCount", pageCount);
            if (userIds != null && userIds.Count > 0)
            {
                data.Add("staffList", userIds);
            }
            // Paged hand-over records; staffList appears only for a non-empty selection.
            post("/api/StaffStat/printRecordList", data, "加载中...", new HttpListener(delegate (HttpResult httpResult)
            {
                SettleRecordResult resultData = CommonLib.Json.parseObject<SettleRecordResult>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildHandOverRecord>(1001, resultData, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        /// <summary>
        /// Hand-over. On success it prints the hand-over summary when that is enabled, then logs
        /// out. Printing comes first, because logout clears the session.
        /// </summary>
        public static void offDuty(SettleResult settleResult)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("statRecordId", settleResult.StatRecordId);
            data.Add("settleType", "hand");
            post("/api/StaffStat/printCount", data, "交班中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("交班成功", DialogToast.TYPE.SUCCESS);
                if (CashierPool.printSetting.IsHandoverPrint)
                {
                    PrintHelper.getInstance().offDuty(settleResult.Data, settleResult.Data.StartTime, settleResult.Data.EndTime, false);
                }
                Program.logout(true, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void bindCashDeck(CashDesk cashDesk, String bindCode)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("codeId", cashDesk.CodeId);
            data.Add("bindCode", bindCode);
            post("/api/Staff/bindDeskCode", data, "绑定款台中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("绑定成功", DialogToast.TYPE.SUCCESS);
                // The follow-up getCashDesk(true) reloads the desk silently, so the settings form
                // is not messaged here.
                getCashDesk(true);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void unbindCashDeck(CashDesk cashDesk, String bindCode)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("codeId", cashDesk.CodeId);
            data.Add("bindCode", bindCode);
            post("/api/Staff/unBindDeskCode", data, "切换员工模式中", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("已切换为员工模式", DialogToast.TYPE.SUCCESS);
                // Unbinding uses the same silent reload of the cash desk after success.
                getCashDesk(true);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        /// <summary>
        /// type selects the consumer of the results. 0 is the order screen with a loading dialog. 1
        /// rebroadcasts each order as new. 2 updates the pending-order badge count. 3 is the
        /// callback. A callback, or WaitingTask, drops the status filters and resets ApiOrderStatus
        /// to 0. An ApiOrderStatus of -1 switches to the reminder list.
        /// </summary>
        public static void queryOrder(SearchOrder search, int type = 0, Action<QueryOrderListResult> callback = null)
        {
            // Serialising the search into a dictionary lets status keys be removed for this body
            // only. The search object keeps its own values, except ApiOrderStatus, which is reset
            // below.
            Dictionary<String, Object> data = Json.parseObject<Dictionary<String, Object>>(CommonLib.Json.toJsonString(search, false));
            if (callback != null || search.WaitingTask == 1)
            {
                if (data.ContainsKey("apiOrderStatus")) data.Remove("apiOrderStatus");
                if (data.ContainsKey("orderStatus")) data.Remove("orderStatus");
                // This change to search happens before the URI is chosen, so a callback query
                // never goes to the reminder endpoint.
                search.ApiOrderStatus = 0;
            }
            // Only type 0 opens a spinner. The order-list URI is exempt from the burst exit in
            // post, but the reminder list is not.
            post(search.ApiOrderStatus == -1 ? "/api/Order/remindOrderList" : "/api/Order/orderList", data, type == 0 ? "查询中" : "",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    QueryOrderListResult resultData = CommonLib.Json.parseObject<QueryOrderListResult>(httpResult.data.ToString());
                    switch (type)
                    {
                        case 0:
                            MxUiManage.getInstance().sendMessage<ChildOrder>(1, resultData, false);
                            break;
                        case 1:
                            // A reply that arrives after logout is dropped instead of being
                            // rebroadcast.
                            if (CashierPool.loginResult == null)
                            {
                                return;
                            }

                            // Each order is rebroadcast with only its id and module; the rest of
                            // its data is not passed on.
                            foreach (OrderData order in resultData.OrderList)
                            {
                                NewOrderResult result = new NewOrderResult();
                                result.OrderId = order.OrderId;
                                result.Module = order.Module;
                                MainController.getInstance().receiveOrderBroadcast(result);
                            }
                            break;
                        case 2:
                            //临时设置挂单数量全局变量避免顶栏被清空
                            if (search.IsSm)
                            {
                                // Regular and sm pending counts come from separate queries, each
                                // with its own static field. The badge shows their sum, so one
                                // query does not overwrite the other's total.
                                smOrderCount = resultData.TotalCount;
                            }
                            else
                            {
                                orderCount = resultData.TotalCount;
                            }
                            FormMain.temOrderCount = smOrderCount + orderCount;
                            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_ORDER_COUNT, FormMain.temOrderCount, false);
                            break;
                        case 3:
                            callback?.Invoke(resultData);
                            break;
                    }
                }, delegate (HttpResult httpResult)
                {
                    // Only screen queries (type 0) report failures. Background polls fail
                    // silently.
                    if (type != 0)
                    {
                        return;
                    }
                    MxUiManage.getInstance().sendMessage<ChildOrder>(3);

                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        /// <summary>
        /// Order refund. smRefundType 1 sends only detail lines with a positive refund count. Type
        /// 2 adds the rebate amount. On a network exception the detail dialog is closed and the
        /// refund state is handled as uncertain.
        /// </summary>
        public static void orderRefund(OrderData orderData, String remark, int smRefundType, String refundFee, String refundRebates)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("tradeId", orderData.TradeId);
            data.Add("orderId", orderData.OrderId);
            if (smRefundType == 1)
            {
                List<Dictionary<String, Object>> refundData = new List<Dictionary<String, Object>>();
                foreach (OrderDetailData detailData in orderData.DetailList)
                {
                    // Example: detail lines with refund counts 2, 0 and 1 send two items, for the
                    // first and third lines. If no line is positive, an empty refundData array is
                    // still sent.
                    if (detailData.RefundCount > 0)
                    {
                        Dictionary<String, Object> item = new Dictionary<string, Object>();
                        item.Add("detailId", detailData.DetailId);
                        item.Add("count", detailData.RefundCount);
                        refundData.Add(item);
                    }
                }
                data.Add("refundData", refundData);
            }
            data.Add("remark", remark);
            data.Add("smRefundType", smRefundType);
            data.Add("refundFee", refundFee);
            if (smRefundType == 2)
            {
                data.Add("refundRebates", refundRebates);
            }
            // The order refund URI falls under the 5-second refund limit in post, and the final
            // true logs the body and reply.
            post("/api/Order/refund", data, "退款中", new HttpListener(delegate (HttpResult httpResult)
            {
                RefundResult resultData = null;
                // A success without data skips refundSucced but still refreshes the order list and
                // the detail dialog.
                if (httpResult.data != null)
                {
                    resultData = CommonLib.Json.parseObject<RefundResult>(httpResult.data.ToString());
                }
                if (resultData != null)
                {
                    TradeController.getInstance().refundSucced(resultData, 2);
                }
                MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showErrorDialog(httpResult.message);
            }, null, false, delegate (Exception e)
            {
                // No retry: the detail dialog closes and the trade controller treats the refund as
                // uncertain, followed by post's own network toast.
                OrderController.getInstance().closeOrderDetailDialog();
                TradeController.getInstance().refundException(2);
            }
            ), true);
        }

        public static void queryBookOrder(SearchOrder search, Action<QueryOrderListResult> callback = null, Boolean isSearch = false)
        {
            Dictionary<String, Object> data = Json.parseObject<Dictionary<String, Object>>(CommonLib.Json.toJsonString(search, false));
            // isSearch adds type 1 and switches to the search endpoint.
            if (isSearch)
                data.Add("type", 1);
            post(isSearch ? "/api/Reserve/orderSearch" : "/api/Reserve/orderList", data, "查询中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    QueryOrderListResult resultData = CommonLib.Json.parseObject<QueryOrderListResult>(httpResult.data.ToString());
                    // Without a callback the order screen gets the list; with one, only the
                    // callback does.
                    if (callback == null)
                        MxUiManage.getInstance().sendMessage<ChildOrder>(1, resultData, false);
                    callback?.Invoke(resultData);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        /// <summary>
        /// Three-step accept. It first checks the permission, re-entering with isAutoAccept true,
        /// then asks for confirmation, re-entering with isNeedConfirm false, then posts. Because of
        /// this sequence the posted request always has isNeedConfirm false and shows no loading
        /// text.
        /// </summary>
        public void acceptOrder(long orderId, Boolean isAutoAccept = false, Boolean isNeedConfirm = true)
        {
            if (!isAutoAccept)
            {
                // A false result, or no callback at all, ends the chain at this step.
                verifyUserPermission(MxPermission.ACCEPT_ORDER, delegate (Boolean isPass)
                {
                    if (isPass)
                    {
                        acceptOrder(orderId, true, isNeedConfirm);
                    }
                });
                return;
            }

            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定接单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        acceptOrder(orderId, isAutoAccept, false);
                    }
                }, false);
                return;
            }

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderId);
            post("/api/Order/acceptOrder", data, isNeedConfirm ? "接单中" : "",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    acceptOrderSucceed(CommonLib.Json.parseObject<OrderData>(httpResult.data.ToString()));
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }, null, false, delegate (Exception exception)
                {
                    // On a network failure the order is looked up by its id through queryOrder
                    // type 3, which drops the status filters, to learn whether the accept reached
                    // the server.
                    queryOrder(new SearchOrder()
                    {
                        Search = orderId.ToString()
                    }, 3, delegate (QueryOrderListResult orderData)
                    {
                        if (orderData.OrderList.Count > 0)
                        {
                            foreach (OrderData order in orderData.OrderList)
                            {
                                if (orderId != order.OrderId)
                                {
                                    continue;
                                }
                                // An AcceptStatus of 0 offers a retry that re-enters at the
                                // posting step, skipping the permission check and the
                                // confirmation.
                                if (order.AcceptStatus == 0)
                                {
                                    new TipsDialog().show(String.Format("由于网络问题订单号【{0}】接单失败，是否重新接单？", order.OrderId), "确定(Ent)", delegate
                                    {
                                        acceptOrder(orderId, true, false);
                                    });
                                }
                                else if (order.PrintCount == 0 && CashierPool.orderSetting.AcceptAutoPrint)
                                {
                                    new TipsDialog().show(String.Format("由于网络问题订单号【{0}】接单成功但未打印小票，是否打印小票？", order.OrderId), "打印(Ent)", delegate
                                    {
                                        acceptOrderSucceed(order);
                                    });
                                }
                            }
                        }
                    });
                }), true);
        }

        private static void acceptOrderSucceed(OrderData orderData)
        {
            // The receipt prints only with auto-print on, and the order screen refreshes only when
            // it is current. PrintCateOrder and the detail dialog refresh run in either case.
            if (CashierPool.orderSetting.AcceptAutoPrint)
            {
                PrintHelper.getInstance().printOrder(orderData);
            }
            if (MxUiManage.getInstance().currChildForm != null && MxUiManage.getInstance().currChildForm is ChildOrder)
            {
                MxUiManage.getInstance().sendMessage<ChildOrder>(2);
            }

            PrintHelper.getInstance().PrintCateOrder(orderData);
            OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
        }

        public void reserveOrderAccept(long orderId, Boolean isAutoAccept = false, Boolean isNeedConfirm = true)
        {
            if (!isAutoAccept)
            {
                verifyUserPermission(MxPermission.RESERVE_ACCEPT, delegate (Boolean isPass)
                {
                    if (isPass)
                    {
                        reserveOrderAccept(orderId, true, isNeedConfirm);
                    }
                });
                return;
            }
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定接单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        reserveOrderAccept(orderId, isAutoAccept, false);
                    }
                }, false);
                return;
            }

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("reserveOrderId", orderId);
            // Unlike acceptOrder, the posting step shows a loading text and has no exception
            // callback, so a network failure gets only post's own handling. The id goes out as
            // reserveOrderId.
            post("/api/Reserve/orderAccept", data, "接单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    // reserveFormData comes back as a JSON string. It is parsed into a list before
                    // the whole object is deserialised into ReserveOrderData.
                    Dictionary<String, Object> json = CommonLib.Json.parseObject<Dictionary<String, Object>>(httpResult.data.ToString());
                    if (json.ContainsKey("reserveFormData"))
                    {
                        List<FormData> list = CommonLib.Json.parseArray<FormData>(json["reserveFormData"].ToString());
                        json["reserveFormData"] = list;
                    }
                    ReserveOrderData orderData = CommonLib.Json.parseObject<ReserveOrderData>(CommonLib.Json.toJsonString(json, false));
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    if (CashierPool.orderSetting.AcceptAutoPrint)
                    {
                        PrintHelper.getInstance().printBookOrder(orderData);
                    }
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        [CheckPermission(permission = MxPermission.REFUSE_ORDER)]
        public void refuseOrder(OrderData orderData, String refuseReaon, Action callback = null, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定拒绝订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        refuseOrder(orderData, refuseReaon, callback, false);
                    }
                }, false);
                return;
            }
            // The callback runs once the user has confirmed and before the request is sent, so it
            // fires whether or not the refusal succeeds.
            callback?.Invoke();
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderData.OrderId);
            // The reason goes out under the key refundReason.
            data.Add("refundReason", refuseReaon);
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            data.Add("codeId", codeId);
            post("/api/Order/refuseOrder", data, "拒绝订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        [CheckPermission(permission = MxPermission.REFUSE_ORDER)]
        public void refuseBookOrder(ReserveOrderData orderData, String refuseReaon, Action callback = null, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定拒绝订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        refuseBookOrder(orderData, refuseReaon, callback, false);
                    }
                }, false);
                return;
            }
            // Same early callback as refuseOrder. Success refreshes only the order list, with no
            // detail dialog refresh.
            callback?.Invoke();
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("reserveOrderId", orderData.Id);
            data.Add("refundReason", refuseReaon);
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            data.Add("codeId", codeId);
            post("/api/Reserve/OrderRefuse", data, "拒绝订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        public void repeatRemind(OrderData orderData, String replyText)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // An order without remind info sends remindId 0.
            data.Add("remindId", orderData.RemindInfo != null ? orderData.RemindInfo.RemindId : 0);
            data.Add("replyText", replyText);
            post("/api/Order/readRemind", data, "回复中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public void getRefuseOrderReason(object order)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTimes", DateTimeUtil.getTimestamp());
            post("/api/Order/getRefuseOrderReason", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                List<String> reasonList;
                // Missing data gives an empty list, and the refuse dialog opens either way with
                // whatever reasons came back.
                if (httpResult.data != null)
                {
                    reasonList = CommonLib.Json.parseArray<String>(httpResult.data.ToString());
                }
                else
                {
                    reasonList = new List<String>();
                }

                new RefuseDialog(order, reasonList).Show();
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        [CheckPermission(permission = MxPermission.CANCEL_ORDER)]
        public void cancelOrder(OrderData orderData, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定取消订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        cancelOrder(orderData, false);
                    }
                }, false);
                return;
            }

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderData.OrderId);
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            data.Add("codeId", codeId);
            // A confirmed cancel sends the order id and the bound desk code; success refreshes the
            // list and the detail dialog.
            post("/api/Order/cancelOrder", data, "取消订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);

        }

        [CheckPermission(permission = MxPermission.RESERVE_CANCEL)]
        public void cancelBookOrder(ReserveOrderData orderData, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定取消订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        cancelBookOrder(orderData, false);
                    }
                }, false);
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("reserveOrderId", orderData.Id);
            // OrderStatus 4 adds a fixed refundReason; other statuses send none.
            if (orderData.OrderStatus == 4)
            {
                data.Add("refundReason", "已过期");
            }
            long codeId = 0;
            if (CashierPool.cashDeskResult != null && CashierPool.cashDeskResult.CurrentCodeInfo != null)
            {
                codeId = CashierPool.cashDeskResult.CurrentCodeInfo.CodeId;
            }
            data.Add("codeId", codeId);
            post("/api/Reserve/OrderCancel", data, "取消订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);

        }
        public static void deliverOrder(OrderData orderData, int deliverType, Action callback, String expressNo = "", String expressName = "")
        {
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("orderId", orderData.OrderId);
            data.Add("deliverType", deliverType);
            // Express number and name default to empty strings and are always sent.
            data.Add("expressNo", expressNo);
            data.Add("expressName", expressName);
            post("/api/Order/deliverOrder", data, "请求配送中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    // Here the callback waits for success, unlike the refuse methods.
                    callback?.Invoke();
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));

        }

        public static void cancelDeliverOrder(OrderData orderData, Boolean isNeedConfirm = true)
        {
            // Static, with no permission attribute, but with the same confirm-then-re-enter step
            // as the instance methods.
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("是否取消配送？", delegate (Boolean b)
                {
                    if (b)
                    {
                        cancelDeliverOrder(orderData, false);
                    }
                }, false);
                return;
            }

            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("orderId", orderData.OrderId);
            post("/api/Order/cancelDeliverOrder", data, "正在取消配送",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        public static void getExpressCompany(Action<QueryExpressResult> action)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Order/getExpressCompany", data, "获取快递公司信息中", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryExpressResult resultResult = CommonLib.Json.parseObject<QueryExpressResult>(httpResult.data.ToString());
                action?.Invoke(resultResult);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void getMemberWallerCard(long memberId, Action<List<WalletCardData>> action)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("memberId", memberId);
            post("/api/Member/getMemberWalletCard", data, "加载中", new HttpListener(delegate (HttpResult httpResult)
            {
                // data is a JSON array, parsed straight into a list of wallet cards.
                List<WalletCardData> resultData = CommonLib.Json.parseArray<WalletCardData>(httpResult.data.ToString());
                action?.Invoke(resultData);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));

        }


        [CheckPermission(permission = MxPermission.COMPLETED_SEND)]
        public void finishOrder(OrderData orderData, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定完成订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        finishOrder(orderData, false);
                    }
                }, false);
                return;
            }

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderData.OrderId);
            // Completion is sent as a delivery-status change to "5", as a string.
            data.Add("deliverStatus", "5");
            post("/api/Order/changeDeliverStatus", data, "完成订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                    OrderController.getInstance().refreshOrderDetailDialog(orderData.OrderId, false);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        [CheckPermission(permission = MxPermission.RESERVE_FINISH)]
        public void finishBookOrder(ReserveOrderData orderData, Boolean isNeedConfirm = true)
        {
            if (isNeedConfirm)
            {
                DialogManage.getInstance().showConfirmDialog("确定完成订单？", delegate (Boolean b)
                {
                    if (b)
                    {
                        finishBookOrder(orderData, false);
                    }
                }, false);
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("reserveOrderId", orderData.Id);
            post("/api/Reserve/orderFinish", data, "完成订单中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }), true);
        }

        public void reserveProductDetail(ReserveOrderData orderData, Action<ReserveProductData> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("id", orderData.ReserveProductId);
            post("/api/Reserve/productDetail", data, "加载中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    ReserveProductData resultData = CommonLib.Json.parseObject<ReserveProductData>(httpResult.data.ToString());
                    callback?.Invoke(resultData);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public static void reserveCategoryList(Action<ReserveCategoryData[]> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Reserve/reserveCategoryList", data, "加载中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    // The list sits under a cateList property of data. If that property is
                    // missing, GetValue returns null and ToObject throws inside the UI callback,
                    // which post's outer catch then logs.
                    ReserveCategoryData[] cateList = JObject.Parse(httpResult.data.ToString()).GetValue("cateList").ToObject<ReserveCategoryData[]>();
                    callback?.Invoke(cateList);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));

        }

        public static void reserveProductList(long id, string search, int index, Action<QueryResult<ReserveProductData>> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("categoryId", id);
            // Only orderable products, 15 per page; reserveName carries the search text.
            data.Add("allowOrder", 1);
            data.Add("index", index);
            data.Add("pageCount", 15);
            data.Add("reserveName", search);
            post("/api/Reserve/productList", data, "加载中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    QueryResult<ReserveProductData> result = CommonLib.Json.parseObject<QueryResult<ReserveProductData>>(httpResult.data.ToString());
                    callback?.Invoke(result);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public static void changeReserveOrder(ReserveOrderData order, ReserveProductData reserveProduct, string memberName, string tel, int consumePersonNum, String remark, string reserveTime, int orderNum)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // A null order means a new booking, with no id, the add endpoint and the add texts.
            // Otherwise the id selects the booking to update.
            if (order != null)
            {
                data.Add("id", order.Id);
            }
            data.Add("reserveProductId", reserveProduct.Id);
            data.Add("memberName", memberName);
            data.Add("tel", tel);
            data.Add("consumePersonNum", consumePersonNum);
            data.Add("remark", remark);
            // relateMerchantUser is fixed at 0, and the form data sent is the product's own form
            // setting.
            data.Add("relateMerchantUser", 0);
            data.Add("reserveTime", reserveTime);
            data.Add("orderNum", orderNum);
            data.Add("reserveFormData", reserveProduct.ReserveFormSetting);
            post(order == null ? "/api/Reserve/addOrder" : "/api/Reserve/updateOrder", data, order == null ? "新增中" : "修改中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(order == null ? "预约成功" : "修改成功", DialogToast.TYPE.SUCCESS);
                    MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public static void getCatePrintSetting(Action<PrintCateSetting> callback = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // Needs ShopInfo in the login result.
            data.Add("shopId", CashierPool.loginResult.ShopInfo.ShopId);
            post("/api/ProductKitchen/getKitchenSetting", data, "加载中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    PrintCateSetting resultData = CommonLib.Json.parseObject<PrintCateSetting>(httpResult.data.ToString());
                    // The area and printer maps are filled from the lists, so a duplicate id in
                    // either list throws. The maps are assumed to start empty on a freshly parsed
                    // object.
                    foreach (AreaData area in resultData.MakingArea)
                    {
                        resultData.AreaMap.Add(area.Id, area.Name);
                    }
                    foreach (PrinterCateData printer in resultData.DeviceList)
                    {
                        resultData.PrinterMap.Add(printer.Id, printer);
                    }
                    CashierPool.printCateSetting = resultData;

                    MxUiManage.getInstance().sendMessage<ChildSetting>(ChildSetting.REFRESH_CATE_PRINTER);

                    // The callback runs after the shared setting has been replaced and the
                    // settings form told, and before the template dialog refresh.
                    callback?.Invoke(resultData);
                    // The template dialog refreshes only when it exists, is not disposed and is
                    // visible.
                    if (CashierPool.templateSettingDialog != null && !CashierPool.templateSettingDialog.IsDisposed && CashierPool.templateSettingDialog.Visible)
                    {
                        CashierPool.templateSettingDialog.refreshData();
                    }
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public static void updateCatePrintSetting(long id, int isOpen)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("merchantUserId", id);
            data.Add("isOpen", isOpen);
            post("/api/ProductKitchen/saveKitchenSetting", data, "更新中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    // Success reloads the whole kitchen setting instead of patching the local
                    // copy, and each reload opens its own spinner.
                    getCatePrintSetting();
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        /// <summary>
        /// type 0 adds, 1 edits and 2 deletes. Edit and delete also send the id. Any other value
        /// returns without a request. updateCateTemplate follows the same rule.
        /// </summary>
        public static void updateCatePrinter(PrinterCateData printer, int type)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            switch (type)
            {
                case 0:
                    data.Add("action", "add");
                    break;
                case 1:
                    data.Add("action", "edit");
                    data.Add("id", printer.Id);
                    break;
                case 2:
                    data.Add("action", "del");
                    data.Add("id", printer.Id);
                    break;
                default:
                    return;
            }
            // For a delete, the printer fields are still sent along with the id.
            data.Add("printerName", printer.PrinterName);
            data.Add("printerTag", printer.PrinterTag);
            data.Add("type", printer.Type);
            data.Add("comRate", printer.ComRate);
            data.Add("useTranspond", printer.UseTranspond);
            data.Add("instructType", printer.InstructType);
            post("/api/ProductKitchen/savePrinter", data, "更新中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    getCatePrintSetting();
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        public static void updateCateTemplate(TemplateData template, int type, Action callback = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            switch (type)
            {
                case 0:
                    data.Add("action", "add");
                    break;
                case 1:
                    data.Add("action", "edit");
                    data.Add("id", template.Id);
                    break;
                case 2:
                    data.Add("action", "del");
                    data.Add("id", template.Id);
                    break;
                default:
                    return;
            }
            data.Add("name", template.Name);
            data.Add("deviceId", template.DeviceId);
            data.Add("type", template.Type);
            data.Add("printCount", template.PrintCount);
            data.Add("scaleType", template.ScaleType);
            data.Add("area", template.Area);
            post("/api/ProductKitchen/saveTemplate", data, "更新中",
                new HttpListener(delegate (HttpResult httpResult)
                {
                    // callback runs right after the reload starts, not after it finishes.
                    getCatePrintSetting();
                    callback?.Invoke();
                }, delegate (HttpResult httpResult)
                {
                    DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                }));
        }

        /// <summary>
        /// 请求百度开放平台以获取token
        /// </summary>
        /// <param name="url"></param>
        /// <param name="callback"></param>
        public static void requestBaiduToken(string url, Action<JObject> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // The url is URL-encoded once here, before it is placed in the JSON body.
            data.Add("url", HttpUtility.UrlEncode(url));
            post("/api/Sound/baiduToken", data, new HttpListener(delegate (HttpResult httpResult)
            {
                // callback is invoked without a null check, and no fail callback is given.
                callback(Json.parseObject<JObject>(httpResult.data.ToString()));
            }, null), false);
        }

        public static void getServerTime()
        {
            //服务器时间
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTimes", DateTimeUtil.getTimestamp());
            post("/api/Server/getServerTime", data, new HttpListener(delegate (HttpResult httpResult)
            {
                long timestamp = DateTimeUtil.getTimestamp();

                try
                {
                    // The server sends seconds, converted here to milliseconds. If parsing fails,
                    // the local time is used, so the drift check finds no difference.
                    timestamp = long.Parse(JObject.Parse(httpResult.data.ToString())["time"].ToString()) * 1000;
                }
                catch { }

                // A drift over 3 hours, which is 10,800,000 ms in either direction, triggers an
                // attempt to set the system clock. The user is asked to fix it by hand only if
                // that attempt fails.
                if (DateTimeUtil.getTimestamp() - timestamp > 3 * 60 * 60 * 1000 || timestamp - DateTimeUtil.getTimestamp() > 3 * 60 * 60 * 1000)
                {
                    if (!DateTimeUtil.SetLocalTimeByStr(DateTimeUtil.long2DateTime(timestamp).ToString()))
                    {
                        DialogManage.getInstance().showMessageDialog(String.Format("服务器时间为[{0}]与当前系统时间误差过大，请修正系统时间与服务器时间一致，确保功能正常", DateTimeUtil.long2DateTime(timestamp).ToString("yyyy-MM-dd HH:mm:ss")));
                    }
                }
            }, null));
        }

        [CheckPermission(permission = MxPermission.MEMBER_DISTRIBUTE_CARD)]
        public static void issueCard(MemberData memberData, String walletPwd)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("cellphone", memberData.Cellphone);
            data.Add("entityCardNumber", memberData.EntityCardNumber);
            data.Add("chipNumber", memberData.ChipNumber);
            data.Add("levelName", memberData.LevelName);
            data.Add("birthday", memberData.Birthday);
            data.Add("nickname", memberData.Nickname);
            data.Add("sex", memberData.Sex);
            data.Add("costOfProduction", memberData.CostOfProduction.ToString());
            data.Add("cashPledge", memberData.CashPledge.ToString());
            data.Add("remark", memberData.Remark);
            if (!String.IsNullOrEmpty(walletPwd))
            {
                // An empty or null password is left out of the body.
                data.Add("walletPwd", walletPwd);
            }
            // Because the method is static, the attribute above is not applied through the proxy.
            // This explicit check is what gates the request, which is built first and sent only on
            // a pass.
            verifyUserPermission(MxPermission.MEMBER_DISTRIBUTE_CARD, delegate (Boolean isPass)
            {
                if (!isPass) return;
            post("/api/Member/issueCard", data, "实体卡发卡", new HttpListener(delegate (HttpResult httpResult)
            {
                MemberData member = null;
                if (httpResult.data != null)
                {
                    member = CommonLib.Json.parseObject<MemberData>(httpResult.data.ToString());
                }
                // IsRechargeJump 1 stores the new member and opens the recharge screen; otherwise
                // a success dialog is shown.
                if (member != null && member.IsRechargeJump == 1)
                {
                    CashierPool.curRechargeMember = member;
                    MxUiManage.getInstance().showChildForm<FormChild, ChildMemberRecharge>(MemberController.MEMBER_RECHARGE);
                }
                else
                {
                    IssueCardSucceedDialog dialog = new IssueCardSucceedDialog();
                    dialog.Show();
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
            });
        }

        public static void querySaveItem(int status, int index, string search = "")
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // 20 per page; search is sent only when non-empty.
            data.Add("status", status);
            data.Add("pageCount", 20);
            data.Add("index", index);
            if (!String.IsNullOrEmpty(search))
            {
                data.Add("search", search);
            }
            post("/api/Deposit/orderProductList", data, "加载中", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryResult<SaveItemData> result = CommonLib.Json.parseObject<QueryResult<SaveItemData>>(httpResult.data.ToString());
                MxUiManage.getInstance().sendMessage<ChildSave>(1, result, false);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        [CheckPermission(permission = MxPermission.DEPOSIT_ORDER_ADD)]
        public void saveItemAdd(string phone, int warehouseId, string time, string remark, string boxName, List<ProductData> productList, List<ImageData> imgList, Action<AddSaveItemResult> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("cellphone", phone);
            data.Add("warehouseId", warehouseId);
            data.Add("remark", remark);
            data.Add("boxName", boxName);
            data.Add("expiredTime", time);
            data.Add("productList", productList);
            // fromType 3 is also sent by the cancel, expire-take and take deposit calls below.
            data.Add("fromType", 3);
            if (imgList != null)
                data.Add("productImg", imgList);
            post("/api/Deposit/orderAdd", data, "新增寄存中...", new HttpListener(delegate (HttpResult httpResult)
            {
                AddSaveItemResult result = CommonLib.Json.parseObject<AddSaveItemResult>(httpResult.data.ToString());
                // The callback gets the add result before the deposit list is refreshed.
                callback?.Invoke(result);
                MxUiManage.getInstance().sendMessage<ChildSave>(2);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void querySaveWarehouseList(Action<QuerySaveResult> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            // Silent, and unlike the category and product lists its listener does not set the
            // retry flag.
            post("/api/Deposit/warehouseList", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                QuerySaveResult result = CommonLib.Json.parseObject<QuerySaveResult>(httpResult.data.ToString());
                callback?.Invoke(result);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void querySaveCategoryList(Action<QuerySaveResult> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Deposit/categoryList", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                QuerySaveResult result = CommonLib.Json.parseObject<QuerySaveResult>(httpResult.data.ToString());
                callback?.Invoke(result);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }, null, true));
        }

        public static void querySaveProductList(long categoryId, Action<QuerySaveResult> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("categoryId", categoryId);
            post("/api/Deposit/productList", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                QuerySaveResult result = CommonLib.Json.parseObject<QuerySaveResult>(httpResult.data.ToString());
                callback?.Invoke(result);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }, null, true));
        }

        [CheckPermission(permission = MxPermission.DEPOSIT_TAKE_CANCEL)]
        public void takeOrderCancle(long recordId, Action callback, String password = "", Boolean isCheckPermission = false)
        {
            // When sensitive-operation checks are on, the manager password is collected first,
            // then the method re-enters with isCheckPermission true. The other deposit cancel,
            // expire and update methods follow the same pattern.
            if (CashierPool.loginResult.DepositInfo.IsSensitiveCheck == 1 && !isCheckPermission)
            {
                new ManagePswDialog((string psw) =>
                {
                    takeOrderCancle(recordId, callback, psw, true);
                }).Show();
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("recordId", recordId);
            data.Add("fromType", 3);
            if (!String.IsNullOrEmpty(password))
            {
                // The collected password goes out under sensitive, and an empty one is left out.
                data.Add("sensitive", password);
            }
            post("/api/Deposit/takeOrderCancle", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast("取消成功", DialogToast.TYPE.SUCCESS);
                callback?.Invoke();
            }, delegate (HttpResult httpResult)
            {
                // Failures use a message dialog rather than a toast, as in the other deposit
                // changes.
                DialogManage.getInstance().showMessageDialog(httpResult.message);
            }));
        }

        [CheckPermission(permission = MxPermission.DEPOSIT_PRODUCT_CANCEL)]
        public void cancelSaveItem(long id, Action callback = null, String password = "", Boolean isCheckPermission = false)
        {
            if (CashierPool.loginResult.DepositInfo.IsSensitiveCheck == 1 && !isCheckPermission)
            {
                new ManagePswDialog((string psw) =>
                {
                    cancelSaveItem(id, callback, psw, true);
                }).Show();
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("id", id);
            data.Add("fromType", 3);
            if (!String.IsNullOrEmpty(password))
            {
                data.Add("sensitive", password);
            }
            post("/api/Deposit/cancelOrderProduct", data, "", new HttpListener(delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast("取消寄存成功", DialogToast.TYPE.SUCCESS);
               callback?.Invoke();
               MxUiManage.getInstance().sendMessage<ChildSave>(2);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showMessageDialog(httpResult.message);
           }));
        }

        public static void checkSaveStatus(long orderId, Action<CheckOrderResult> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderId", orderId);
            post("/api/Deposit/checkAcceptOrderSuccess", data, "", new HttpListener(delegate (HttpResult httpResult)
           {
               CheckOrderResult result = CommonLib.Json.parseObject<CheckOrderResult>(httpResult.data.ToString());
               callback?.Invoke(result);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }

        public static void orderProductDetail(long orderId, Action<SaveItemData> callback)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("orderProductId", orderId);
            post("/api/Deposit/orderProductDetail", data, "", new HttpListener(delegate (HttpResult httpResult)
           {
               // The item is read from the detail property of data.
               SaveItemData result = JObject.Parse(httpResult.data.ToString()).GetValue("detail").ToObject<SaveItemData>();
               callback?.Invoke(result);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }
        [CheckPermission(permission = MxPermission.DEPOSIT_EXPIRE_TAKE)]
        public void orderExpireTakeAll(long orderId, Action callback = null, String password = "", Boolean isCheckPermission = false)
        {
            if (CashierPool.loginResult.DepositInfo.IsSensitiveCheck == 1 && !isCheckPermission)
            {
                new ManagePswDialog((string psw) =>
                {
                    orderExpireTakeAll(orderId, callback, psw, true);
                }).Show();
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            // The order id goes out under orderProductId.
            data.Add("orderProductId", orderId);
            data.Add("fromType", 3);
            if (!String.IsNullOrEmpty(password))
            {
                data.Add("sensitive", password);
            }
            post("/api/Deposit/orderExpireTakeAll", data, "", new HttpListener(delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast("过期提取成功", DialogToast.TYPE.SUCCESS);
               callback?.Invoke();
               MxUiManage.getInstance().sendMessage<ChildSave>(2);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showMessageDialog(httpResult.message);
           }));

        }

        [CheckPermission(permission = MxPermission.DEPOSIT_PRODUCT_TAKE)]
        public void takeOrderProduct(string code, int num, string boxName)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("code", code);
            data.Add("fromType", 3);
            // num is sent only when positive, and boxName only when non-empty.
            if (num > 0)
            {
                data.Add("num", num);
            }
            if (!String.IsNullOrEmpty(boxName))
            {
                data.Add("boxName", boxName);
            }
            post("/api/Deposit/takeOrderProduct", data, "", new HttpListener(delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildGet>(2);
                DialogManage.getInstance().showMessageDialog("提取成功");
                if (CashierPool.loginResult.DepositInfo.IsAutoPrint == 1)
                {
                    // The reply is parsed only when auto-print is on, since only printing uses it.
                    GetRecordData result = CommonLib.Json.parseObject<GetRecordData>(httpResult.data.ToString());
                    PrintHelper.getInstance().printGetRecord(result);
                }
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showMessageDialog(httpResult.message);
            }));
        }

        public static void orderRecordList(string startTime, string endTime, int index)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("startTime", startTime);
            data.Add("endTime", endTime);
            data.Add("index", index);
            data.Add("pageCount", 20);
            // Only record types 2 and 6 are listed.
            data.Add("recordType", new int[] { 2, 6 });
            post("/api/Deposit/orderRecordList", data, "正在加载", new HttpListener(delegate (HttpResult httpResult)
           {
               QueryResult<GetRecordData> result = CommonLib.Json.parseObject<QueryResult<GetRecordData>>(httpResult.data.ToString());
               MxUiManage.getInstance().sendMessage<ChildGet>(1, result, false);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }

        public void updateSaveProduct(int id, int warehouseId, string cellphone, int productNum, string expiredTime, string remark, string boxName, List<ImageData> imgList, Action callback, String password = "", Boolean isCheckPermission = false)
        {
            // This method has no permission attribute, but it still asks for the manager password
            // when sensitive checks are on.
            if (CashierPool.loginResult.DepositInfo.IsSensitiveCheck == 1 && !isCheckPermission)
            {
                new ManagePswDialog((string psw) =>
                {
                    updateSaveProduct(id, warehouseId, cellphone, productNum, expiredTime, remark, boxName, imgList, callback, psw, true);
                }).Show();
                return;
            }
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("id", id);
            data.Add("warehouseId", warehouseId);
            data.Add("cellphone", cellphone);
            data.Add("productNum", productNum);
            data.Add("expiredTime", expiredTime);
            data.Add("remark", remark);
            data.Add("boxName", boxName);
            // productImg is always sent, even when imgList is null.
            data.Add("productImg", imgList);
            if (!String.IsNullOrEmpty(password))
            {
                data.Add("sensitive", password);
            }
            post("/api/Deposit/updateOrderProduct", data, "", new HttpListener(delegate (HttpResult httpResult)
           {
               MxUiManage.getInstance().sendMessage<ChildSave>(2);
               callback?.Invoke();
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showMessageDialog(httpResult.message);
           }));
        }
        /// <summary>
        /// Pages through the WeChat coupon SKUs 20 at a time. Page 1 clears the local map and
        /// barcode list. Further pages are requested until the map holds TotalCount entries or
        /// the last page is reached. Entries with no barcode are skipped and do not count.
        /// </summary>
        public static void getWxCouponSkuList(int index = 1)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("index", index);
            data.Add("pageCount", 20);

            post("/api/Card/wxCouponSkuList", data, new HttpListener(delegate (HttpResult httpResult)
            {
                QueryResult<WxCouponSkuData> result = CommonLib.Json.parseObject<QueryResult<WxCouponSkuData>>(httpResult.data.ToString());
                if (result.List != null)
                {
                    // Page 1 is recognised from the reply's Index, not from the index argument.
                    if (result.Index == 1)
                    {
                        equalsString.Clear();
                        CashierPool.wxCouponSkuMap.Clear();
                    }

                    foreach (WxCouponSkuData skuData in result.List)
                    {
                        if (skuData == null || String.IsNullOrEmpty(skuData.Barcode)) continue;
                        equalsString.Add(skuData.Barcode);
                        // The map key is the upper-cased barcode, so the same barcode in two cases
                        // throws. The plain list keeps the original case.
                        CashierPool.wxCouponSkuMap.Add(skuData.Barcode.ToUpper(), skuData);
                    }
                }
                // Example: TotalCount 45 with every entry barcoded. After pages 1 and 2 the map
                // holds 40 and 2*20 is under 45, so page 3 is fetched. After it 3*20 = 60 is not
                // under 45, and the walk stops.
                if (CashierPool.wxCouponSkuMap.Count < result.TotalCount && index * 20 < result.TotalCount)
                {
                    getWxCouponSkuList(++index);
                }
                else
                {
                    // The barcode list is handed to the scanner only after the last page, and only
                    // when SKU products are enabled with type 0.
                    if (equalsString.Count > 0 && CashierConfig.getCheckoutSetting().IsOpenSkuProduct && (int)CashierConfig.getCheckoutSetting().SkuProductType == 0)
                        ScanerController.getInstance().SetEqualsString(equalsString);
                }
            }, null, null, true));
        }

        [CheckPermission(permission = MxPermission.MEMBER_POINT_MODIFY)]
        public void pointTicket(int pointNum)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("point", pointNum);
            // Prints a ticket for pointNum points using the URL that the server returns.
            post("/api/Member/pointTicket", data, "积分小票打印中...", new HttpListener(delegate (HttpResult httpResult)
           {
               PointTicketData result = CommonLib.Json.parseObject<PointTicketData>(httpResult.data.ToString());
               PrintHelper.getInstance().printPointTicket(pointNum, result.TicketUrl);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }

        public static void checkMemberPayPwd(string pwd, long memberId, Action action = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("pwd", pwd);
            data.Add("memberId", memberId);
            // action runs only when the password is accepted. A fail status toasts and does not
            // call it.
            post("/api/Pay/checkMemberPayPwd", data, "检验会员密码中...", new HttpListener(delegate (HttpResult httpResult)
           {
               action?.Invoke();
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }

        public static void refueling()
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Gas/refueling", data, "加载加油数据中...", new HttpListener(delegate (HttpResult httpResult)
           {
               GasQueryResult result = CommonLib.Json.parseObject<GasQueryResult>(httpResult.data.ToString());
               MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.LOAD_GAS, result, false);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }));
        }

        public static void getOrderApplyForRefundLog(long orderId, Action<List<AfterSaleOrderData>> action)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("id", orderId);
            post("/api/Trade/getOrderApplyForRefundLog", data, "获取订单售后信息...", new HttpListener(delegate (HttpResult httpResult)
            {
                QueryResult<AfterSaleOrderData> result = CommonLib.Json.parseObject<QueryResult<AfterSaleOrderData>>(httpResult.data.ToString());
                // Only the List of the paged result reaches the action.
                action?.Invoke(result.List);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }));
        }

        public static void afterSaleRefund(AfterSaleOrderData afterSaleOrderData)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("applyForLogId", afterSaleOrderData.Id);
            data.Add("orderId", afterSaleOrderData.OrderInfoId);
            data.Add("tradeId", afterSaleOrderData.TradeInfoId);
            data.Add("remark", afterSaleOrderData.ApplyForRemark);
            // The refund amount goes out as refundRebates text, and this refund URI falls under
            // the 5-second limit in post.
            data.Add("refundRebates", afterSaleOrderData.RefundAmount.ToString());
            post("/api/Trade/refund", data, "售后订单退款中...", new HttpListener(delegate (HttpResult httpResult)
            {
                MxUiManage.getInstance().sendMessage<ChildOrder>(2);
                // true is passed to the detail dialog refresh here, where the other order actions
                // pass false.
                OrderController.getInstance().refreshOrderDetailDialog(afterSaleOrderData.OrderInfoId, true);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
            }), true);
        }

        public static void afterSaleRefundReject(AfterSaleOrderData afterSaleOrderData)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("id", afterSaleOrderData.Id);
            // This reject URI is also covered by post's 5-second refund limit.
            post("/api/Trade/communityRefundReject", data, "售后订单驳回中...", new HttpListener(delegate (HttpResult httpResult)
           {
               MxUiManage.getInstance().sendMessage<ChildOrder>(2);
               OrderController.getInstance().refreshOrderDetailDialog(afterSaleOrderData.OrderInfoId, true);
           }, delegate (HttpResult httpResult)
           {
               DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
           }), true);
        }

        public static void getShopPaySetting()
        {
            // Reset before the request, so a failed or empty response leaves hb_pay treated as
            // unavailable.
            CashierPool.hasHbpay = false;
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", DateTimeUtil.getTimestamp());
            post("/api/Pay/getShopPaySetting", data, new HttpListener(delegate (HttpResult httpResult)
           {
               if (httpResult.data != null)
               {
                   QueryResult<PayData> resultData = CommonLib.Json.parseObject<QueryResult<PayData>>(httpResult.data.ToString());
                   if (resultData.RecordList != null)
                   {
                       foreach (PayData payData in resultData.RecordList)
                       {
                           // The scan stops at the first hb_pay entry.
                           if (payData.PayType.Equals("hb_pay"))
                           {
                               CashierPool.hasHbpay = true;
                               break;
                           }
                       }
                   }
               }
           }, delegate (HttpResult httpResult)
           {
           }), true);
        }

        public static void setOpenHbPayMobileCheck(int isOpenHbPayMobileCheck, Action<Boolean> action)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("isOpenHbPayMobileCheck", isOpenHbPayMobileCheck);
            // Reports the outcome only through action; CashierPool.isOpenHbPayMobileCheck is not
            // changed here.
            post("/api/shop/setOpenHbPayMobileCheck", data, "请稍等...", new HttpListener(delegate (HttpResult httpResult)
            {
                action?.Invoke(true);
            }, delegate (HttpResult httpResult)
            {
                DialogManage.getInstance().showToast(httpResult.message, DialogToast.TYPE.ERROR);
                action?.Invoke(false);
            }), true);
        }

        public static void freshCardQr(long cardInfoId)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("cardInfoId", cardInfoId);
            post("/api/Card/refreshGetCardUrl", data, "刷新送券码...", new HttpListener(delegate (HttpResult httpResult)
            {
                FreshQrResult result = CommonLib.Json.parseObject<FreshQrResult>(httpResult.data.ToString());
                // The new QR result reaches the gift card screen only if it is current, and a fail
                // status is silent.
                if (MxUiManage.getInstance().currChildForm is ChildGiftCard)
                {
                    MxUiManage.getInstance().sendMessage<ChildGiftCard>(ChildGiftCard.FRESH_QR_RESULT, result, false);
                }
            }, delegate (HttpResult httpResult)
            {
            }));
        }

        public static void getInvoiceCategoryList(Action<string> callback = null)
        {
            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data.Add("getTime", "now");
            post("/api/Invoice/invoiceCategoryList", data, "载入开票类目中...", new HttpListener(delegate (HttpResult httpResult)
           {
               // The raw data string is passed on. callback is invoked directly, so callers pass
               // one, and a fail status is silent.
               callback(httpResult.data.ToString());
           }, delegate (HttpResult httpResult)
           {

           }));
        }
    }
}
