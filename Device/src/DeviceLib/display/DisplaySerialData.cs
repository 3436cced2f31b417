/*
 * Reads the bytes a till sends to a customer display, optionally copies them to a second port, and
 * decodes amounts from them. StartTraspond opens the ports and starts the polling reader. Each
 * block read is written to the forward port first and then fed to this port's DisplayParser. The
 * parser keeps its state between blocks, so a command split across two reads is still decoded.
 * Results reach the caller only through the two listener fields.
 */
using Device.print;
using System;
using System.IO.Ports;
using System.Text;

namespace DeviceLib.display
{
    public delegate void DisplayAmountHandler(DisplayAmountType type, string amount, string portName);

    /// <summary>
    /// 读收银机发给串口客显的数据，取出金额。客显指令：ESC @ 初始化，CLR(0x0C) 清屏，
    /// ESC s n 选指示灯（0 全灭，1 单价，2 总计，3 收款，4 找零），ESC Q A 数字 CR 显示金额。
    /// </summary>
    public class DisplaySerialData
    {
        private string name;
        private PortPrinterParams param;
        private SerialPort serialPort;
        private DisplayParser parser;

        /// <summary>
        /// 金额回调（类型，金额，端口名）
        /// </summary>
        public DisplayAmountHandler DisplayListener;

        /// <summary>
        /// 收到的原始数据（可读文字）
        /// </summary>
        public Action<string> DisplayDataListener;

        /// <summary>
        /// 转发目标：真正的客显
        /// </summary>
        public DisplaySerialData TranspondDisplay { get; set; }

        public DisplaySerialData(string name, PortPrinterParams param)
        {
            this.name = name;
            // A null param falls back to 9600 baud; DisplayMonitor relies on this by passing null.
            this.param = param ?? new PortPrinterParams();
            parser = new DisplayParser(name);
        }

        public string Name
        {
            get { return name; }
        }

        internal SerialPort createPort()
        {
            // Framing is fixed at 8 data bits, no parity and one stop bit; only the rate comes
            // from the params.
            return new SerialPort(name, param.Rate, Parity.None, 8, StopBits.One);
        }

        /// <summary>
        /// 打开本端口接收收银机的客显数据，读出金额，并把原数据转发给 TranspondDisplay。
        /// 返回串口；打不开时返回未打开的串口。
        /// </summary>
        public SerialPort StartTraspond()
        {
            // TranspondDisplay is read only at this point, so it must be set before this call.
            serialPort = createPort();
            SerialPort transpond = null;
            if (TranspondDisplay != null)
            {
                transpond = TranspondDisplay.createPort();
                try
                {
                    // If the forward port fails to open it stays closed and the writes below are
                    // skipped, so reading continues without forwarding.
                    transpond.Open();
                }
                catch (Exception)
                {
                }
            }
            SerialPort port = serialPort;
            try
            {
                port.Open();
            }
            catch (Exception)
            {
            }
            // Reading starts even if Open failed; in that case the reader loop ends at once
            // because IsOpen is false.
            PrinterUtil.ReadOnThread(port, buffer =>
            {
                if (transpond != null && transpond.IsOpen)
                {
                    // If this write throws, the reader catches the exception and parse is not run
                    // for this block.
                    transpond.Write(buffer, 0, buffer.Length);
                }
                parser.parse(buffer, buffer.Length, DisplayListener, DisplayDataListener);
            });
            return port;
        }
    }

    /// <summary>
    /// 客显指令解析
    /// </summary>
    internal class DisplayParser
    {
        private string portName;
        private DisplayAmountType type = DisplayAmountType.NONE;
        /// <summary>
        /// Non-null only while an amount is being collected after ESC Q A. It survives across
        /// reads, so digits split over two blocks are joined.
        /// </summary>
        private StringBuilder amount;
        /// <summary>
        /// 0 is idle, 1 is after ESC, 2 is after ESC s and waiting for the indicator, and 3 is
        /// after ESC Q and waiting for A.
        /// </summary>
        private int escState;

        public DisplayParser(string portName)
        {
            this.portName = portName;
        }

        public void parse(byte[] data, int count, DisplayAmountHandler amountListener, Action<string> dataListener)
        {
            dataListener?.Invoke(toText(data, count));
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                // While an amount is being collected, CR or LF ends it. Digits, '.' and '-' are
                // kept, and every other byte, ESC included, is dropped.
                if (amount != null)
                {
                    if (b == 0x0D || b == 0x0A)
                    {
                        string value = amount.ToString();
                        amount = null;
                        if (!string.IsNullOrEmpty(DisplayMonitor.disturbData))
                        {
                            // Every occurrence is removed; for example, disturbData "-" turns
                            // "-12.50" into "12.50".
                            value = value.Replace(DisplayMonitor.disturbData, "");
                        }
                        // Example: ESC s '2' ESC Q A "12.50" CR reports TOTAL_PRICE and "12.50".
                        // The type stays as it is until the next ESC s, and an amount sent before
                        // any ESC s comes with NONE.
                        amountListener?.Invoke(type, value.Trim(), portName);
                    }
                    else if ((b >= '0' && b <= '9') || b == '.' || b == '-')
                    {
                        amount.Append((char)b);
                    }
                    continue;
                }
                switch (escState)
                {
                    case 1:
                        // After ESC, only 's' and 'Q' continue a command. Any other byte, such as
                        // '@' in ESC @, returns to idle and is consumed.
                        escState = b == 's' ? 2 : b == 'Q' ? 3 : 0;
                        continue;
                    case 2:
                        escState = 0;
                        // The indicator arrives as an ASCII digit character, not as a raw number.
                        type = indicator(b);
                        continue;
                    case 3:
                        escState = 0;
                        if (b == 'A')
                        {
                            // Any byte other than 'A' after ESC Q is ignored, and no amount is
                            // collected.
                            amount = new StringBuilder();
                        }
                        continue;
                }
                if (b == 0x1B)
                {
                    escState = 1;
                }
                else if (b == 0x0C)
                {
                    // CLR is reported with an empty amount and leaves the current type unchanged.
                    amountListener?.Invoke(DisplayAmountType.CLEAR, "", portName);
                }
            }
        }

        private static DisplayAmountType indicator(byte n)
        {
            switch (n)
            {
                case (byte)'1': return DisplayAmountType.UNIT_PRICE;
                case (byte)'2': return DisplayAmountType.TOTAL_PRICE;
                case (byte)'3': return DisplayAmountType.CHECKOUT_PRICE;
                case (byte)'4': return DisplayAmountType.CHANGE_PRICE;
                default: return DisplayAmountType.NONE;
            }
        }

        private static string toText(byte[] data, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                // Printable ASCII is shown as is and any other byte as hex in angle brackets; for
                // example, ESC becomes "<1B>" and CR becomes "<0D>".
                text.Append(b >= 0x20 && b < 0x7F ? ((char)b).ToString() : $"<{b:X2}>");
            }
            return text.ToString();
        }
    }
}
