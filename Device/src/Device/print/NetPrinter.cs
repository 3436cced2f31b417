/*
 * Sends raw bytes to a network printer over a new TCP connection on every call. getEndPoint parses
 * printerName into an address and a port, and connect opens a socket with a 3000 ms limit.
 * getStatus connects and closes at once, which separates a bad name from an unreachable printer.
 * SendCommand connects, writes the whole buffer, flushes and then closes the client.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Device.print
{
    /// <summary>
    /// 网络打印机：Name 为 "IP" 或 "IP:端口"，默认端口 9100。
    /// </summary>
    public class NetPrinter : BasePrinter
    {
        public const int DEFAULT_PORT = 9100;
        private const int TIMEOUT = 3000;

        public NetPrinter(string name)
        {
            printerName = name;
        }

        private bool getEndPoint(out IPAddress address, out int port)
        {
            port = DEFAULT_PORT;
            address = null;
            if (string.IsNullOrEmpty(printerName))
            {
                return false;
            }
            // A name such as "IP:9101" gives port 9101, and a bare IP keeps 9100. A non-numeric
            // port makes TryParse fail, and a numeric port outside 1..65535 fails the range check.
            string[] parts = printerName.Trim().Split(':');
            if (parts.Length > 2 || (parts.Length == 2 && !int.TryParse(parts[1], out port)) || port <= 0 || port > 65535)
            {
                return false;
            }
            return IPAddress.TryParse(parts[0], out address);
        }

        private TcpClient connect()
        {
            IPAddress address;
            int port;
            if (!getEndPoint(out address, out port))
            {
                return null;
            }
            TcpClient client = new TcpClient();
            try
            {
                // Wait returns false if the connection is not made within TIMEOUT, and a refused
                // connection throws out of Wait and is caught below. Every failure path closes the
                // client, so callers get either a connected client or null.
                if (!client.ConnectAsync(address, port).Wait(TIMEOUT) || !client.Connected)
                {
                    client.Close();
                    return null;
                }
            }
            catch (Exception)
            {
                client.Close();
                return null;
            }
            // Each later write is also limited to 3000 ms, so SendCommand cannot block
            // indefinitely on a stalled printer.
            client.SendTimeout = TIMEOUT;
            return client;
        }

        public override PrinterStatus getStatus()
        {
            IPAddress address;
            int port;
            // The name is parsed here first so that a malformed name reports port_set_error rather
            // than printer_offline; connect then parses it again.
            if (!getEndPoint(out address, out port))
            {
                return PrinterStatus.port_set_error;
            }
            TcpClient client = connect();
            if (client == null)
            {
                return PrinterStatus.printer_offline;
            }
            client.Close();
            return PrinterStatus.success;
        }

        public override bool SendCommand(byte[] data)
        {
            TcpClient client = connect();
            if (client == null)
            {
                return false;
            }
            try
            {
                NetworkStream stream = client.GetStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Closing in finally releases the socket whether the write succeeded or threw.
                client.Close();
            }
        }
    }
}
