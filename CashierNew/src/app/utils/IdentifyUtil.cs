using CashierNew.application.app.manage;
using CashierNew.application.app.controller;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CommonLib;
using CommonLib.utils;
using DeviceLib.capture;
using DeviceLib.display;
using DeviceLib.handle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CashierNew.application.view.form;
using System.Diagnostics;

namespace CashierNew.application.app.utils
{
    class IdentifyUtil
    {
        static int type = 0;
        private static System.Windows.Forms.Timer timer = null;
        public static int processId = 0;
        private static SerialPort serialPort = null;
        private static IntPtr parentHwnd = IntPtr.Zero;
        private static IntPtr findHWND = IntPtr.Zero;
        private static IntPtr parentHwndTemp = IntPtr.Zero;
        private static Bitmap lastBitmap = null;
        private static string lastResult = null;

        /// <summary>
        /// 获得截图金额
        /// </summary>
        /// <param name="isUseAliOcr"></param>
        /// <returns></returns>
        public static String getCaptureAmount(bool isUseAliOcr = false)
        {
            if (!CashierPool.identifySetting.IsOpenMonitor || CashierPool.identifySetting.Type != IdentifyType.CAPTURE
                || CashierPool.curCaptureData == null || CashierPool.curCaptureData.Width == 0 
                || CashierPool.curCaptureData.Height == 0)
            {
                return null;
            }
            bool b = false;
            if (isSettingSave && isCoverImg())
            {
                MxUiManage.getInstance().currForm.Visible = false;
                Thread.Sleep(200);
                b = true;
            }
           
            isSettingSave = false;
            Bitmap bitmap = null;
            if (CashierPool.curCaptureData.IsFixedPoint)
            {
                IntPtr hWind = HWNDHelper.FindWindow(CashierPool.curCaptureData.SzPClasName, CashierPool.curCaptureData.SzPWindowName);
                if (b)
                {
                    MxUiManage.getInstance().currForm.Visible = true;
                }
                if (hWind != IntPtr.Zero)
                {
                    Bitmap bitmap2 = CaptureWindow.ByHwnd(hWind);
                    if (bitmap2 == null)
                    {
                        return null;
                    }
                    bitmap = new Bitmap(CashierPool.curCaptureData.Width, CashierPool.curCaptureData.Height);
                    Graphics graphics3 = Graphics.FromImage(bitmap);
                    graphics3.DrawImage(bitmap2, 0, 0, new Rectangle(CashierPool.curCaptureData.XP, CashierPool.curCaptureData.YP, CashierPool.curCaptureData.Width, CashierPool.curCaptureData.Height), GraphicsUnit.Pixel);

                    bitmap2.Dispose();
                    graphics3.Dispose();
                }
                else
                {
                    return null;
                }
            }
            else
            {
                bitmap = BitmapUtil.SubPicture(CashierPool.curCaptureData.X, CashierPool.curCaptureData.Y, CashierPool.curCaptureData.Width, CashierPool.curCaptureData.Height);
                if (b)
                {
                    MxUiManage.getInstance().currForm.Visible = true;
                }
            }
            if (bitmap == null)
            {
                return null;
            }
            if (lastBitmap != null && BitmapUtil.ImageCompareString(bitmap, lastBitmap))
            {
                bitmap.Dispose();
                return lastResult;
            }
            else
            {
                CashierPool.bitmap?.Dispose();
                CashierPool.bitmap = null;
                CashierPool.bitmap = bitmap;
            }
            lastBitmap = new Bitmap(bitmap);

          
            String str = "";
            switch (CashierPool.curCaptureData.Platform)
            {
                case CaptureOcrPlat.LOCAL_ONE:
                    str = OcrUtil.ocr(ocrImage(bitmap, CashierPool.curCaptureData), isUseAliOcr);
                    break;
                case CaptureOcrPlat.LOCAL_TWO:
                    OpencvOCRResult opencvOCRResult = OpencvCore.startIndentify(ocrImage(bitmap, CashierPool.curCaptureData, true), false,
                        CashierPool.curCaptureData.IsClear);
                    str = opencvOCRResult?.Num?.ToString();
                    str = DecimalUtil.getDoubleByStr(str);
                    break;
                default:
                    break;
            }
            lastResult = str;
            if (isUseAliOcr && String.IsNullOrEmpty(str))
            {
                DialogManage.getInstance().showToast("识别图像数据失败，请确保截取有效识别区域");
                return null;
            }
            return str;
        }

        private static bool isSave = false;
        private static String amount = "";
        public static bool isSettingSave = false;
        /// <summary>
        /// 开启监听
        /// </summary>
        public static void start()
        {
            stop();

            if (!CashierPool.identifySetting.IsOpenMonitor)
            {
                return;
            }
            isSave = true;
            LogHelper.Info(String.Format("start-monitor={0}", CashierPool.identifySetting.Type));
            switch (CashierPool.identifySetting.Type)
            {
                case IdentifyType.DISPLAY:

                    SettingIdentify displayIde = CashierPool.identifySetting;
                    if (displayIde.DisplayData != null)
                    {
                        DisplayMonitor.disturbData = displayIde.DisplayData.DisturbData;
                        if (!displayIde.DisplayData.UseTranspond && !String.IsNullOrEmpty(displayIde.DisplayData.Name))
                        {
                            if (!DisplayMonitor.getInstance().IsInit)
                            {
                                try
                                {
                                    SystemUtil.RegistCom(AppDomain.CurrentDomain.BaseDirectory + "CommMonitorX.ocx");
                                    DisplayMonitor.getInstance().initMonitor<BaseForm>(FormLogin.controls);
                                }
                                catch (Exception ex)
                                {
                                    Program.WriteLog(ex);
                                }
                            }
                            if (!DisplayMonitor.getInstance().start(displayIde.DisplayData.Name))
                            {
                                DialogManage.getInstance().showTips("温馨提示", "开启串口识别读取金额失败");
                            }
                            DisplayMonitor.getInstance().DisplayListener = MainController.requestDisplayAmount;
                            DisplayMonitor.getInstance().DisplayDataListener = displayData;
                        }
                        else if (displayIde.DisplayData.UseTranspond && !String.IsNullOrEmpty(displayIde.DisplayData.Name)
                            && displayIde.DisplayData.TranspondDispaly != null && !String.IsNullOrEmpty(displayIde.DisplayData.TranspondDispaly.Name))
                        {
                            DisplaySerialData data = new DisplaySerialData(displayIde.DisplayData.Name, displayIde.DisplayData.Param);
                            DisplaySerialData transpond = new DisplaySerialData(displayIde.DisplayData.TranspondDispaly.Name, displayIde.DisplayData.TranspondDispaly.Param);
                            data.TranspondDisplay = transpond;
                            data.DisplayListener += MainController.requestDisplayAmount;
                            data.DisplayDataListener += displayData;
                            serialPort = data.StartTraspond();
                            if (!serialPort.IsOpen)
                            {
                                DialogManage.getInstance().showTips("温馨提示", "开启串口转发读取金额失败，请检查端口是否被占用！");
                                return;
                            }
                        }
                    }
                    break;
                case IdentifyType.CAPTURE:
                    if (CashierPool.curCaptureData == null)
                    {
                        CashierPool.curCaptureData = CashierPool.identifySetting.CaptureData;
                    }
                    if (CashierPool.curCaptureData == null)
                    {
                        return;
                    }
                    type = 1;
                    if (timer == null)
                    {
                        timer = new System.Windows.Forms.Timer();
                        timer.Enabled = false;
                        timer.Tick += form_tick; ;
                    }

                    timer.Interval = CashierPool.curCaptureData.CutTick;
                    if (CashierPool.curCaptureData.Platform.Equals(CaptureOcrPlat.LOCAL_ONE)||(OpencvCore.isExistFile()))
                    {
                        timer.Start();
                    }
                    else
                    {
                        FileUtil.DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory + "/dll/");
                        Task.Factory.StartNew(() => {
                            string url = FileDownloadUtil.SAVE_PATH;
                            if (FileUtil.FileExist(url))
                            {
                                ZipUtil.Decompress(url, AppDomain.CurrentDomain.BaseDirectory);
                                Thread.Sleep(200);
                                if (OpencvCore.isExistFile())
                                {
                                    timer.Start();
                                    return;
                                }
                            }
                            else
                            {
                                FileDownloadUtil.startDownload(FileDownloadUtil.URL, FileDownloadUtil.SAVE_PATH, (status) =>
                                {
                                    if (status == FileDownloadUtil.STATUS_CANCELLED)
                                    {
                                        return;
                                    }
                                    else if (status == FileDownloadUtil.STATUS_COMPLETED)
                                    {
                                        if (FileUtil.FileExist(FileDownloadUtil.SAVE_PATH))
                                        {
                                            ZipUtil.Decompress(FileDownloadUtil.SAVE_PATH, AppDomain.CurrentDomain.BaseDirectory);
                                        }
                                        Thread.Sleep(200);
                                        if (OpencvCore.isExistFile())
                                        {
                                            timer.Start();
                                        }
                                    }
                                });
                            }
                        });
                    }
                    
                    break;
                case IdentifyType.WINDOW:
                    if (CashierPool.curRecognitionData == null)
                    {
                        CashierPool.curRecognitionData = CashierPool.identifySetting.WinData;
                    }
                    if (CashierPool.curRecognitionData == null || String.IsNullOrEmpty(CashierPool.curRecognitionData.SzClassName) && String.IsNullOrEmpty(CashierPool.curRecognitionData.SzWindowName))
                    {
                        return;
                    }
                    type = 2;
                    if (timer == null)
                    {
                        timer = new System.Windows.Forms.Timer();
                        timer.Enabled = true;
                        timer.Tick += form_tick; ;
                    }
                    timer.Interval = 500;
                    timer.Start();
                    break;
                case IdentifyType.SERIAL_PORT:
                    Task.Factory.StartNew(()=> {
                        MxUiManage.getInstance().currForm.Invoke(new Action(() =>
                        {
                            SettingIdentify displayIdeOther = CashierPool.identifySetting;
                            DisplayMonitor.disturbData = displayIdeOther?.DisplayData?.DisturbData;
                            if (displayIdeOther.CommMonitorData != null && !String.IsNullOrEmpty(displayIdeOther.CommMonitorData.ProcessName))
                            {
                                if (!DisplayMonitor.getInstance().IsInit)
                                {
                                    try
                                    {
                                        DisplayMonitor.getInstance().initMonitor<BaseForm>(FormLogin.controls);
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.WriteLog(ex);
                                    }
                                }
                                if (String.IsNullOrEmpty(displayIdeOther.CommMonitorData.ProcessName))
                                {
                                    DialogManage.getInstance().showTips("温馨提示", "其它串口识别读取金额失败，进程路径有误，请重新设置。");
                                    return;
                                }
                                if (!DisplayMonitor.getInstance().startCommMonitor(displayIdeOther.CommMonitorData.ProcessName))
                                {
                                    DialogManage.getInstance().showTips("温馨提示", "其它串口识别读取金额失败");
                                }
                                DisplayMonitor.getInstance().DisplayListener = MainController.requestDisplayAmount;
                                DisplayMonitor.getInstance().DisplayDataListener = displayData;
                            }
                        }));
                    }).ContinueWith(t =>
                     {
                         Program.WriteLog(t.Exception, "TaskException：IdentifyType.SERIAL_PORT");
                     }, TaskContinuationOptions.OnlyOnFaulted);
                    break;
                default:
                    break;
            }

           
        }

        /// <summary>
        /// 自动查找并识别金额
        /// </summary>
        /// <returns></returns>
        public static bool startSearchCom()
        {
            stop();
           
            if (!DisplayMonitor.getInstance().IsInit)
            {
                try
                {
                    DisplayMonitor.getInstance().initMonitor<BaseForm>(FormLogin.controls);
                }
                catch (Exception ex)
                {
                    Program.WriteLog(ex);
                }
            }
            if (!DisplayMonitor.getInstance().startCommMonitor(""))
            {
                DialogManage.getInstance().showTips("温馨提示", "自动选择串口客显读取金额失败。");
                start();
                return false;
            }
            DisplayMonitor.getInstance().DisplayListener = MainController.requestDisplayAmount;
            DisplayMonitor.getInstance().DisplayDataListener = displayData;
            
            return true;
        }

        private static object o = new Object();
        /// <summary>
        /// 计时检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void form_tick(object sender, EventArgs e)
        {
            amount = "";
            if (!isSave && MxUiManage.getInstance().currForm.Visible)
            {
                return;
            }
            if (isSave)
            {
                go2Recognition();
            }
            else
            {
                lock (o)
                {
                    try
                    {
                        go2Recognition();
                    }
                    catch (Exception ex)
                    {
                        Program.WriteLog(ex, "go2Recognition异常");
                    }
                }
            }

        }

        private static bool isSaveBitmapException = false;
        /// <summary>
        /// 识别实现
        /// </summary>
        private static void go2Recognition()
        {
            int processIdPar = 0;
            switch (type)
            {
                case 1:
                    amount = getCaptureAmount();
                    break;
                case 2:
                    if (CashierPool.loginResult == null)
                    {
                        return;
                    }
                    if (CashierPool.curRecognitionData.IsVerifyChildParent == 1)
                    {
                        if (CashierPool.curRecognitionData.IsOldMethod)
                        {
                            parentHwnd = HWNDHelper.FindWindow(CashierPool.curRecognitionData.SzPClasName, CashierPool.curRecognitionData.SzPWindowName);
                        }
                        else
                        {
                            Process[] ps = Process.GetProcessesByName(CashierPool.curRecognitionData.ProcessName);
                            if (ps.Length > 0)
                            {
                                parentHwnd = ps[0].MainWindowHandle;
                                processIdPar = ps[0].Id;
                            }
                            else
                            {
                                parentHwnd = IntPtr.Zero;
                                processIdPar = 0;
                            }
                        }

                    }
                    else
                    {
                        parentHwnd = HWNDHelper.FindWindow(CashierPool.curRecognitionData.SzPClasName, CashierPool.curRecognitionData.SzPWindowName);
                    }
                    if (parentHwnd == IntPtr.Zero && processIdPar == 0)
                    {
                        findHWND = IntPtr.Zero;
                    }
                    else
                    {
                        if (findHWND != IntPtr.Zero && parentHwndTemp == parentHwnd && HWNDHelper.IsWindow(findHWND))
                        {
                            amount = DecimalUtil.getDoubleByStr(HWNDHelper.GetWindowTextByMessage(findHWND));
                        }
                        else
                        {
                            findHWND = IntPtr.Zero;
                            List<IntPtr> list = null;
                            
                            if (CashierPool.curRecognitionData.IsVerifyChildParent != 1 || CashierPool.curRecognitionData.IsOldMethod)
                            {
                                HWNDHelper.clearWindows();
                                list = HWNDHelper.EnumWindows(parentHwnd);
                            }
                            else
                            {
                                if (processIdPar == 0)
                                {
                                    DllUtil.GetWindowThreadProcessId(parentHwnd, out processIdPar);
                                }
                                list = HWNDHelper.GetAllWindows(processIdPar);
                            }
                            List<String> wids = new List<string>();
                            foreach (var hWindow in list)
                            {
                                if (hWindow != IntPtr.Zero)
                                {
                                    String name = HWNDHelper.GetClassName(hWindow);
                                    {
                                        Size size = HWNDHelper.getSize(hWindow);
                                        wids.Add(String.Format("{0}X{1}", name, size.Height));
                                    }
                                }
                            }
                            if (CashierPool.curRecognitionData.Windows == null || CashierPool.curRecognitionData.Windows.Count > wids.Count)
                            {
                                for (int i = 0; i < wids.Count; i++)
                                {
                                    if (wids[i].Equals(String.Format("{0}X{1}", CashierPool.curRecognitionData.SzClassName, CashierPool.curRecognitionData.Size.Height)))
                                    {
                                        IntPtr parentHwind = HWNDHelper.GetParent(list[i]);
                                        Size parentSize = HWNDHelper.getSize(parentHwind);
                                        if (CashierPool.curRecognitionData.IsVerifyChildParent == 1 && CashierPool.curRecognitionData.ChildParentStr.Equals(String.Format("{0}X{1}", HWNDHelper.GetClassName(parentHwind), parentSize.Height)))
                                        {
                                            findHWND = list[i];
                                            break;
                                        }
                                        else if (CashierPool.curRecognitionData.IsVerifyChildParent != 1)
                                        {
                                            findHWND = list[i];
                                            break;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                Dictionary<int, IntPtr> map = new Dictionary<int, IntPtr>();
                                for (int j = 0; j < wids.Count; j++)
                                {
                                    for (int i = 0; i < CashierPool.curRecognitionData.Windows.Count; i++)
                                    {
                                        if (i == 0 && String.IsNullOrEmpty(CashierPool.curRecognitionData.Windows[i]))
                                        {
                                            continue;
                                        }
                                        if (i == 2 && String.IsNullOrEmpty(CashierPool.curRecognitionData.Windows[i]))
                                        {
                                            break;
                                        }
                                        if (String.IsNullOrEmpty(CashierPool.curRecognitionData.Windows[0]))
                                        {
                                            if (j + i - 1 < wids.Count && wids[j + i - 1].Equals(CashierPool.curRecognitionData.Windows[i]))
                                            {
                                                if (i == 1)
                                                {
                                                    map.Add(j, list[j]);
                                                }
                                                continue;
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            if (j + i < wids.Count && wids[j + i].Equals(CashierPool.curRecognitionData.Windows[i]))
                                            {
                                                if (i == 1)
                                                {
                                                    map.Add(j + 1, list[j + 1]);
                                                }
                                                continue;
                                            }
                                            break;
                                        }

                                    }
                                }
                                if (map.Count > 0)
                                {
                                    map = map.OrderBy(p => p.Key).ToDictionary(o => o.Key, o => o.Value);
                                    int index = CashierPool.curRecognitionData.Index;
                                    double diff = -1;
                                    int dwCertens = -1;
                                    foreach (int key in map.Keys)
                                    {
                                        if (map.Count == 1 || index == -1)
                                        {
                                            dwCertens = key;
                                            break;



                                        }

                                        else if (diff != -1 && diff <= Math.Abs(key - index))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            diff = Math.Abs(key - index);
                                            IntPtr parentHwind = HWNDHelper.GetParent(list[key]);
                                            Size parentSize = HWNDHelper.getSize(parentHwind);
                                            if (CashierPool.curRecognitionData.IsVerifyChildParent == 1 && CashierPool.curRecognitionData.ChildParentStr.Equals(String.Format("{0}X{1}", HWNDHelper.GetClassName(parentHwind), parentSize.Height)))
                                            {
                                                dwCertens = key;
                                            }
                                            else if (CashierPool.curRecognitionData.IsVerifyChildParent != 1)
                                            {
                                                dwCertens = key;
                                            }
                                        }

                                    }
                                    if (map.ContainsKey(dwCertens))
                                    {
                                        findHWND = map[dwCertens];
                                    }
                                }
                                else
                                {
                                    findHWND = IntPtr.Zero;
                                }

                            }
                            if (findHWND != IntPtr.Zero)
                            {
                                parentHwndTemp = parentHwnd;
                                amount = DecimalUtil.getDoubleByStr(HWNDHelper.GetWindowTextByMessage(findHWND));
                            }
                        }
                    }
                    
                    try
                    {
                        CashierPool.bitmap?.Dispose();
                        CashierPool.bitmap = null;
                        if (findHWND != IntPtr.Zero && !isSaveBitmapException)
                        {
                            CashierPool.bitmap = CaptureWindow.ByHwnd(findHWND);
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.WriteLog(ex);
                        isSaveBitmapException = true;
                    }
                    break;
                default:
                    break;
            }
            isSave = false;
            MainController.requestAmount(amount);
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public static void stop()
        {
            LogHelper.Info("stop-monitor");
            findHWND = IntPtr.Zero;
            MainController.requestAmount("");
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Stop();
                timer = null;
            }
            isSave = false;
            DisplayMonitor.getInstance().stop();

            if (serialPort != null)
            {
                try
                {
                    serialPort.Close();
                }
                catch { }
            }
            lastBitmap?.Dispose();
            lastBitmap = null;
        }
        /// <summary>
        /// 截取图像是否遮挡主窗体
        /// </summary>
        /// <returns></returns>
        private static bool isCoverImg()
        {
            int x = CashierPool.curCaptureData.X;
            int y = CashierPool.curCaptureData.Y;
            int w = CashierPool.curCaptureData.Width;
            int h = CashierPool.curCaptureData.Height;
            return isCoverImg(x, y, w, h);
        }

        public static bool isCoverImg(int xCap,int yCap,int wCap,int hCap)
        {
            int xForm = MxUiManage.getInstance().currForm.Location.X;
            int yForm = MxUiManage.getInstance().currForm.Location.Y;
            int wForm = MxUiManage.getInstance().currForm.Width;
            int hForm = MxUiManage.getInstance().currForm.Height;

            if (xCap >= xForm && xCap <= xForm + wForm && yCap >= yForm && yCap <= yForm + hForm)
            {
                return true;
            }
            else if (xCap + wCap >= xForm && xCap + wCap <= xForm + wForm && yCap >= yForm && yCap <= yForm + hForm)
            {
                return true;
            }
            else if (xCap >= xForm && xCap <= xForm + wForm && yCap + hCap >= yForm && yCap + hCap <= yForm + hForm)
            {
                return true;
            }
            else if (xCap + wCap >= xForm && xCap + wCap <= xForm + wForm && yCap + hCap >= yForm && yCap + hCap <= yForm + hForm)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ocr图像处理
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="isStudy"></param>
        /// <returns></returns>
        public static Bitmap ocrImage(Bitmap bitmap, CaptureData captureData, bool isStudy = false)
        {
            if (!isStudy&&(captureData == null || (captureData.Multiple <= 1 && !captureData.IsClear)))
            {
                return BitmapUtil.GrayReverse(bitmap);
            }
            if (bitmap.Height <= 30 && captureData.Multiple > 1)
            {
                bitmap = BitmapUtil.ScaleToSize(bitmap, captureData.Multiple);
            }
            if (captureData.IsClear)
            {
                if (captureData.IsPixelDeal)
                {
                    BitmapUtil.toBackBitmap(bitmap);
                }
                bitmap = BitmapUtil.ConvertToBpp(bitmap, captureData.Average, captureData.ErosionValue, captureData.ExpansionValue);
            }
            return bitmap;
        }


        /// <summary>
        /// 识别金额数据
        /// </summary>
        /// <param name="data"></param>
        public static void displayData(String data)
        {
            LogHelper.Info(String.Format("display={0}", data));
            MainController.refreshAutoSearchTips(data);
        }
    }
}
