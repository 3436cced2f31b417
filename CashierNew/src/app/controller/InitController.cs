/*
 * Drives the cashier's startup, login, logout and background housekeeping. initlalize runs device
 * and environment setup on a background task. initLogin loads the settings into CashierPool first,
 * then connects the socket, scanners, face device, printer and hot keys; logout cancels the named
 * timers and tears these pieces down. The scan and mouse hooks are reset from current settings on
 * each call. Timer-attributed methods clear old history ids, poll broadcasts over HTTP and refresh
 * the scan hook, and a watchdog timer can keep a companion service process running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.app.print;
using CashierNew.application.app.controller.scaner;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using CommonLib;
using CommonLib.utils;
using CashierNew.application.view.suspend;
using CashierNew.Properties;
using DeviceLib;

namespace CashierNew.application.app.controller
{
    class InitController : MarshalByRefObject
    {
        private static InitController instance;

        public const string KmProcessName = "<KMShop_POS.exe><KMWorkUsers.exe><KMWorkServ.exe><pos.exe><xddtools.exe>";

        public const string TaiGeProcessName = "<tigerzz_pos.exe><tasklist.exe>";

        private System.Timers.Timer checkProcessTimer;

        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static InitController getInstance()
        {
            if (instance == null)
            {
                instance = PolicyInjection.Create<InitController>();
            }

            return instance;
        }

        /// <summary>
        /// 初始化程序
        /// </summary>
        public void initlalize()
        {
            // Steps run off the calling thread in this order. An exception ends the remaining
            // steps, and the OnlyOnFaulted continuation below only logs it.
            Task.Factory.StartNew(() =>
            {
                ScanerController.getInstance().StartOrExitExe(true);
                getDeviceCode();
                initPreventKill();
                DeviceLib.soundPlayer.SoundHelper.initialize(MxKey.Default.Baidu_api_key, MxKey.Default.Baidu_secret_key);
                //获取公网IP
                CashierPool.publicNetworkIP = IPUtil.getExternalIp();
                // When the first lookup returns null or empty, a second source is queried.
                if (string.IsNullOrEmpty(CashierPool.publicNetworkIP))
                {
                    CashierPool.publicNetworkIP = IPUtil.getPublicNetworkIP("https://www.ip.cn", "utf-8");
                }
                LogHelper.Info("外网IP=" + CashierPool.publicNetworkIP);
            }
            ).ContinueWith((Task t) =>
            {
                Program.WriteLog(t.Exception, "initlalize", false);
            },
            TaskContinuationOptions.OnlyOnFaulted);
        }

        public void getDeviceCode()
        {
            string deviceCode = string.Empty;
            try
            {
                LogHelper.Info(string.Format("启动程序：电脑系统版本={0};软件系统版本=V{1}", DeviceUtil.getOSystem(), Application.ProductVersion.ToString()));
                deviceCode = DeviceUtil.getDeviceCode();
            }
            catch (Exception e)
            {
                Program.WriteLog(e, "getDeviceCode", false);
                // If reading the device code throws, both FIPS algorithm policy registry values
                // are set to 0. The device code stays empty for this run.
                try
                {
                    Microsoft.Win32.RegistryKey key = SystemUtil.GetRegistryKey(@"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy");
                    key.SetValue("Enabled", 0);
                    Microsoft.Win32.RegistryKey key2 = SystemUtil.GetRegistryKey(@"SYSTEM\CurrentControlSet\Control\Lsa");
                    key2.SetValue("fipsalgorithmpolicy", 0);
                    key2.Close();
                    key.Close();

                }
                catch
                {
                    // If even the registry change fails, the user is told how to set the value by
                    // hand and the process exits.
                    MessageBox.Show("电脑参数异常，请ctrl+R进入regedit修改HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Lsa\\FipsAlgorithmPolicy的Enabled值为0，修改后即可正常打开程序。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }
            }
            CashierPool.deviceCode = deviceCode;
            // The cash desk is fetched only when a login already exists, and only after the device
            // code has been stored in the pool.
            if (CashierPool.loginResult != null)
            {
                HttpAction.getCashDesk(true);
            }
        }

        // 初始化登录
        public void initLogin()
        {
            // This must run first: the suspend-window check and OpenOrStopMoseHook below read
            // CashierPool.systemSetting, which initSetting assigns.
            initSetting();
            DeviceLib.soundPlayer.SoundHelper.RequestToken();
            //连接服务器
            SocketAction.getInstance().connect2Server();
            //聚焦回原屏幕
            IntPtr currHWnd = CommonLib.DllUtil.GetForegroundWindow();
            // The foreground window is captured before the suspend window may appear and restored
            // after it, so the show call cannot leave focus on the suspend window.
            if (CashierPool.systemSetting.IsShowSupend)
            {
                DialogManage.getInstance().showSuspendWindow();
            }
            CommonLib.DllUtil.SetForegroundWindow2(currHWnd);
            IdentifyUtil.start();
            // 连接HID扫码枪
            ScanerController.getInstance().InitSocket();
            // A missing face_setting value falls back to an empty JSON object so parsing always
            // has input. The resulting PortName goes to FaceController.init.
            FaceController.getInstance().init((CashierConfig.getUserConfig().getValue("face_setting") ?? "{}").parseObject<SettingFace>().PortName);
            HttpAction.getShopPaySetting();
            OpenOrStopMoseHook();
            // 连接打印机
            PrintHelper.getInstance().initTraspondPrinter();
            //注册快捷键
            HotKeysUtil.RegisHotKey();
        }

        private void initSetting()
        {
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            CashierPool.checkoutSetting = CashierConfig.getCheckoutSetting();
            CashierPool.scanSetting = CashierConfig.getScanSetting();
            CashierPool.identifySetting = CashierConfig.getIdentifySetting();
            CashierPool.autoCheckoutSetting = CashierConfig.getAutoCheckoutConfig();
            CashierPool.systemSetting = CashierConfig.getSystemSetting();
            CashierPool.orderSetting = CashierConfig.getOrderSetting();
        }

        public void logout()
        {
            // Logout clears loginResult, which initScaner, checkBroadcast and getDeviceCode test.
            // It also cancels the same timer names that the Timer attributes in this class
            // declare.
            CashierPool.selectWxCouponSkuDatas.Clear();
            MxUiManage.getInstance().cancelTimer("scanAlwayOnline");
            MxUiManage.getInstance().cancelTimer("startCheckBroadcast");
            MxUiManage.getInstance().cancelTimer("startCheckOrder");
            cancelStartCheck();
            CashierPool.loginResult = null;
            SocketAction.getInstance().disConnect(true);
            DialogManage.getInstance().hideSuspendWindow();
            //退出运行脚本
            ScanerController.getInstance().StopScan();
            DeviceLib.display.DisplayMonitor.getInstance().stop();
            IdentifyUtil.stop();
            HotKeysUtil.UnregisterHotKey();
            try
            {
                // Any exception from the native shutdown, such as the library failing to load, is
                // swallowed so logout still completes.
                FaceController.wxposGlobalDestroy();
            }
            catch { }
        }

        /// <summary>
        /// 打开/关闭扫码监听（HID、USB）
        /// </summary>
        public void OpenOrStopScaner(bool isStop = false)
        {
            //绑定扫码事件（唯一）
            Device.scanner.ScanerHook.getInstance().ScanerEvent -= MainController.requestCode;
            // Removing before adding leaves exactly one subscription, since ScanAlwaysOnline can
            // call this method every 500 ms.
            Device.scanner.ScanerHook.getInstance().ScanerEvent += MainController.requestCode;
            Device.scanner.ScanerHook.getInstance().matchString = ScanerController.getInstance().getMatchStringList();
            //初始化监听开关
            if (!isStop && CashierPool.scanSetting.OpenScanMonitor && CashierPool.scanSetting.DelayTime > 0)
            {
                Device.scanner.ScanerHook.getInstance().setDelayInputTime(CashierPool.scanSetting.DelayTime);
                Device.scanner.ScanerHook.getInstance().Start();
            }
            else
            {
                // This branch runs when stopping, when monitoring is off, or when DelayTime is 0
                // or less. For example, DelayTime 0 with monitoring on still stops the hook and
                // also cancels the always-online timer.
                Device.scanner.ScanerHook.getInstance().Stop();
                MxUiManage.getInstance().cancelTimer("scanAlwayOnline");
            }
        }

        /// <summary>
        /// 防杀进程
        /// </summary>
        public void initPreventKill(bool unRestart = true)
        {
            Task.Factory.StartNew(() =>
            {
                // A rerun disposes the earlier watchdog before a new one may be created, so the
                // old timer stops polling.
                if (checkProcessTimer != null)
                {
                    checkProcessTimer.Dispose();
                }
                //启动时删除
                FileUtil.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "D_Config.ini");
                FileUtil.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "D_PT.dll");
                FileUtil.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "protectProcess.exe");
                //开机启动
                SettingSystem settingSystem = CashierConfig.getSystemSetting();
                if (settingSystem.IsPreventKillNetwork)
                {
                    int type = settingSystem.PreventProcessType;
                    if (type == 1)
                    {
                        // Type 1 is the only mode that does work. The service executable is
                        // started, with an unRestart argument when unRestart is true, and a 1000
                        // ms auto-reset timer restarts it whenever no process with that name is
                        // found.
                        SystemUtil.startProcess(AppDomain.CurrentDomain.BaseDirectory + "MxService.exe", unRestart ? new string[] { "unRestart" } : null);
                        checkProcessTimer = new System.Timers.Timer();
                        checkProcessTimer.Elapsed += new System.Timers.ElapsedEventHandler((object sender, ElapsedEventArgs o) =>
                        {
                            Process[] processes = Process.GetProcessesByName("MxService");
                            if (processes == null || processes.Length == 0)
                            {
                                SystemUtil.startProcess(AppDomain.CurrentDomain.BaseDirectory + "MxService.exe", unRestart ? new string[] { "unRestart" } : null);
                            }
                        });
                        checkProcessTimer.Interval = 1000;
                        checkProcessTimer.AutoReset = true;
                        checkProcessTimer.Start();
                    }
                    else
                    {
                        // Any other type only shows a toast; no process or timer is started.
                        DialogManage.getInstance().showToast("Sixun、Taige防杀功能已暂时下线", 2);
                    }
                }

                // Autostart is requested only in the same enabled type-1 case. Otherwise false is
                // passed, so turning the setting off also reaches SetAutoStart with false.
                AutoStartUtil.SetAutoStart(settingSystem.IsPreventKillNetwork && settingSystem.PreventProcessType == 1, "MxService.exe", AppDomain.CurrentDomain.BaseDirectory + "MxService.exe");
            }).ContinueWith((Task t) =>
            {
                Program.WriteLog(t.Exception, "initPreventKill", false);
            },
            TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 初始化扫码枪
        /// </summary>
        public void initScaner()
        {
            // Nothing happens before login. logout clears loginResult, so calls made after it
            // return here too.
            if (CashierPool.loginResult == null)
            {
                return;
            }
            MxUiManage.getInstance().cancelTimer("scanAlwayOnline");
            if (CashierPool.scanSetting.OpenAlwaysOnline)
            {
                // The call goes through getInstance() so it passes through the policy-injection
                // proxy rather than straight to this object, where interception would not apply.
                getInstance().ScanAlwaysOnline();
            }
            else
            {
                OpenOrStopScaner(false);
            }
        }

        /// <summary>
        /// 打开/关闭鼠标监听
        /// </summary>
        public void OpenOrStopMoseHook()
        {
            // Stopping first makes this a reset: the hook ends up running only when IsShieldMouse
            // is set, and it is never started twice.
            Device.scanner.MouseHook.getInstance().Stop();
            if (CashierPool.systemSetting.IsShieldMouse)
            {
                Device.scanner.MouseHook.getInstance().Start();
            }
        }

        [CashierNew.application.app.attribute.Timer(name = "scanAlwayOnline", period = 500)]
        public void ScanAlwaysOnline()
        {
            // Invoke runs OpenOrStopScaner synchronously on the thread that owns the current form
            // and blocks the caller until it finishes.
            MxUiManage.getInstance().currForm.Invoke(new Action(() =>
            {
                OpenOrStopScaner(false);
            }));
        }

        [CashierNew.application.app.attribute.Timer(name = "clearHistoryId", period = 120000)]
        public void clearHistoryId()
        {
            // Entries more than 4*60*1000 = 240000 timestamp units older than now are dropped.
            // With curTime 1000000, a value of 700000 (gap 300000) is removed, while 800000 (gap
            // 200000) stays.
            long curTime = DateTimeUtil.getTimestamp();
            List<long> ids = new List<long>();
            if (CashierPool.broadcastHistoryID != null)
            {
                foreach (KeyValuePair<long, long> item in CashierPool.broadcastHistoryID.Where((KeyValuePair<long, long> time) => {
                    return curTime - time.Value > 4 * 60 * 1000;
                }))
                {
                    ids.Add(item.Key);
                }
                // Keys are collected first and removed afterwards, because removing from a
                // Dictionary while enumerating it throws.
                foreach (var id in ids)
                {
                    CashierPool.broadcastHistoryID.Remove(id);
                }
            }
            if (CashierPool.orderHistoryID != null)
            {
                // The list is cleared so only order keys that failed this dictionary's own age
                // check are removed.
                ids.Clear();
                foreach (KeyValuePair<long, long> item in CashierPool.orderHistoryID.Where((KeyValuePair<long, long> time) => {
                    return curTime - time.Value > 4 * 60 * 1000;
                }))
                {
                    ids.Add(item.Key);
                }
                foreach (var id in ids)
                {
                    CashierPool.orderHistoryID.Remove(id);
                }
            }
        }

        [CashierNew.application.app.attribute.Timer(name = "startCheckBroadcast", period = 60000)]
        public void checkBroadcast()
        {
            // HTTP polling is a fallback that runs only while logged in and while the socket
            // connection is not logged in.
            if (CashierPool.loginResult != null && !SocketAction.getInstance().SocketLoginStatus)
            {
                HttpAction.getBroadcast();
            }
        }

        System.Timers.Timer startCheckTimer;

        /**
         * 开始定时检查是否需要打印小票
         */
        public void StartCheck()
        {
            // AutoReset is true, but the handler disposes this timer after its first run. Each
            // StartCheck call therefore checks broadcasts once, about 60 seconds later.
            startCheckTimer = new System.Timers.Timer();
            startCheckTimer.Elapsed += new ElapsedEventHandler(delegate (object sender, ElapsedEventArgs e)
            {
                goStartCheck();
                cancelStartCheck();
            });
            startCheckTimer.Enabled = true;
            startCheckTimer.AutoReset = true;
            startCheckTimer.Interval = 60000;//60秒一次
            startCheckTimer.Start();
        }

        private void goStartCheck()
        {
            // The call goes through the singleton proxy rather than this object.
            InitController.getInstance().checkBroadcast();
        }

        /**
         * 取消定时器
         */
        public void cancelStartCheck()
        {
            //关闭定时器防止下次再循环进来 
            startCheckTimer?.Dispose();
        }
    }
}
