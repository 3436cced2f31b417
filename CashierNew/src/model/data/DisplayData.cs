/*
 * Describes one display device. It holds a name, serial port parameters (PortPrinterParams), an
 * amount type from DeviceLib.display and an extra string. It also holds a boolean flag and an
 * optional reference to another DisplayData of the same type. Name, DisturbData and Param get
 * initial values at construction, so they are not null before first assignment. The flag and the
 * linked object stay at false and null.
 */
using Device.print;
using DeviceLib.display;
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 屏数据结构
    /// </summary>
    public class DisplayData
    {
        /// <summary>
        /// Name and DisturbData start as empty strings instead of null, so reads before any
        /// assignment return "".
        /// </summary>
        private String name = "";
        /// <summary>
        /// Defaults to false. This flag and TranspondDispaly are set independently, with no check
        /// that one matches the other.
        /// </summary>
        private bool useTranspond;
        /// <summary>
        /// 打印串口数据
        /// </summary>
        private PortPrinterParams param = new PortPrinterParams();
        /// <summary>
        /// A reference to the same type, so display entries can chain. It is null by default.
        /// </summary>
        private DisplayData transpondDispaly;
        /// <summary>
        /// An enum value that reads as the enum's zero member until assigned.
        /// </summary>
        private DisplayAmountType amountType;
        private String disturbData="";

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public bool UseTranspond
        {
            get
            {
                return useTranspond;
            }

            set
            {
                useTranspond = value;
            }
        }

        public PortPrinterParams Param
        {
            get
            {
                return param;
            }

            set
            {
                param = value;
            }
        }

        public DisplayData TranspondDispaly
        {
            get
            {
                return transpondDispaly;
            }

            set
            {
                transpondDispaly = value;
            }
        }

        public DisplayAmountType AmountType
        {
            get
            {
                return amountType;
            }

            set
            {
                amountType = value;
            }
        }

        public string DisturbData
        {
            get
            {
                return disturbData;
            }

            set
            {
                disturbData = value;
            }
        }
    }
}
