/*
 * Factory and discovery helpers for printers and serial ports. ConfigToPrinter turns a saved
 * PrinterDevice into a concrete printer. The list methods enumerate choices for the settings page;
 * each turns errors into a list that may be empty, except the LPT list, which never is.
 * ReadOnThread is the shared polling reader that the display code uses to receive serial data.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Device.print
{
    public class PrinterUtil
    {
        /// <summary>
        /// 按设置建打印机；类型为 none 或名称为空时返回 null。
        /// 标签打印机的 Name 为 IP[:端口] 时走网络，否则按串口。
        /// </summary>
        public static BasePrinter ConfigToPrinter(PrinterDevice device)
        {
            if (device == null || string.IsNullOrEmpty(device.Name))
            {
                return null;
            }
            switch (device.Type)
            {
                case PrinterType.NET:
                    return new NetPrinter(device.Name);
                case PrinterType.DRIVE:
                    return new DrivePrinter(device.Name);
                case PrinterType.com:
                    return new ComPrinter(device.Name, device.Param);
                case PrinterType.LPT:
                    return new LPTPrinter(device.Name);
                case PrinterType.label:
                    System.Net.IPAddress address;
                    // Only the part before the first colon is tested, so "IP" and "IP:port" go to
                    // NetPrinter. A name such as "COM1" or "/dev/ttyS0" fails the parse and
                    // becomes a serial printer.
                    if (System.Net.IPAddress.TryParse(device.Name.Split(':')[0], out address))
                    {
                        return new NetPrinter(device.Name);
                    }
                    return new ComPrinter(device.Name, device.Param);
                default:
                    return null;
            }
        }

        public static List<string> GetComPrinterList()
        {
            try
            {
                // Sorting gives a stable order, and any failure returns an empty list instead of
                // an exception.
                return SerialPort.GetPortNames().OrderBy(name => name).ToList();
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived: a background thread reads what arrives while
        /// the port is open and hands each block, as read, to onData.
        /// </summary>
        public static void ReadOnThread(SerialPort port, Action<byte[]> onData)
        {
            new Thread(() =>
            {
                // The loop ends only when the port is closed, for example by DisplayMonitor.stop.
                // A port that never opened makes the thread exit at once.
                while (port.IsOpen)
                {
                    // Polling every 50 ms groups bytes that arrive close together into one block.
                    // onData may therefore get one command split over two calls, or several
                    // commands in one call.
                    Thread.Sleep(50);
                    // Exceptions, including those thrown by onData, are swallowed, and the loop
                    // keeps polling.
                    try
                    {
                        int count = port.BytesToRead;
                        if (count <= 0)
                        {
                            continue;
                        }
                        byte[] buffer = new byte[count];
                        // Read can return fewer bytes than BytesToRead reported, so the buffer is
                        // shrunk and onData never sees trailing zero bytes.
                        int read = port.Read(buffer, 0, count);
                        if (read < count)
                        {
                            Array.Resize(ref buffer, read);
                        }
                        onData(buffer);
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public static List<string> GetDrivePrinterList()
        {
            List<string> list = new List<string>();
            try
            {
                foreach (string name in PrinterSettings.InstalledPrinters)
                {
                    list.Add(name);
                }
            }
            catch (Exception)
            {
            }
            return list;
        }

        /// <summary>
        /// 有 /dev/lpN 时列出对应的 LPT(N+1)，否则给 LPT1。
        /// </summary>
        public static List<string> GetLptPrinterList()
        {
            List<string> list = new List<string>();
            try
            {
                // Only /dev/lp0 to /dev/lp3 are checked, which gives LPT1 to LPT4.
                for (int i = 0; i < 4; i++)
                {
                    if (File.Exists("/dev/lp" + i))
                    {
                        list.Add("LPT" + (i + 1));
                    }
                }
            }
            catch (Exception)
            {
            }
            // LPT1 is offered even when no device file exists, so the list is never empty.
            if (list.Count == 0)
            {
                list.Add("LPT1");
            }
            return list;
        }
    }
}
