using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CCWin.SkinClass;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace CashierNew.application.app.controller.scaner
{
    internal class ScanerController
    {
        private static ScanerController instance;
        private IPEndPoint ip = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 6999);  //把ip和端口转化为IPEndPoint实例
        private Socket socket;
        /// <summary>
        /// Every receive reuses this one buffer, and each completed receive is decoded and parsed
        /// on its own as one message.
        /// </summary>
        private byte[] buffer = new byte[1024];
        private Timer timer;
        /// <summary>
        /// Set after a failed check, so that a second failed check in a row also calls
        /// InitController.initScaner; a successful connect clears it.
        /// </summary>
        private bool isReconnect;
        private bool isLive;
        /// <summary>
        /// Counts consecutive checks without a heart reply; the third such check makes
        /// IsSocketConnected report false.
        /// </summary>
        private int noReceiveHeartCount;
        /// <summary>
        /// Counts failed connect callbacks since the last success; the eleventh restarts the
        /// service and starts the count again.
        /// </summary>
        private int connectFailCount;

        /// <summary>
        /// The last list given to SetEqualsString, sent again when the service reports start.
        /// </summary>
        List<string> productCodeList;

        public static ScanerController getInstance()
        {
            if (instance == null)
            {
                instance = new ScanerController();
            }
            return instance;
        }

        /// <summary>
        /// true starts ScanService.exe from the application's base directory, logs a failure, and
        /// returns whether the start worked; false kills every process named ScanService and
        /// returns true.
        /// </summary>
        public bool StartOrExitExe(bool isStart)
        {
            if (isStart)
            {

                bool b = SystemUtil.startProcess(AppDomain.CurrentDomain.BaseDirectory + "ScanService.exe");

                if (!b) {
                    Program.WriteLog(null, "start scanService fail");
                }

                return b;
            }
            else
            {
                //1.杀死进程
                Process[] processes = Process.GetProcessesByName("ScanService");
                foreach (var p in processes)
                {
                    p.Kill();
                }
                return true;
            }
        }

        //初始化扫码连接
        public void InitSocket()
        {
            // The timer is stopped while the socket is replaced, and it is created only once, so
            // repeated calls reuse one Tick handler with a 2000 ms interval.
            timer?.Stop();
            creatSocketClient();
            if (timer == null)
            {
                timer = new Timer();
                timer.Tick += new EventHandler((object o, EventArgs ev) =>
                {
                    // On a failed check the socket is rebuilt; if the previous check had also
                    // failed, InitController.initScaner runs first.
                    if (!IsSocketConnected())
                    {
                        if (isReconnect)
                        {
                            InitController.getInstance().initScaner();
                        }

                        isReconnect = true;
                        creatSocketClient();
                    }
                });
                timer.Interval = 2000;
            }

            timer.Start();
        }


        //扫码命令
        public void Send(string action, object data = null)
        {
            //命令json
            string json = "";
            if (data != null)
            {
                json = Json.toJsonString(data, false);
            }
            // The space is always present: Send("start") with no data writes "start " followed by
            // a line break.
            string msg = action + " " + json + Environment.NewLine;
            byte[] arrSendMsg = Encoding.UTF8.GetBytes(msg);
            try
            {
                // BeginSend is given no callback, so only errors raised when starting the send,
                // including a null socket, reach the catch, where they are logged; the message is
                // not sent again.
                socket.BeginSend(arrSendMsg, 0, arrSendMsg.Length, SocketFlags.None, null, null); //开始发送消息  
            }
            catch (Exception e)
            {
                Program.WriteLog(e, "scaner socket send fail", false);
                return;
            }
        }

        /// <summary>
        /// 设置仅处理该字符串组
        /// </summary>
        /// <param name="list"></param>
        public void SetEqualsString(List<string> list)
        {
            // The service gets the list only while connected, but the list is always stored and
            // given to the local ScanerHook, and the stored copy is resent when the service
            // reports start.
            if (socket != null && socket.Connected)
            {
                Send("equalsString", list);
            }
            productCodeList = list;
            Device.scanner.ScanerHook.getInstance().equalsString = list;
        }

        //免输入
        public void IsNoInput(bool b)
        {
            // Follows the same pattern as SetEqualsString: sent to the service only while
            // connected, and always applied to the local ScanerHook.
            if (socket != null && socket.Connected)
            {
                Dictionary<string, Object> datas = new Dictionary<string, Object>();
                datas.Add("isNoInput", b);
                Send("isNoInput", datas);
            }
            Device.scanner.ScanerHook.getInstance().isNoInput = b;
        }

        //禁止实体键盘输入
        public void StopEntityInput(bool b)
        {
            if (socket != null && socket.Connected)
            {
                Dictionary<string, Object> datas = new Dictionary<string, Object>();
                datas.Add("stopEntityInput", b);
                Send("stopEntityInput", datas);
            }
            Device.scanner.ScanerHook.getInstance().StopEntityInput = b;
        }

        //开启扫码权限
        public void StartScan()
        {

            // Sends the scan settings from CashierPool.scanSetting and the current match patterns
            // in one start command; the connect callback calls this once CashierPool.loginResult
            // is set.
            Dictionary<string, Object> datas = new Dictionary<string, Object>();

            // 打开系统监听
            datas.Add("openScanMonitor", CashierPool.scanSetting.OpenScanMonitor);

            // 常开监听服务
            datas.Add("openAlwaysOnline", CashierPool.scanSetting.OpenAlwaysOnline);

            // 监听延迟时间
            datas.Add("delayTime", CashierPool.scanSetting.DelayTime);

            // 系统自动匹配规则
            datas.Add("matchString", getMatchStringList());

            Send("start", datas);
        }

        //关闭扫码权限
        public void StopScan()
        {
            InitController.getInstance().OpenOrStopScaner(true);
            RemoveSocket();
        }

        //关闭gClient连接
        private void RemoveSocket()
        {
            // Only a connected socket is torn down, and only in that case is the timer stopped; an
            // unconnected socket is left in place and the timer keeps checking.
            if (socket != null && socket.Connected)
            {
                timer?.Stop();
                socket.Shutdown(SocketShutdown.Both);
                socket.Disconnect(true);
                socket.Close();
                socket.Dispose();
                socket = null;
            }
        }

        /// <summary>
        /// Builds the patterns sent as matchString. Each of the first four is added unless its
        /// Close flag is set, the 00 pattern is added only when OpenScanTrade is on, and the 0100
        /// pattern is added whenever settings exist; with no scanSetting the list is empty.
        /// </summary>
        public List<string> getMatchStringList()
        {
            List<string> list = new List<string>();

            if (CashierPool.scanSetting != null)
            {
                if (!CashierPool.scanSetting.CloseWetchat)
                {
                    list.Add("^1[0-9]\\d{16,17}$");
                }

                if (!CashierPool.scanSetting.CloseAliPayCode)
                {
                    list.Add("^((25)|(26)|(27)|(28)|(29)|(30))\\d{14,22}$");
                }

                if (!CashierPool.scanSetting.CloseMemberPayCode)
                {
                    list.Add("(?:^(1636)\\d{14}$|^(29)\\d{28}$|^(8888)\\d{14}$|^(6688)\\d{14}$)");
                }

                if (!CashierPool.scanSetting.CloseUnion)
                {
                    list.Add("^(62)\\d{17}$");
                }

                //直接扫交易码，如果扫枪扫出的是微信，支付宝会员支付码，工作后台不会当成商品码，主流水定义编号为00开头的18位数字，系统可匹配直接调用支付
                if (CashierPool.scanSetting.OpenScanTrade)
                {
                    // Matches 20 or 21 digits that start with 00, for example 00 followed by 18
                    // digits.
                    list.Add("^(00)\\d{18,19}$");
                }

                //如果是PosId是末尾加100显示的，扫码支付时要兼容4位PosId加16位流水码识别
                list.Add("^(0100)\\d{10,20}$");
            }

            return list;
        }

        // 创建客户端
        private void creatSocketClient()
        {
            // Any previous socket is shut down if connected, then closed and disposed, before a
            // fresh one is created.
            if (socket != null)
            {
                if (socket.Connected)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Disconnect(true);
                }

                socket.Close();
                socket.Dispose();
                socket = null;
            }

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            //通过socket的BeginConnect方法与服务器进行连接
            //需要传递四个参数：服务器IP、服务器端口号、回调方法和state对象
            socket.BeginConnect(ip, new AsyncCallback((IAsyncResult result) =>
            {
                //这是一个回调方法
                if (socket != null && socket.Connected)
                {
                    // A successful connect clears the reconnect flag and both counters, starts the
                    // receive loop, and pushes the scan settings if CashierPool.loginResult is
                    // set.
                    isReconnect = false;
                    connectFailCount = 0;
                    noReceiveHeartCount = 0;

                    socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None,
                       new AsyncCallback(ReceiveMessage), socket);//开始接受欢迎信息消息

                    if (CashierPool.loginResult != null)
                    {
                        StartScan();
                    }
                }
                else
                {
                    // Every failed connect is counted; the eleventh resets the count and starts
                    // ScanService.exe again.
                    connectFailCount++;

                    if (connectFailCount > 10)
                    {
                        connectFailCount = 0;
                        StartOrExitExe(true);
                    }
                }
            }), socket);
        }

        //接收信息
        private void ReceiveMessage(IAsyncResult ar)
        {
            //将接收到的信息转换为string类型

            string data = "";
            try
            {
                Socket handler = ar.AsyncState as Socket;
                int i = handler.EndReceive(ar);
                // Zero bytes means the peer has closed; then, as on an exception, data stays empty
                // and no further receive is started, so the receive loop ends.
                if (i > 0)
                {
                    // Decoded before the next BeginReceive, because that receive writes into the
                    // same buffer.
                    data = Encoding.UTF8.GetString(buffer, 0, i);
                    handler.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None,
                          new AsyncCallback(ReceiveMessage), handler);
                }
            }
            catch
            {
                //如果远程客户端退出，就会触发异常，所以捕获一下
            }
            int index = data.IndexOf(" ");

            // A command needs a non-empty name before the first space; everything after the space,
            // including the trailing line break, is its value.
            if (index > 0)
            {
                string value = data.Substring(index + 1);

                switch (data.Substring(0, index))
                {
                    case "heart":
                        noReceiveHeartCount = 0;
                        isLive = true;
                        break;
                    case "start":
                        InitController.getInstance().OpenOrStopScaner(true);
                        SetEqualsString(productCodeList);
                        break;
                    case "stop":
                        break;
                    case "scanCode"://{type:扫码类型,code:条码号}
                        try
                        {
                            Dictionary<String, Object> scanInfo = Json.parseObject<Dictionary<String, Object>>(value);
                            // The JSON value must hold type, converted to Code_Type, and code;
                            // parse or lookup failures are logged and the message is dropped.
                            MainController.requestCode((Device.scanner.Code_Type)Conversion.ToInt32(scanInfo["type"]), scanInfo["code"].ToString());
                        }
                        catch (Exception e)
                        {
                            Program.WriteLog(e, "scaner scanCode parse fail", false);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 1(依赖服务器最大2)秒心跳，如果2次未收到sgClient的回传数据，则重新启动sgClient
        /// </summary>
        private bool IsSocketConnected()
        {
            lock (this)
            {
                // Each check either consumes isLive or counts a miss: with no replies, checks at
                // 0, 2 and 4 seconds give counts 1, 2 and 3, and the third returns false without
                // sending.
                if (socket.Connected)
                {
                    bool state = true;
                    bool blockingState = socket.Blocking;
                    try
                    {
                        if (isLive)
                        {
                            isLive = false;
                        }
                        else
                        {
                            noReceiveHeartCount++;
                            if (noReceiveHeartCount > 2)
                            {
                                return false;
                            }
                        }

                        byte[] sendMsg = Encoding.UTF8.GetBytes("heart " + Environment.NewLine);
                        // The heart is sent non-blocking so that a full send buffer cannot hold up
                        // the timer tick; the original Blocking value is restored in finally.
                        socket.Blocking = false;
                        socket.Send(sendMsg, sendMsg.Length, 0);
                        state = true;
                    }
                    catch (SocketException e)
                    {
                        // 10035 is the Winsock would-block error, meaning the send could not
                        // finish at once, and it still counts as connected; any other socket error
                        // counts as down.
                        if (e.NativeErrorCode.Equals(10035))
                            state = true;
                        else
                            state = false;
                    }
                    finally
                    {
                        socket.Blocking = blockingState;
                    }
                    return state;
                }
                else return false;
            }
        }
    }
}
