/*
 * Keeps one WebSocket link between the cashier and the server. It connects through an optional
 * HTTP proxy, logs in with the access token, AES-encrypts each outgoing JSON frame and decrypts
 * each incoming one, then dispatches pushes by action code to controllers, printers and dialogs,
 * mostly echoing an acknowledgement back. A 60-second heartbeat counts unanswered beats;
 * onDisConnect stops it, reconnects directly up to three times, then hands over to a 3-second
 * reconnect timer that Client_OnOpen cancels. sendPayData caches each PayData under its frame uuid
 * so the reply handlers can recover it, and it keeps a callback that runs if the link closes
 * before a pay reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using WebSocketSharp;
using WebSocketSharp.Net;

using CommonLib;
using CashierNew.application.app.manage;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.app.controller;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.net;
using CashierNew.application.data.result;
using CashierNew.application.model.result;
using CashierNew.application.app.network;
using CommonLib.utils;

namespace CashierNew.application.app.network
{
    /// <summary>
    /// Reached through getInstance; its state is read and written from the socket thread, the timer
    /// threads and, through onMessage, the UI thread.
    /// </summary>
    class SocketAction
    {
        /// <summary>
        /// Plain-text heartbeat frame. Outgoing, it passes through Send and so is encrypted, while
        /// Client_OnMessage compares the raw incoming data to it before any decryption.
        /// </summary>
        private const string HeartBeatData = "heartbeat";

        private static SocketAction instance;

        private WebSocket client;

        private Timer heartTimer;

        private Timer reconectTimer;

        /// <summary>
        /// Counts direct reconnect attempts since the last successful open; the fourth onDisConnect
        /// switches to timed reconnection, and Client_OnOpen resets it to 0.
        /// </summary>
        private int tryConnectCount = 0;

        /// <summary>
        /// Counts heartbeat ticks since the last reply; the echo, an action 1 message and
        /// stopHeartbeat each reset it.
        /// </summary>
        private int unRespondCount = 0;

        /// <summary>
        /// True while the 3-second reconnect timer owns reconnection; it stops onDisConnect and the
        /// failure path of initClient from starting a second schedule.
        /// </summary>
        private bool isTimingReconnection = false;

        /// <summary>
        /// Set only by the action 1000 reply and cleared on close; while it is false, messages with
        /// an action above 1000 are answered with a new login instead of being handled.
        /// </summary>
        private bool socketLoginStatus = false;

        /// <summary>
        /// Set by disConnect(true) so that the close which follows is not treated as a dropped
        /// link; Client_OnOpen clears it.
        /// </summary>
        private bool isForceClose = false;

        /// <summary>
        /// Callback from the last sendPayData call, run once from Client_OnClose if the link closes
        /// while a pay reply is still pending.
        /// </summary>
        private Action disConnectAction;

        /// <summary>
        /// 单利模式
        /// </summary>
        public static SocketAction getInstance()
        {
            // Created lazily on the first call; later calls return the same object, so all callers
            // share one connection and its flags.
            if (instance == null)
            {
                instance = new SocketAction();
            }
            return instance;
        }

        /// <summary>
        /// 初始化socket
        /// </summary>
        public void initClient()
        {
            // The WebSocket and its four handlers are created once and reused on later calls; only
            // a failed ConnectAsync clears it, so the next call builds a fresh one.
            if (client == null)
            {
                client = new WebSocket(Properties.MxConfig.Default.URL_SOCKET);
                client.OnOpen += Client_OnOpen;
                client.OnError += Client_OnError;
                client.OnMessage += Client_OnMessage;
                client.OnClose += Client_OnClose;
            }
            ProxyType proxyType = CashierConfig.getProxyType();
            client.SetProxy(!string.IsNullOrEmpty(proxyType.Type)
                && proxyType.Type.Contains("HTTP")
                && !string.IsNullOrEmpty(proxyType.ProxyIp)
                && !string.IsNullOrEmpty(proxyType.ProxyPort) ?
                $"http://{proxyType.ProxyIp}:{proxyType.ProxyPort}" : "",
                    proxyType.Username, proxyType.Password);
            // If ConnectAsync throws, the client is dropped and the timed reconnection retries
            // every few seconds until the link opens.
            try { client.ConnectAsync(); }
            catch (Exception ex)
            {
                client = null;
                writerLog("socket初始化失败", ex);
                // Only one reconnect schedule is started; if the timer is already running, this
                // failure just waits for its next tick.
                if (!isTimingReconnection)
                {
                    isTimingReconnection = true;
                    reConnect();
                }
                return;
            }
            writerLog("socket初始化成功");
        }

        public bool SocketLoginStatus { get { return socketLoginStatus; } }


        /// <summary>
        /// socket关闭
        /// </summary>
        private void Client_OnClose(object sender, CloseEventArgs e)
        {
            // A request from sendPayData is still waiting for its reply, so its callback runs. The
            // flag is set back first, so a second close in the same state does not run the
            // callback again.
            if (!isSendPayDataSuccess)
            {
                isSendPayDataSuccess = true;
                disConnectAction?.Invoke();
            }
            //socket登陆状态
            socketLoginStatus = false;
            // onDisConnect chooses between ignoring the close, reconnecting directly and timed
            // reconnection.
            onDisConnect();
            writerLog($"Client_OnClose:Code={e.Code};Reason={e.Reason}");
        }

        /// <summary>
        /// socket接收数据
        /// </summary>
        private void Client_OnMessage(object sender, MessageEventArgs e)
        {
            // The heartbeat echo only resets the miss counter; every other frame is AES-decrypted
            // and handled on the UI thread, whatever state the current form is in.
            if (e.Data.Equals(HeartBeatData))
            {
                unRespondCount = 0;
            }
            else
            { //消息解密
                string data = AesUtil.AesDecrypt(e.Data,
                  Properties.MxKey.Default.Socket_aes_key);
                // Send blocks this socket thread until the UI thread has handled the message.
                MxUiManage.getInstance().UiThread.Send(delegate { onMessage(data); }, null);
            }

        }

        /// <summary>
        /// socket消息处理
        /// </summary>
        /// <param name="data"></param>
        private void onMessage(string data)
        {
            // The envelope is parsed twice: once for Action and Uuid, and once more with its Data
            // read as SocketResponseBaseData, whose ErrCode is checked before any dispatch.
            SocketResponData socketResponData = Json.parseObject<SocketResponData>(data);

            // socket响应
            SocketResponseBaseData rbaseData = Json.parseObject<SocketResponseBaseData>(socketResponData.Data.ToString());

            // Payment, recharge, coupon and order replies are logged with their uuid, with the
            // whole decrypted message RSA-encrypted first.
            if (socketResponData.Action == 1006 || socketResponData.Action == 1007
                || socketResponData.Action == 1008|| socketResponData.Action == 2001)
            {
                LogHelper.Info($"SOCKET:uuid={socketResponData.Uuid};responseData={RSAHelper.RsaEncrypt(data)}");
            }

            if (rbaseData != null)
            {
                // ErrCode 0, codes not listed and a null rbaseData all fall through to the action
                // dispatch below; the listed failure codes end handling here.
                switch (rbaseData.ErrCode)
                {
                    case 0://响应成功
                        break;
                    case 1://操作失败
                    case 2://参数错误
                        writerLog($"onMessage：ErrCode={rbaseData.ErrCode},ErrMsg={rbaseData.ErrMsg}");
                        DialogManage.getInstance().showToast(rbaseData.ErrMsg);
                        return;
                    case 40001://socket登入失效
                    case 40002://令牌失效
                        Console.WriteLine("SOCKET 异常");
                        // The token is refreshed through HttpAction first, and only then is a
                        // fresh login sent with action 0.
                        HttpAction.refreshToken(() => loginSocket(0));
                        writerLog($"onMessage：ErrCode={rbaseData.ErrCode},ErrMsg={rbaseData.ErrMsg}");
                        return;
                    case 40003://出现某种特殊情况，服务器认为我没有登录socket，则需要重新登录socket,再执行后面的操作
                        // Logs in again and puts the action of the failed message into the login
                        // header.
                        loginSocket(socketResponData.Action);
                        writerLog("出现某种特殊情况，服务器认为我没有登录socket，则需要重新登录socket,再执行后面的操作");
                        return;
                }
            }

            // Action 1000, the login reply, is not above 1000 and so still gets through. Any push
            // above it that arrives before login is acknowledged is dropped and a login is sent
            // instead; for example, an action 2001 order arriving at that point is not handled.
            if (socketResponData.Action > 1000 && !socketLoginStatus)
            {
                loginSocket(0);
                return;
            }

            //根据不同的action进行处理
            switch (socketResponData.Action)
            {
                case 1://心跳
                    unRespondCount = 0;
                    break;
                case 1001://时间核对
                    ResponeCheckTime(socketResponData);
                    break;
                case 1000: //账号登陆
                    ResponeLogin(socketResponData);
                    break;
                case 1003://反扫预支付
                case 1007://换卡支付
                    // A pay reply clears the pending flag and the callback, so a later close does
                    // not report this request as lost.
                    isSendPayDataSuccess = true;
                    disConnectAction = null;
                    ResponeMicroPay(socketResponData);
                    break;
                case 1008://会员充值
                    isSendPayDataSuccess = true;
                    disConnectAction = null;
                    ResponeRecharge(socketResponData);
                    break;
                case 2000://收到轮询广播推送
                    ResponeBroadcast(socketResponData);
                    break;
                case 2001://商城新订单推送
                    writerLog($"商城订单推送={RSAHelper.RsaEncrypt(socketResponData.Data.ToString())}");
                    ResponeOrder(socketResponData);
                    break;
                case 2002: //同一时间异地账号登录推送
                    ResponeLoginOccupy(socketResponData);
                    break;
                case 1006: //计算优惠推送
                    isSendPayDataSuccess = true;
                    disConnectAction = null;
                    ResponeCalculateCoupon(socketResponData);
                    break;
                case 2003://检查APP更新推送
                    ResponeCheckUpdate(socketResponData);
                    break;
                case 2004://取消支付推送
                    ResponeCancelPay(socketResponData);
                    break;
                case 2005://外卖、商城、会员单重新推送
                    ResponeTakeoutRedeployOrder(socketResponData);
                    break;
                case 2009://储值卡核销推送
                    ResponeVerify(socketResponData);
                    break;
                case 2010://积分核销推送
                    ResponeVerifyPoint(socketResponData);
                    break;
                case 2011://优惠礼包订单推送
                    writerLog($" 优惠礼包订单推送={RSAHelper.RsaEncrypt(socketResponData.Data.ToString())}");
                    ResponeOrder(socketResponData);
                    break;
            }
        }

        /// <summary>
        /// 处理socket连接失败
        /// </summary>
        private void Client_OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            // Only logs; connection state and reconnection are handled in Client_OnClose.
            writerLog($"Client_OnError:Message={e.Message}", e.Exception);
        }

        /// <summary>
        /// socket连接成功回调
        /// </summary>
        private void Client_OnOpen(object sender, EventArgs e)
        {
            //关闭重组定时器
            reconectTimer?.Close();
            // Undoes the fallback that began when direct reconnects ran out: the timers named
            // startCheckOrder and startCheckBroadcast, and the InitController check started in
            // onDisConnect.
            MxUiManage.getInstance().cancelTimer("startCheckOrder");
            MxUiManage.getInstance().cancelTimer("startCheckBroadcast");
            InitController.getInstance().cancelStartCheck();

            // Resets all reconnect bookkeeping, so the next drop starts again with three direct
            // attempts.
            isForceClose = false;
            tryConnectCount = 0;
            isTimingReconnection = false;
            //启动心跳
            sendHeart();
            //登入socket
            this.loginSocket(0);
            // refreshNetwork(true) is called again once the login is acknowledged in ResponeLogin.
            MainController.getInstance().refreshNetwork(true);
            writerLog("socket连接成功");

        }

        /// <summary>
        /// socket登录
        /// </summary>
        private void loginSocket(int action)
        {
            // Needs CashierPool.loginResult to be set, since its AccessToken is read directly. The
            // frame carries action 1000, the app version name and the constant 4; a header action
            // of 0 means a plain login, while a non-zero value is the action the server rejected
            // with 40003.
            LoginSocketData loginSocketData = new LoginSocketData(CashierPool.loginResult.AccessToken, UpdateHelper.getVersionName(), 4);
            string json = Json.toJsonString(new SocketBaseData<LoginSocketData>(1000, loginSocketData, new HeaderData(action)), false);
            this.Send(json);
        }

        #region 心跳,重连机制
        /// <summary>
        ///    处理断线
        /// </summary>
        private void onDisConnect()
        {
            // The heartbeat is stopped whatever caused the drop, so a dead link stops counting
            // missed beats.
            stopHeartbeat();
            //被强制关闭，而且满足连接操作，登出时重连机制不处理断线
            if (isForceClose)
            {
                writerLog("socket处理断线：手动关闭socket，不用进行断线处理");
                return;
            }
            //定时重连中的，不用进行
            if (isTimingReconnection)
            {
                writerLog("socket处理断线：定时重连中，不用进行断线处理");
                return;
            }
            //尝试重连次数增加
            tryConnectCount++;
            //关闭socket
            disConnect(false);
            //无法自动重连成功就开始定时重连
            if (tryConnectCount > 3)
            {
                // On the fourth drop since the last successful open (tryConnectCount reaches 4),
                // InitController.StartCheck runs and the 3-second timer takes over; Client_OnOpen
                // later undoes both.
                InitController.getInstance().StartCheck();
                isTimingReconnection = true;
                reConnect();
                writerLog("socket处理断线：3次重连失败后转为定时重连reConnect");
            }
            else
            {//尝试自动重连
                // Drops 1 to 3 reconnect at once through connect2Server, which reuses or rebuilds
                // the client.
                connect2Server();
                writerLog("socket处理断线：重新连接");
            }
        }

        /// <summary>
        /// 关闭socket 
        /// </summary>
        public void disConnect(bool isForce)
        {
            // Pass true to suppress reconnection, and false when onDisConnect closes the link
            // itself. The flag is set before Close so the resulting Client_OnClose sees it.
            MainController.getInstance().refreshNetwork(false);
            //做标记，方便区分断线是主动关闭还是异常
            isForceClose = isForce;
            client?.Close();
        }

        /// <summary>
        /// 停止发送心跳
        /// </summary>
        private void stopHeartbeat()
        {
            // Closing the timer stops further ticks, and the counter is reset so a new heartbeat
            // starts from zero.
            heartTimer?.Close();
            unRespondCount = 0;
        }

        /// <summary>
        /// 定时重连
        /// </summary>
        private void reConnect()
        {
            // Any previous timer is disposed, so at most one reconnect schedule runs.
            if (reconectTimer != null)
            {
                reconectTimer.Dispose();
            }

            reconectTimer = new Timer();
            reconectTimer.Elapsed += (System.Object sender, ElapsedEventArgs e) =>
            {
                // Fires on a thread-pool thread every 3 seconds; connect2Server returns at once
                // while the link is open, and Client_OnOpen closes this timer.
                connect2Server();
            };

            // 设置引发 Elapsed 事件的时间间隔为 3 秒 （3000 毫秒）  
            reconectTimer.Interval = 3000;
            reconectTimer.AutoReset = true;
            reconectTimer.Enabled = true;
        }

        /// <summary>
        /// 发送心跳，有三次都不回复的话就认定为断线处理
        /// </summary>
        private void sendHeart()
        {
            if (heartTimer != null)
            {
                heartTimer.Dispose();
            }
            // Recreated on each open after the previous timer is disposed, so only one heartbeat
            // schedule exists.
            heartTimer = new Timer();
            heartTimer.Elapsed += (System.Object sender, ElapsedEventArgs e) =>
            {
                unRespondCount++;

                // The first three ticks without a reply each send a beat, and the fourth counts as
                // a drop. For example, with the counter at 0, ticks at 60, 120 and 180 s send
                // beats with the counter at 1, 2 and 3; at 240 s it reaches 4 and onDisConnect
                // runs.
                if (unRespondCount > 3)
                {
                    writerLog("三次心跳都没有回应，认定为发生断线,不再发心跳");
                    unRespondCount = 0;
                    onDisConnect();
                }
                else
                { Send(HeartBeatData); }

            };
            // 设置引发 Elapsed 事件的时间间隔为 60 秒 （60000 毫秒）  
            heartTimer.Interval = 60000;
            heartTimer.AutoReset = true;
            heartTimer.Enabled = true;
        }

        #endregion

        /// <summary>
        /// 连接socket
        /// </summary>
        public void connect2Server()
        {
            // An open client is left alone; otherwise initClient reuses the existing client object
            // or creates one, then connects.
            if (!(client == null) && client.ReadyState == WebSocketState.Open)
            {
                return;
            }

            initClient();
        }


        /// <summary>
        /// 发送支付请求数据
        /// </summary>
        /// <param name="payData">支付数据对象</param>
        /// <param name="action">socket操作</param>
        /// <returns>是否发送成功</returns>
        public bool sendPayData(PayData payData, int action, Action disConnectAction = null)
        {
            // When the link is not open this returns false, and nothing is sent, cached or marked
            // pending.
            if (!(client == null) && client.ReadyState == WebSocketState.Open)
            {
                // Marks a pay reply as pending and keeps only this call's callback, replacing any
                // earlier one.
                isSendPayDataSuccess = false;
                this.disConnectAction = disConnectAction;
                SocketBaseData<PayData> data = new SocketBaseData<PayData>(action, payData);
                // Cached under the frame's Uuid so that ResponeMicroPay or ResponeRecharge can
                // pair the reply with this PayData; Dictionary.Add throws if that uuid is already
                // cached.
                cachePaydata.Add(data.Uuid, payData);
                string json = Json.toJsonString(data, false);
                Send(json);
                LogHelper.Info($"SOCKET:uuid={data.Uuid};postData={RSAHelper.RsaEncrypt($"action={action};{json}")}");
                return true;
            }
            return false;
        }


        /// <summary>
        /// True when no pay reply is awaited. Only sendPayData sets it to false; a pay reply or
        /// Client_OnClose sets it back to true.
        /// </summary>
        private bool isSendPayDataSuccess = true;
        /// <summary>
        /// Maps request uuids to PayData; an entry is removed when a reply with the same uuid
        /// reaches ResponeMicroPay or ResponeRecharge.
        /// </summary>
        private Dictionary<string, PayData> cachePaydata = new Dictionary<string, PayData>();

        /// <summary>
        /// 处理账号登录
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeLogin(SocketResponData socketResponData)
        {
            // The only place that sets the login flag, which lets onMessage handle pushes above
            // action 1000.
            socketLoginStatus = true;
            MainController.getInstance().refreshNetwork(true);
        }

        /// <summary>
        /// 处理反扫支付预支付相应
        /// </summary>
        private void ResponeMicroPay(SocketResponData socketResponData)
        {
            HttpResult result = Json.parseObject<HttpResult>(socketResponData.Data.ToString());
            PayResult mpResult;
            PayData payData;
            // payData stays null when the reply's uuid was not cached, and the calls below then
            // receive null.
            cachePaydata.TryGetValue(socketResponData.Uuid, out payData);
            try
            {
                cachePaydata.Remove(socketResponData.Uuid);
            }
            catch { }
            // Status -5 and -4 report the fixed status PS_MEMBER_CHANGE_WX_PAY, and 0 reports the
            // status inside the result. Status 1 reports SUCCESS after clearing
            // CashierPool.remark. Status -6 leaves the switch to load card data for checkout, and
            // any other status is ignored.
            switch (result.status)
            {
                case -5:
                case -4:
                    mpResult = Json.parseObject<PayResult>(result.data.ToString());
                    if (payData != null)
                        payData.Message = result.message;
                    MainController.getInstance().refreshPayResult(payData, mpResult, "PS_MEMBER_CHANGE_WX_PAY");
                    return;
                case 0:
                    mpResult = Json.parseObject<PayResult>(result.data.ToString());
                    if (payData != null)
                        payData.Message = result.message;
                    MainController.getInstance().refreshPayResult(payData, mpResult, mpResult.PayStatus);
                    return;
                case 1:
                    CashierPool.remark = "";
                    mpResult = Json.parseObject<PayResult>(result.data.ToString());
                    MainController.getInstance().refreshPayResult(payData, mpResult, "SUCCESS");
                    return;
                case -6:
                    break;
                default:
                    return;
            }
            // Reached only for status -6.
            PayCardResult payCardResult = Json.parseObject<PayCardResult>(result.data.ToString());
            MainController.getInstance().findCardByCheckout(payCardResult, payData);
        }

        /// <summary>
        /// 处理储值充值响应
        /// </summary>
        private void ResponeRecharge(SocketResponData socketResponData)
        {
            HttpResult result = Json.parseObject<HttpResult>(socketResponData.Data.ToString());
            PayResult mpResult;
            PayData payData;
            cachePaydata.TryGetValue(socketResponData.Uuid, out payData);
            try
            {
                cachePaydata.Remove(socketResponData.Uuid);
            }
            catch { }
            // Statuses -5, -4 and 0 report the PayResult's own PayStatus, using an empty PayResult
            // when data is null. Status 1 reports SUCCESS only if the PayData was found, and other
            // statuses are ignored.
            switch (result.status)
            {
                case -5:
                case -4:
                case 0:
                    if (result.data != null)
                        mpResult = Json.parseObject<PayResult>(result.data.ToString());
                    else
                        mpResult = new PayResult();
                    if (payData != null)
                        payData.Message = result.message;
                    MainController.getInstance().refreshPayResult(payData, mpResult, mpResult.PayStatus);
                    return;
                case 1:
                    mpResult = Json.parseObject<PayResult>(result.data.ToString());
                    if (payData != null)
                        MainController.getInstance().refreshPayResult(payData, mpResult, "SUCCESS");
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// 处理轮询广播推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeBroadcast(SocketResponData socketResponData)
        {
            // After the list is handed to MainController, its TaskId is sent back under action
            // 2000 to acknowledge the push.
            BroadcastListResult result = Json.parseObject<BroadcastListResult>(socketResponData.Data.ToString());
            MainController.getInstance().receivePayBroadcast(result);

            //返回轮询收到的响应
            BroadcastReceiveData data = new BroadcastReceiveData();
            data.TaskId = result.TaskId;
            SocketBaseData<BroadcastReceiveData> baseData = new SocketBaseData<BroadcastReceiveData>(2000, data);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// Handles a card write-off push. It copies the record into MemberCouponsData with a nested
        /// MemberData, passes that to PrintHelper.verifyCard with the configured VerifyPrintCount,
        /// then acknowledges the TaskId under action 2009.
        /// </summary>
        private void ResponeVerify(SocketResponData socketResponData)
        {
            VerifyRecord record = Json.parseObject<VerifyRecord>(socketResponData.Data.ToString());
            MemberCouponsData memberCouponsData = new MemberCouponsData();
            memberCouponsData.Title = record.Title;
            memberCouponsData.CardInfoId = record.CardInfoId;
            memberCouponsData.UserRealname = record.UserRealname;
            memberCouponsData.ShopName = record.ShopName;
            memberCouponsData.ConsumeNum = record.ConsumeNum;
            MemberData memberData = new MemberData();
            memberData.RemainAmount = record.RemainAmount;
            memberData.RemainPoint = record.RemainPoint;
            memberData.LevelName = record.LevelName;
            memberData.Cellphone = record.Cellphone;
            memberData.Nickname = record.Nickname;
            memberCouponsData.MemberInfo = memberData;
            PrintHelper.getInstance().verifyCard(memberCouponsData, CashierPool.printSetting.VerifyPrintCount);
            ResponseData d = new ResponseData();
            d.TaskId = record.TaskId;
            SocketBaseData<ResponseData> baseData = new SocketBaseData<ResponseData>(2009, d);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// Handles a points write-off push. It builds MemberData and MemberPointData from the
        /// record for PrintHelper.changePoint, speaks the amount if that is enabled, then
        /// acknowledges the TaskId under action 2010.
        /// </summary>
        private void ResponeVerifyPoint(SocketResponData socketResponData)
        {
            VerifyPointRecord record = Json.parseObject<VerifyPointRecord>(socketResponData.Data.ToString());
            MemberData memberData = new MemberData();
            memberData.RemainPoint = record.RemainPoint;
            memberData.Cellphone = record.Cellphone;
            memberData.LevelName = record.LevelName;
            memberData.Nickname = record.Nickname;
            memberData.RemainPoint = record.RemainPoint;

            MemberPointData pointData = new MemberPointData();
            pointData.PointRecord = record.PointRecord;
            pointData.ConsumeName = record.ConsumeName;
            pointData.ShopName = record.ShopName;
            pointData.Username = record.Username;
            pointData.FromTypeText = record.FromTypeText;
            pointData.PointRecordText = pointData.PointRecord;
            // Remark is copied only when it is non-empty.
            if (record.Remark != null && record.Remark.Length > 0)
                pointData.Remark = record.Remark;
            PrintHelper.getInstance().changePoint(pointData, memberData);

            // When VerifyPointVoice is on, a leading sign is dropped before the amount is spoken,
            // so "+20" or "-20" becomes "20", which is passed to SoundUtil.playSound between 核销
            // and 积分.
            if (CashierConfig.getCheckoutSetting().VerifyPointVoice)
            {
                string point = "";
                if (record.PointRecord.StartsWith("-") || record.PointRecord.StartsWith("+"))
                {
                    point = record.PointRecord.Substring(1);
                }
                SoundUtil.playSound(new List<string>() { "核销", point, "积分" });
            }
            ResponseData d = new ResponseData();
            d.TaskId = record.TaskId;
            SocketBaseData<ResponseData> baseData = new SocketBaseData<ResponseData>(2010, d);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// 处理商城新订单推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeOrder(SocketResponData socketResponData)
        {
            // Pushes are ignored, and not acknowledged, while no one is logged in.
            if (CashierPool.loginResult == null)
                return;
            NewOrderResult result = Json.parseObject<NewOrderResult>(socketResponData.Data.ToString());

            MainController.getInstance().receiveOrderBroadcast(result);

            // The parsed result is echoed back under action 2001 as the acknowledgement.
            SocketBaseData<NewOrderResult> baseData = new SocketBaseData<NewOrderResult>(2001, result);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// 处理商城新收款码订单推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponePaymentCardOrder(SocketResponData socketResponData)
        {
            // Follows the same flow as ResponeOrder, but acknowledges under action 2011.
            if (CashierPool.loginResult == null)
                return;
            NewOrderResult result = Json.parseObject<NewOrderResult>(socketResponData.Data.ToString());

            MainController.getInstance().receiveOrderBroadcast(result);

            SocketBaseData<NewOrderResult> baseData = new SocketBaseData<NewOrderResult>(2011, result);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// 处理收到其他ip地址登录的提示
        /// </summary>
        private void ResponeLoginOccupy(SocketResponData socketResponData)
        {
            // Acknowledges under action 2002 first, while the link is still usable, then logs out
            // and tells the user; a push whose data parses to null is ignored.
            BroadcastReceiveData result = Json.parseObject<BroadcastReceiveData>(socketResponData.Data.ToString());
            if (result != null)
            {

                SocketBaseData<BroadcastReceiveData> baseData = new SocketBaseData<BroadcastReceiveData>(2002, result);
                Send(Json.toJsonString(baseData, false));

                Program.logout(true, true);
                DialogManage.getInstance().showMessageDialog("您的账号已经在其他设备登录，当前设备自动退出登录", "温馨提示");
            }
        }

        /// <summary>
        /// 处理优惠计算推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeCalculateCoupon(SocketResponData socketResponData)
        {
            HttpResult result = Json.parseObject<HttpResult>(socketResponData.Data.ToString());
            // Status -5 and 0 mark the coupon calculation as failed and show the server message.
            // Status 1 applies the parsed PayCardResult, and other statuses are ignored.
            switch (result.status)
            {
                case -5:
                case 0:
                    MainController.getInstance().couponStaticFail();
                    DialogManage.getInstance().showToast(result.message);
                    return;
                case 1:
                    break;
                default:
                    return;
            }

            PayCardResult payCardResult = Json.parseObject<PayCardResult>(result.data.ToString());
            MainController.getInstance().couponStatic(payCardResult);
        }

        /// <summary>
        /// 处理时间校正
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeCheckTime(SocketResponData socketResponData)
        {
            VerifyTimeData result = Json.parseObject<VerifyTimeData>(socketResponData.Data.ToString());
            if (result != null)
            {
                // CurrentTimestamp is in milliseconds, as DateTimeUtil.getTimestamp. The limit
                // 60*30*100 = 180000 ms is 3 minutes.
                long serverTime = long.Parse(result.CurrentTimestamp);
                long timeDiffrence = Math.Abs(DateTimeUtil.getTimestamp() - serverTime);
                if (timeDiffrence > 60 * 30 * 100)
                {
                    // Only warns the user; the device clock is not changed.
                    DialogManage.getInstance().showToast("当前设备时间误差比较大,请设置当前设备时间");
                }
            }
        }

        /// <summary>
        /// 处理app更新提示
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeCheckUpdate(SocketResponData socketResponData)
        {
            VersionData versionData = Json.parseObject<VersionData>(socketResponData.Data.ToString());
            if (versionData != null)
            {
                // Acknowledges under action 2003 before UpdateHelper.CheckUpdate runs with the
                // pushed VersionCode.
                SocketBaseData<VersionData> baseData = new SocketBaseData<VersionData>(2003, versionData);
                Send(Json.toJsonString(baseData, false));
                UpdateHelper.CheckUpdate(versionData.VersionCode);
            }
        }

        /// <summary>
        /// 处理取消支付推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeCancelPay(SocketResponData socketResponData)
        {
            // Ignored without acknowledgement when no one is logged in; otherwise the push is
            // forwarded to MainController.pushCancelPay and echoed back under action 2001.
            if (CashierPool.loginResult == null)
                return;
            CancelPayResult result = Json.parseObject<CancelPayResult>(socketResponData.Data.ToString());

            MainController.getInstance().pushCancelPay(result);

            SocketBaseData<CancelPayResult> baseData = new SocketBaseData<CancelPayResult>(2001, result);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// 处理外卖、商城、会员单重新推送
        /// </summary>
        /// <param name="socketResponData"></param>
        private void ResponeTakeoutRedeployOrder(SocketResponData socketResponData)
        {
            // Ignored when no one is logged in; otherwise the push is handed to OrderController
            // and echoed back under action 2005.
            if (CashierPool.loginResult == null)
                return;
            TakeoutRedeployOrderResult result = Json.parseObject<TakeoutRedeployOrderResult>(socketResponData.Data.ToString());

            OrderController.getInstance().takeoutRedeployOrder(result);

            SocketBaseData<TakeoutRedeployOrderResult> baseData = new SocketBaseData<TakeoutRedeployOrderResult>(2005, result);
            Send(Json.toJsonString(baseData, false));
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void Send(string data)
        {
            // Every outgoing frame, heartbeat included, is AES-encrypted with the same key
            // Client_OnMessage decrypts with; client must be non-null here.
            client.Send(AesUtil.AesEncrypt(data,Properties.MxKey.Default.Socket_aes_key));
        }

        private void writerLog(string msg, Exception ex = null)
        {
            // Exceptions go to the error log with the message, and plain messages go to the info
            // log.
            if (ex == null)
                LogHelper.Info(msg);
            else
                LogHelper.Error(ex, msg);
        }
    }
}
