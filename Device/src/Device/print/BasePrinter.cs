/*
 * Common base for printers: subclasses supply the transport through getStatus and SendCommand.
 * printData turns a template list into ESC/POS bytes with EscPos at the current LineWidth before
 * sending them.
 */
using System;
using System.Collections.Generic;

namespace Device.print
{
    /// <summary>
    /// 打印机：按 ESC/POS 排版后发送到端口。
    /// </summary>
    public abstract class BasePrinter
    {
        protected string printerName;
        /// <summary>
        /// Starts at 32 columns for 58 mm paper; set it to EscPos.COLUMNS_80 before printing on 80
        /// mm paper.
        /// </summary>
        private int lineWidth = EscPos.COLUMNS_58;

        public string PrinterName
        {
            get { return printerName; }
        }

        /// <summary>
        /// 整行列数：58mm 纸 32，80mm 纸 48。
        /// </summary>
        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public abstract PrinterStatus getStatus();

        /// <summary>
        /// 发送原始指令，成功返回 true。
        /// </summary>
        public abstract bool SendCommand(byte[] data);

        public virtual bool printData(List<PrintData> list, LabelPrinterParams labelParams)
        {
            try
            {
                // A new EscPos is made for every call because its stream only ever grows.
                // Exceptions while building or sending are written to standard error and reported
                // as false.
                return SendCommand(new EscPos(lineWidth).build(list));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("printData: " + e.Message);
                return false;
            }
        }
    }
}
