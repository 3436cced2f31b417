/*
 * Holds the receipt-template model and the saved printer settings. A PrintData is one template
 * item, and its ListData can nest further items. By default an item prints left-aligned with the
 * ZHONG_SIZE font on a line of its own. PortPrinterParams carries a baud rate, and PrinterDevice
 * ties a name and a PrinterType to those params and to an optional TranspondPrinter. CheckPrint is
 * the only setter with a side effect, and clone returns a deep copy of the item tree.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Device.print
{
    /// <summary>
    /// 小票模板的一项：打印时输出 Text + Value；TemText 只在模板编辑界面显示。
    /// Width 为 0 时占整行；大于 0 时按 GBK 字节数（正常字宽）补足 Width 列，IsLn 决定是否换行。
    /// </summary>
    public class PrintData
    {
        private string text = "";
        private string value = "";
        private string temText = "";
        private Font font = Font.ZHONG_SIZE;
        private Align align = Align.LEFT;
        private PrintDataType type = PrintDataType.TEXT;
        private bool isPrint = true;
        private bool isLn = true;
        private int width;
        private object checkPrint;
        private List<PrintData> listData = new List<PrintData>();
        private bool isTemShow = true;
        private bool isCanChange = true;
        private int feedPaperCount;
        private int qrErrorLevel;

        public PrintData()
        {
        }

        /// <summary>
        /// Used for items identified only by their type. These items keep empty text and print on a
        /// line of their own.
        /// </summary>
        public PrintData(PrintDataType type, int feedPaperCount = 0)
        {
            this.type = type;
            this.feedPaperCount = feedPaperCount;
        }

        /// <summary>
        /// 未给 isLn 时：Width 为 0 的整行项换行，给了 Width 的列不换行。
        /// </summary>
        public PrintData(string text, string value = "", bool isPrint = true, Align align = Align.LEFT, int width = 0, bool? isLn = null)
        {
            this.text = text;
            this.value = value;
            this.isPrint = isPrint;
            this.align = align;
            this.width = width;
            this.isLn = isLn ?? width == 0;
        }

        /// <summary>
        /// This overload leaves width at 0 and isLn true, so the item takes a full line. Value
        /// stays empty and isPrint stays true.
        /// </summary>
        public PrintData(string text, Font font, Align align, string temText = "", bool isCanChange = true)
        {
            this.text = text;
            this.font = font;
            this.align = align;
            this.temText = temText;
            this.isCanChange = isCanChange;
        }

        /// <summary>
        /// Unlike the overload with optional parameters, isLn must be given here. Font keeps
        /// ZHONG_SIZE and isPrint stays true.
        /// </summary>
        public PrintData(string text, Align align, int width, bool isLn)
        {
            this.text = text;
            this.align = align;
            this.width = width;
            this.isLn = isLn;
        }

        public string Text { get { return text; } set { text = value; } }

        public string Value { get { return value; } set { this.value = value; } }

        public string TemText { get { return temText; } set { temText = value; } }

        public Font Font { get { return font; } set { font = value; } }

        public Align Align { get { return align; } set { align = value; } }

        public PrintDataType Type { get { return type; } set { type = value; } }

        public bool IsPrint { get { return isPrint; } set { isPrint = value; } }

        public bool IsLn { get { return isLn; } set { isLn = value; } }

        public int Width { get { return width; } set { width = value; } }

        /// <summary>
        /// 赋一个值（金额、字符串或布尔）：为空、为 0、为 false 时该项不打印。
        /// </summary>
        [JsonIgnore]
        public object CheckPrint
        {
            get { return checkPrint; }
            // The setter can only turn printing off. Assigning a non-empty value later does not
            // set isPrint back to true, so IsPrint must be set again to re-enable the item.
            set
            {
                checkPrint = value;
                if (isEmpty(value))
                {
                    isPrint = false;
                }
            }
        }

        /// <summary>
        /// A null assignment is replaced with an empty list. ListData is therefore never null, and
        /// clone can always iterate it.
        /// </summary>
        public List<PrintData> ListData { get { return listData; } set { listData = value ?? new List<PrintData>(); } }

        public bool IsTemShow { get { return isTemShow; } set { isTemShow = value; } }

        public bool IsCanChange { get { return isCanChange; } set { isCanChange = value; } }

        public int FeedPaperCount { get { return feedPaperCount; } set { feedPaperCount = value; } }

        /// <summary>
        /// 二维码纠错等级 0..3（L、M、Q、H）
        /// </summary>
        public int QrErrorLevel { get { return qrErrorLevel; } set { qrErrorLevel = value; } }

        public PrintData clone()
        {
            // MemberwiseClone copies strings, enums, flags and the CheckPrint reference as they
            // are. Only listData is rebuilt, with each child cloned recursively, so editing the
            // copy's tree leaves the original untouched.
            PrintData data = (PrintData)MemberwiseClone();
            data.listData = listData.Select(item => item.clone()).ToList();
            return data;
        }

        private static bool isEmpty(object value)
        {
            if (value == null)
            {
                return true;
            }
            if (value is string)
            {
                // A string made only of whitespace counts as empty.
                return string.IsNullOrEmpty(((string)value).Trim());
            }
            if (value is bool)
            {
                return !(bool)value;
            }
            if (value is decimal)
            {
                return (decimal)value == 0M;
            }
            // Only these four numeric types are compared with zero. Any other value type,
            // including other integer types, counts as non-empty and never suppresses printing.
            if (value is double || value is float || value is int || value is long)
            {
                return System.Convert.ToDouble(value) == 0;
            }
            return false;
        }
    }

    public class PortPrinterParams
    {
        /// <summary>
        /// 9600 applies whenever Rate is not set, including when DisplaySerialData is given null
        /// params.
        /// </summary>
        private int rate = 9600;

        /// <summary>
        /// 波特率
        /// </summary>
        public int Rate { get { return rate; } set { rate = value; } }
    }

    /// <summary>
    /// 标签纸参数，随打印设置保存；标签打印机按小票指令输出，不读它。
    /// </summary>
    public class LabelPrinterParams
    {
    }

    /// <summary>
    /// 打印机设置：Name 为 IP[:端口]、串口名、并口名或驱动打印机名。
    /// </summary>
    public class PrinterDevice
    {
        private string name = "";
        private PrinterType type = PrinterType.none;
        /// <summary>
        /// Starts as a new object, so ConfigToPrinter passes a non-null Param unless a caller
        /// assigns null.
        /// </summary>
        private PortPrinterParams param = new PortPrinterParams();
        private bool useTranspond;
        private PrinterDevice transpondPrinter;
        private int instructType;

        public string Name { get { return name; } set { name = value; } }

        public PrinterType Type { get { return type; } set { type = value; } }

        public PortPrinterParams Param { get { return param; } set { param = value; } }

        public bool UseTranspond { get { return useTranspond; } set { useTranspond = value; } }

        public PrinterDevice TranspondPrinter { get { return transpondPrinter; } set { transpondPrinter = value; } }

        /// <summary>
        /// 0：小票指令；1：标签指令
        /// </summary>
        public int InstructType { get { return instructType; } set { instructType = value; } }
    }
}
