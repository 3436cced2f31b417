/*
 * Serial-port printing. ComPrinter opens a fresh SerialPort for every status check and every send,
 * using the configured baud rate with 8 data bits, no parity and one stop bit, and closes it again
 * afterwards. getStatus maps the exception thrown by Open to a PrinterStatus value, and
 * SendCommand reports any failure as false. StartTraspond leaves a port open for reading and hands
 * incoming data to a callback. ComApiPrinter wraps an existing ComPrinter and forwards status and
 * sending to it unchanged.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace Device.print
{
    /// <summary>
    /// 串口打印机。Linux 下 Name 为设备路径（/dev/ttyS0、/dev/ttyUSB0，或 socat 建的 pty）。
    /// </summary>
    public class ComPrinter : BasePrinter
    {
        private PortPrinterParams param;

        public ComPrinter(string name, PortPrinterParams param)
        {
            printerName = name;
            // Missing parameters fall back to a default PortPrinterParams, so param is never null
            // afterwards.
            this.param = param ?? new PortPrinterParams();
        }

        public SerialPort createPort()
        {
            SerialPort port = new SerialPort(printerName, param.Rate, Parity.None, 8, StopBits.One);
            // 3-second read and write timeouts keep a stalled device from blocking the caller
            // indefinitely.
            port.WriteTimeout = 3000;
            port.ReadTimeout = 3000;
            return port;
        }

        public override PrinterStatus getStatus()
        {
            // A missing port name is reported as a setup error without touching any hardware.
            if (string.IsNullOrEmpty(printerName))
            {
                return PrinterStatus.port_set_error;
            }
            SerialPort port = null;
            try
            {
                port = createPort();
                // Opening the port is the whole check: success shows only that the port could be
                // opened, not that the printer answered.
                port.Open();
                return PrinterStatus.success;
            }
            catch (UnauthorizedAccessException)
            {
                // Open throws this when access to the port is denied, for instance while another
                // process holds it.
                return PrinterStatus.port_access_denied;
            }
            catch (InvalidOperationException)
            {
                // Open throws this when the port is already open.
                return PrinterStatus.port_not_open;
            }
            catch (ArgumentException)
            {
                // Open throws this for an invalid port name or invalid settings.
                return PrinterStatus.port_para_error;
            }
            catch (IOException)
            {
                return PrinterStatus.printer_offline;
            }
            catch (Exception)
            {
                // Any other failure is treated like an I/O error and reported as offline; the
                // specific catches above must stay before this one.
                return PrinterStatus.printer_offline;
            }
            finally
            {
                try
                {
                    // Closing is guarded separately so a failing Close can't replace the status
                    // being returned.
                    port?.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        public override bool SendCommand(byte[] data)
        {
            try
            {
                // The using block closes the port once the bytes are written; a null data array or
                // any port error is caught and reported as false.
                using (SerialPort port = createPort())
                {
                    port.Open();
                    port.Write(data, 0, data.Length);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 打开本串口接收收银机发来的打印数据，每收到一块就交给 callBack（转发给另一台打印机）。
        /// 返回打开后的串口；打不开时返回未打开的串口。
        /// </summary>
        public SerialPort StartTraspond(Action<byte[]> callBack)
        {
            // An Open failure is swallowed here, so callers can check IsOpen on the returned port;
            // the caller owns that port and is responsible for closing it.
            SerialPort port = createPort();
            try
            {
                port.Open();
            }
            catch (Exception)
            {
            }
            // Each received block is passed on through callBack, and the null-conditional call
            // lets a null callBack be passed without error.
            PrinterUtil.ReadOnThread(port, buffer => callBack?.Invoke(buffer));
            return port;
        }
    }

    /// <summary>
    /// 直接写串口的发送方式，用于转发。
    /// </summary>
    public class ComApiPrinter : BasePrinter
    {
        private ComPrinter printer;

        public ComApiPrinter(ComPrinter printer)
        {
            // The name is copied once at construction, and a null printer throws here.
            this.printer = printer;
            printerName = printer.PrinterName;
        }

        public override PrinterStatus getStatus()
        {
            return printer.getStatus();
        }

        public override bool SendCommand(byte[] data)
        {
            return printer.SendCommand(data);
        }
    }
}
