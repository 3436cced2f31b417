/*
 * Runs the logged-in client's device paths against local peers. A ReceiptPrinter collects the
 * printed bytes, and a freed TCP port gives an unreachable printer. A loopback listener takes the
 * scanner service's port, socat pty pairs act as till and customer display, and a drawn bitmap is
 * read by OCR. Printing, scanning and display reading finish on other threads, so the tests wait
 * with ClientFixture.waitFor. Global state such as CashierPool.identifySetting or the current form
 * is put back in finally blocks, so later tests in the shared collection see the usual setup.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using Device.print;
using DeviceLib.capture;
using DeviceLib.soundPlayer;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The device jobs as the program runs them: the receipt of a paid trade on a network
    /// printer, an offline printer, a voice prompt, a code from the scanner service, an amount
    /// from the serial customer display (also while it forwards to the real display) and from a
    /// screen capture.
    /// </summary>
    [Collection("client")]
    public class DeviceTests
    {
        private readonly ClientFixture client;

        /// <summary>
        /// The fixture is shared by the "client" collection, so its tests run one after another.
        /// </summary>
        public DeviceTests(ClientFixture client)
        {
            this.client = client;
            // Reset runs before every test because the fixture outlives each test class instance.
            client.Reset();
        }

        [Fact]
        public void ReceiptOfAPaidTradeReachesTheNetworkPrinterAsEscPosGbkText()
        {
            client.Login();
            // The using block disposes the printer even when an assertion throws.
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                // The receipt is printed as a result of the paid trade, not by a print call, so
                // the test waits for its bytes.
                TradeData trade = Till.payByCode(client, Till.wxCode(), "12.34");
                // GS V: the cut that ends a receipt.
                ClientFixture.waitFor(() => indexOf(printer.bytes(), 0x1D, 0x56) >= 0, 20000, "no receipt reached the printer");

                // The bytes are fetched again after the wait, so the whole receipt up to the cut
                // is in hand.
                byte[] data = printer.bytes();
                // Decoding as GBK lets the shop name, amount, pay-type text and trade id be found
                // as strings.
                string text = Encoding.GetEncoding("GBK").GetString(data);
                // ESC @ (1B 40), the printer initialise command, has to open the job.
                Assert.Equal(new byte[] { 0x1B, 0x40 }, new[] { data[0], data[1] });
                Assert.Contains(CashierPool.loginResult.ShopInfo.ShopName, text);
                Assert.Contains("12.34", text);
                Assert.Contains("微信支付", text);
                Assert.Contains(trade.TradeId.ToString(), text);
            }
        }

        [Fact]
        public void OfflinePrinterFailsTheJobAsPrinterOffline()
        {
            client.Login();
            // Port 0 lets the system choose a free port. Stopping the listener at once leaves a
            // port nobody listens on, so connections to it are refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            PrinterDevice device = new PrinterDevice();
            device.Type = PrinterType.NET;
            device.Name = "127.0.0.1:" + port;

            // The settings page's test print: after its tries the job tells the cashier why it failed.
            client.OnUi(() => PrintHelper.getInstance().printTest(device));

            // The expected toast joins the fixed prefix with the numeric value of
            // PrinterStatus.printer_offline.
            Till.waitToast(client, "错误码：" + PrinterStatus.printer_offline);
        }

        /// <summary>
        /// Each name breaks the rule differently: a port that is not numeric, a port above 65535,
        /// and no port at all.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.1:abc")]
        [InlineData("127.0.0.1:70000")]
        [InlineData("printer-1")]
        public void NetworkPrinterNameThatIsNoIpAndPortIsAPortSettingError(string name)
        {
            PrinterDevice device = new PrinterDevice();
            device.Type = PrinterType.NET;
            device.Name = name;

            Assert.Equal(PrinterStatus.port_set_error, PrinterUtil.ConfigToPrinter(device).getStatus());
        }

        [Fact]
        public void AVoicePromptEndsAlsoWithoutASoundDevice()
        {
            // A keypad digit is spoken on the calling thread, so the call has to come back.
            Task play = Task.Run(() => SoundUtil.playWav(SoundHelper.WavType.ONE));
            // Running the call on a pool thread with a 5 s wait turns a hang into a failed
            // assertion instead of a stuck run.
            Assert.True(play.Wait(5000), "the prompt did not end");
        }

        [Fact]
        public void PayCodeFromTheScannerServiceReachesTheCashierPage()
        {
            client.Login();
            string code = Till.wxCode();
            // 6999 is the port the program's scanner client connects to, so the test has to hold
            // it. Start throws if another process already has it.
            TcpListener service = new TcpListener(IPAddress.Loopback, 6999);
            service.Start();
            // Opening the cashier page changes the current form, so it is saved here and restored
            // in finally.
            BaseForm current = MxUiManage.getInstance().currForm;
            try
            {
                // The program connects at login and every 2 s after a loss; connect now.
                client.OnUi(() => ScanerController.getInstance().InitSocket());
                // A connection made before the accept is called waits in the listener's backlog,
                // so this order loses nothing.
                Task<TcpClient> accept = service.AcceptTcpClientAsync();
                Assert.True(accept.Wait(10000), "the client did not connect to the scanner service");
                using (TcpClient connection = accept.Result)
                {
                    // One message is the word scanCode, a space, then JSON with the code type as
                    // an integer and the code. CR LF ends it.
                    byte[] line = Encoding.UTF8.GetBytes("scanCode {\"type\":" + (int)Device.scanner.Code_Type.NO_DELAY + ",\"code\":\"" + code + "\"}\r\n");
                    connection.GetStream().Write(line, 0, line.Length);

                    // MainController.requestCode opens the cashier page and puts the code in its pay code field.
                    ClientFixture.waitFor(() => client.OnUi(() => codeField()) == code, 10000, "the code did not reach the cashier page");
                }
            }
            finally
            {
                service.Stop();
                client.OnUi(() =>
                {
                    // Hiding FormMain and putting back the saved form returns the UI to how the
                    // next test expects it.
                    MxUiManage.getInstance().hideForm<FormMain>();
                    MxUiManage.getInstance().currForm = current;
                });
            }
        }

        /// <summary>
        /// A socat pty pair linked as dir/a and dir/b: what is written to one end is read at the other.
        /// </summary>
        private static Process ptyPair(string dir, string a, string b)
        {
            // raw and echo=0 pass bytes unchanged and stop the pty echoing them back. link= makes
            // the named symlinks the tests wait for. socat is looked up on the PATH.
            return Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dir + "/" + a + " pty,raw,echo=0,link=" + dir + "/" + b) { UseShellExecute = false });
        }

        [Fact]
        public void TotalWrittenToTheTillEndOfAPtyReachesTheCashier()
        {
            client.Login();
            // A fresh directory named by a GUID keeps these links apart from those of earlier
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process socat = ptyPair(dir, "till", "display");
            SettingIdentify setting = CashierPool.identifySetting;
            try
            {
                // socat makes the links after it starts, and opening them before they exist would
                // fail.
                ClientFixture.waitFor(() => File.Exists(dir + "/till") && File.Exists(dir + "/display"), 5000, "socat made no pty pair");
                // The monitor is pointed at the display end, and the test writes at the till end
                // as a cash register would.
                CashierPool.identifySetting = new SettingIdentify { IsOpenMonitor = true, Type = IdentifyType.DISPLAY, DisplayData = new DisplayData { Name = dir + "/display" } };
                // start reads CashierPool.identifySetting, so the setting has to be replaced
                // before it is called.
                client.OnUi(() => IdentifyUtil.start());
                using (FileStream till = new FileStream(dir + "/till", FileMode.Open, FileAccess.Write))
                {
                    // ESC s 2 (total) ESC Q A 12.50 CR
                    byte[] total = Encoding.ASCII.GetBytes("\u001bs2\u001bQA12.50\r");
                    till.Write(total, 0, total.Length);
                }
                // The monitor takes the amount after the total marker and publishes it in
                // CashierPool.result as the text 12.50, keeping both decimals.
                ClientFixture.waitFor(() => CashierPool.result == "12.50", 10000, "the display's total did not reach the cashier");
            }
            finally
            {
                // stop comes first, while the ptys still exist, and the setting and socat are
                // dealt with after it.
                client.OnUi(() => IdentifyUtil.stop());
                CashierPool.identifySetting = setting;
                socat.Kill();
            }
        }

        [Fact]
        public void TillBytesReachTheForwardingPtyAndTheTotalTheCashier()
        {
            client.Login();
            string dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process socat = ptyPair(dir, "till", "display");
            // The real display: the forwarding port is one end of a second pair, the display reads the other.
            Process forward = ptyPair(dir, "forward", "real");
            SettingIdentify setting = CashierPool.identifySetting;
            try
            {
                ClientFixture.waitFor(() => File.Exists(dir + "/till") && File.Exists(dir + "/display") && File.Exists(dir + "/forward") && File.Exists(dir + "/real"), 5000, "socat made no pty pairs");
                // With UseTranspond on, what the monitor reads at the display end is also written
                // to TranspondDispaly, the forward end of the second pair.
                CashierPool.identifySetting = new SettingIdentify { IsOpenMonitor = true, Type = IdentifyType.DISPLAY, DisplayData = new DisplayData { Name = dir + "/display", UseTranspond = true, TranspondDispaly = new DisplayData { Name = dir + "/forward" } } };
                client.OnUi(() => IdentifyUtil.start());
                byte[] total = Encoding.ASCII.GetBytes("\u001bs2\u001bQA12.50\r");
                byte[] got = new byte[total.Length];
                // The real end is opened before the till writes.
                using (FileStream real = new FileStream(dir + "/real", FileMode.Open, FileAccess.Read))
                {
                    using (FileStream till = new FileStream(dir + "/till", FileMode.Open, FileAccess.Write))
                    {
                        till.Write(total, 0, total.Length);
                    }
                    // Read may return fewer bytes than asked, so the loop goes on until the whole
                    // message is in or a read returns 0. It runs on a task because a pty read has
                    // no timeout.
                    Task read = Task.Run(() =>
                    {
                        int n = 0, r;
                        while (n < got.Length && (r = real.Read(got, n, got.Length - n)) > 0)
                        {
                            n += r;
                        }
                    });
                    Assert.True(read.Wait(10000), "the till's bytes did not reach the forwarding port");
                }
                // Forwarding has to pass every byte unchanged, escape codes and CR included.
                Assert.Equal(total, got);
                // Forwarding does not keep the total from being parsed as in the single-pair test.
                ClientFixture.waitFor(() => CashierPool.result == "12.50", 10000, "the display's total did not reach the cashier");
            }
            finally
            {
                client.OnUi(() => IdentifyUtil.stop());
                CashierPool.identifySetting = setting;
                socat.Kill();
                // Both socat processes are killed, or their ptys would stay open after the test.
                forward.Kill();
            }
        }

        [Fact]
        public void AmountInACapturedRegionIsRead()
        {
            // A 120×40 white image with 12.50 drawn in black at 16 pt is handled like a capture of
            // the till's total.
            using (Bitmap bitmap = new Bitmap(120, 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawString("12.50", new System.Drawing.Font(FontFamily.GenericSansSerif, 16), Brushes.Black, 4, 4);
                }
                // As IdentifyUtil.getCaptureAmount hands a capture to 本地识别一.
                Assert.Equal("12.50", OcrUtil.ocr(IdentifyUtil.ocrImage(bitmap, new CaptureData()), false));
            }
        }

        /// <summary>
        /// Returns the etCode text of the current child page. It returns null when that page is not
        /// ChildCheckout or has no such field. It touches controls, so callers run it through OnUi.
        /// </summary>
        private static string codeField()
        {
            if (!(MxUiManage.getInstance().currChildForm is ChildCheckout))
            {
                return null;
            }
            // Find with true searches nested controls too, so the field is found inside panels.
            Control[] found = MxUiManage.getInstance().currChildForm.Controls.Find("etCode", true);
            return found.Length == 0 ? null : ((EditText)found[0]).Text;
        }

        /// <summary>
        /// Returns the index of the first byte a that is directly followed by b, or -1. For
        /// example, 1D 56 starting at index 5 gives 5.
        /// </summary>
        private static int indexOf(byte[] data, byte a, byte b)
        {
            // i + 1 < length keeps the pair inside the array, so data of 0 or 1 byte gives -1.
            for (int i = 0; i + 1 < data.Length; i++)
            {
                if (data[i] == a && data[i + 1] == b)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
