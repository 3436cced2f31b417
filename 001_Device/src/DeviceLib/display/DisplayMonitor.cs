using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DeviceLib.display
{
    /// <summary>
    /// 串口客显金额识别。Windows 下由 CommMonitorX 控件旁听别的程序占用的串口；Linux 下没有
    /// 旁听串口的办法：start(port) 直接打开这个串口读收银机发往客显的数据（用 socat 建一对
    /// pty，收银机一端写，本程序读另一端），startCommMonitor（按进程旁听）是替身，返回 false。
    /// </summary>
    public class DisplayMonitor
    {
        private static DisplayMonitor instance;

        /// <summary>
        /// 干扰数据：从读到的金额里去掉
        /// </summary>
        public static string disturbData = "";

        private bool isInit;
        private SerialPort serialPort;

        public DisplayAmountHandler DisplayListener;

        public Action<string> DisplayDataListener;

        public static DisplayMonitor getInstance()
        {
            if (instance == null)
            {
                instance = new DisplayMonitor();
            }
            return instance;
        }

        public bool IsInit
        {
            get { return isInit; }
        }

        /// <summary>
        /// Windows 下把旁听控件放进 controls；这里只记已初始化。
        /// </summary>
        public void initMonitor<T>(Control.ControlCollection controls)
        {
            isInit = true;
        }

        public bool start(string port)
        {
            stop();
            if (string.IsNullOrEmpty(port))
            {
                return false;
            }
            DisplaySerialData data = new DisplaySerialData(port, null);
            data.DisplayListener = (type, amount, portName) => DisplayListener?.Invoke(type, amount, portName);
            data.DisplayDataListener = text => DisplayDataListener?.Invoke(text);
            serialPort = data.StartTraspond();
            return serialPort.IsOpen;
        }

        /// <summary>
        /// 按进程旁听串口：Linux 下没有对应物，返回 false。
        /// </summary>
        public bool startCommMonitor(string processName)
        {
            stop();
            return false;
        }

        public void stop()
        {
            if (serialPort != null)
            {
                try
                {
                    serialPort.Close();
                }
                catch (Exception)
                {
                }
                serialPort = null;
            }
        }
    }
}
