/*
 * Collects printer preferences: the printer device, the receipt templates, per-receipt copy
 * counts, QR code options, the print interval, first-print delay, cash box and handover flags, and
 * the label printer parameters. The printer, the templates and the label parameters are created at
 * construction, so a fresh instance can be used without null checks. Every copy count defaults to
 * 1, so each receipt type prints once until changed.
 */
using Device.print;
using DeviceLib.print.core;

namespace CashierNew.application.model.data
{
    class SettingPrint
    {
        private PrinterDevice printer=new PrinterDevice();

        public PrinterDevice Printer
        {
            get { return printer; }
            set { printer = value; }
        }
        /// <summary>
        /// Creating TemplateSetting here builds all of its default templates from PrintTemplate at
        /// the same time.
        /// </summary>
        private TemplateSetting templateSetting=new TemplateSetting();

        public TemplateSetting TemplateSetting
        {
            get { return templateSetting; }
            set { templateSetting = value; }
        }
        private int checkoutPrintCount = 1;

        public int CheckoutPrintCount
        {
            get { return checkoutPrintCount; }
            set { checkoutPrintCount = value; }
        }
        private int pointPrintCount = 1;

        public int PointPrintCount
        {
            get { return pointPrintCount; }
            set { pointPrintCount = value; }
        }
        private int rechargePrintCount = 1;

        public int RechargePrintCount
        {
            get { return rechargePrintCount; }
            set { rechargePrintCount = value; }
        }
        private int shopPrintCount = 1;

        public int ShopPrintCount
        {
            get { return shopPrintCount; }
            set { shopPrintCount = value; }
        }
        /// <summary>
        /// Point ticket printing starts off, even though PointPrintCount already defaults to 1.
        /// </summary>
        private bool isPointTicket;

        public bool IsPointTicket
        {
            get { return isPointTicket; }
            set { isPointTicket = value; }
        }

        /// <summary>
        /// Error level starts at 0 and size starts at 1; both are plain ints with no range check
        /// here.
        /// </summary>
        private int qrErrorLevel;

        public int QrErrorLevel
        {
            get { return qrErrorLevel; }
            set { qrErrorLevel = value; }
        }
        private int qrSize = 1;

        public int QrSize
        {
            get { return qrSize; }
            set { qrSize = value; }
        }

        /// <summary>
        /// Starts at 0, and no unit or bound is applied here.
        /// </summary>
        private int printInterval;

        public int PrintInterval
        {
            get { return printInterval; }
            set { printInterval = value; }
        }
        private int refundPrintCount = 1;

        public int RefundPrintCount
        {
            get { return refundPrintCount; }
            set { refundPrintCount = value; }
        }
        private int verifyPrintCount = 1;

        public int VerifyPrintCount
        {
            get { return verifyPrintCount; }
            set { verifyPrintCount = value; }
        }
        /// <summary>
        /// Handover printing is the only print flag here that starts true.
        /// </summary>
        private bool isHandoverPrint = true;

        public bool IsHandoverPrint
        {
            get { return isHandoverPrint; }
            set { isHandoverPrint = value; }
        }
        private bool isFirstDelayPrint;

        public bool IsFirstDelayPrint
        {
            get { return isFirstDelayPrint; }
            set { isFirstDelayPrint = value; }
        }

        /// <summary>
        /// Opening the cash box starts off.
        /// </summary>
        private bool isOpenCashBox;

        public bool IsOpenCashBox
        {
            get { return isOpenCashBox; }
            set { isOpenCashBox = value; }
        }

        /// <summary>
        /// The gas receipt count follows the same default of 1 as the other receipt counts.
        /// </summary>
        private int gasPrintCount = 1;

        public int GasPrintCount
        {
            get { return gasPrintCount; }
            set { gasPrintCount = value; }
        }

        private LabelPrinterParams labelPrinterParams = new LabelPrinterParams();

        public LabelPrinterParams LabelPrinterParams
        {
            // If the field has been set to null, the getter returns a fresh default object, so
            // callers never get null. That object is not stored, however, so changes made to it
            // are lost unless they are written back through the setter.
            get
            {
                return labelPrinterParams ?? new LabelPrinterParams();
            }
            set { labelPrinterParams = value; }
        }
    }
}
