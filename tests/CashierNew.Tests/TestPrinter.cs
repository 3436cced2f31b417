/*
 * Acts as a network printer for tests, on a loopback TCP port that the OS picks. A background task
 * accepts one connection at a time and reads it until the sender closes. It then appends that
 * connection's bytes to one shared buffer under a lock. Readers copy the buffer, decode it as GBK
 * and can poll until an expected piece of text appears. ReceiptPrinter makes this listener the
 * configured receipt printer for its lifetime and puts the previous printer back on Dispose.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CashierNew.application.model;
using Device.print;

namespace CashierNew.Tests
{
    /// <summary>A network printer on a free local port that keeps every byte it is sent.</summary>
    public class TestPrinter : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port, so tests never collide on one; Name reads the
        /// chosen port from LocalEndpoint after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly MemoryStream received = new MemoryStream();

        public TestPrinter()
        {
            listener.Start();
            // The loop only ends when Stop makes AcceptTcpClient throw, and the catch swallows
            // that so the task finishes quietly.
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient connection = listener.AcceptTcpClient())
                        {
                            // Each connection is read fully into its own stream first, so one
                            // job's bytes are appended as a single block and never interleave with
                            // another's.
                            MemoryStream one = new MemoryStream();
                            connection.GetStream().CopyTo(one);
                            lock (received) one.WriteTo(received);
                        }
                    }
                }
                catch (Exception)
                {
                    // stopped
                }
            });
        }

        /// <summary>The printer's name as the network printer settings hold it: ip:port.</summary>
        public string Name { get { return "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public byte[] bytes()
        {
            // Copying under the same lock as the append means a reader never sees half of one
            // connection's bytes.
            lock (received) return received.ToArray();
        }

        /// <summary>What it received, read as GBK.</summary>
        public string text()
        {
            return Encoding.GetEncoding("GBK").GetString(bytes());
        }

        public string waitFor(string part, int ms = 15000)
        {
            ClientFixture.waitFor(() => text().Contains(part), ms, "printer did not get \"" + part + "\"; got: " + text());
            // Returns everything received so far, not only the matched part, so callers can check
            // more text in it.
            return text();
        }

        public virtual void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>A TestPrinter that is the print setting's receipt printer while it lives.</summary>
    public class ReceiptPrinter : TestPrinter
    {
        /// <summary>
        /// The field initialiser runs before the constructor body, so this captures the printer
        /// that was configured before the swap.
        /// </summary>
        private readonly PrinterDevice old = CashierPool.printSetting.Printer;

        public ReceiptPrinter()
        {
            CashierPool.printSetting.Printer = new PrinterDevice { Type = PrinterType.NET, Name = Name };
        }

        public override void Dispose()
        {
            // The old printer is restored before the listener stops, so nothing keeps pointing at
            // a closed port.
            CashierPool.printSetting.Printer = old;
            base.Dispose();
        }
    }
}
