/*
 * Keeps one set of open serial ports that carry the till's customer-display traffic. start opens
 * one named port and startCommMonitor opens every port the system lists. Both call stop first, so
 * only the ports from the latest call stay open. Each port gets a DisplaySerialData whose
 * callbacks forward to DisplayListener and DisplayDataListener.
 */
using Device.print;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace DeviceLib.display
{
    /// <summary>
    /// 串口客显金额识别。Windows 下由 CommMonitorX 控件旁听别的程序占用的串口；Linux 下没有
    /// 旁听串口的办法：start(port) 直接打开这个串口读收银机发往客显的数据（用 socat 建一对
    /// pty，收银机一端写，本程序读另一端）。startCommMonitor（旁听所有串口或某进程的串口）是替身：
    /// 打开系统列出的每个串口（设置页列出的那些），像 start(port) 一样读取解析，金额连同端口名交给
    /// DisplayListener；进程写哪个串口这里无从得知，给了进程名也一样打开所有串口。
    /// </summary>
    public class DisplayMonitor
    {
        private static DisplayMonitor instance;

        /// <summary>
        /// 干扰数据：从读到的金额里去掉
        /// </summary>
        public static string disturbData = "";

        private bool isInit;
        private List<SerialPort> serialPorts = new List<SerialPort>();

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
            return listen(port);
        }

        private bool listen(string port)
        {
            DisplaySerialData data = new DisplaySerialData(port, null);
            // The lambdas read the monitor's fields on every call instead of capturing them now,
            // so listeners set or changed after starting still receive data.
            data.DisplayListener = (type, amount, portName) => DisplayListener?.Invoke(type, amount, portName);
            data.DisplayDataListener = text => DisplayDataListener?.Invoke(text);
            // StartTraspond returns the port even when Open failed. The port is still kept in the
            // list so stop can close it, and its reader thread exits at once.
            SerialPort serialPort = data.StartTraspond();
            serialPorts.Add(serialPort);
            return serialPort.IsOpen;
        }

        /// <summary>
        /// 旁听串口（processName 为空时找所有串口）：这里打开系统列出的每个串口，有一个打开即成功。
        /// </summary>
        public bool startCommMonitor(string processName)
        {
            stop();
            bool opened = false;
            foreach (string port in PrinterUtil.GetComPrinterList())
            {
                // With |= the remaining ports are still opened after one succeeds. If no ports are
                // listed, the result is false.
                opened |= listen(port);
            }
            return opened;
        }

        public void stop()
        {
            foreach (SerialPort serialPort in serialPorts)
            {
                try
                {
                    // Closing a port ends its ReadOnThread loop, which checks IsOpen. Errors are
                    // ignored so that every port gets a close attempt.
                    serialPort.Close();
                }
                catch (Exception)
                {
                }
            }
            serialPorts.Clear();
        }
    }
}
