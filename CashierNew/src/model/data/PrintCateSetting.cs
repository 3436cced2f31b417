/*
 * Holds printer setup: PrintCateSetting groups an open flag, a device list, areas and two lookup
 * maps, PrinterCateData describes one printer with its templates, and PrintJson carries two
 * strings. The maps and the template list start as empty collections, so they are non-null unless
 * a setter assigns null, while DeviceList and MakingArea start null. Nothing here fills AreaMap or
 * PrinterMap from the lists, so the maps hold only what callers put in them.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class PrintCateSetting
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private long merchantUserId;

        public long MerchantUserId
        {
            get { return merchantUserId; }
            set { merchantUserId = value; }
        }
        /// <summary>
        /// IsOpen is an int flag, not a bool, so it is compared numerically.
        /// </summary>
        private int isOpen;

        public int IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }
        private List<PrinterCateData> deviceList;

        public List<PrinterCateData> DeviceList
        {
            get { return deviceList; }
            set { deviceList = value; }
        }
        private List<AreaData> makingArea;

        public List<AreaData> MakingArea
        {
            get { return makingArea; }
            set { makingArea = value; }
        }
        /// <summary>
        /// Initialized at construction, so reading AreaMap on a new object gives an empty
        /// dictionary rather than null.
        /// </summary>
        private Dictionary<long, string> areaMap = new Dictionary<long, string>();

        public Dictionary<long, string> AreaMap
        {
            get { return areaMap; }
            set { areaMap = value; }
        }
        private Dictionary<long, PrinterCateData> printerMap = new Dictionary<long, PrinterCateData>();

        public Dictionary<long, PrinterCateData> PrinterMap
        {
            get { return printerMap; }
            set { printerMap = value; }
        }
    }

    public class PrinterCateData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private String printerName;

        public String PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
        private String printerTag;

        public String PrinterTag
        {
            get { return printerTag; }
            set { printerTag = value; }
        }
        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Field initializers run at construction, so a new PrinterCateData has ComRate 9600 and
        /// UseTranspond 2 until set; Type and InstructType have no initializer and start at 0.
        /// </summary>
        private int comRate = 9600;

        public int ComRate
        {
            get { return comRate; }
            set { comRate = value; }
        }
        private int useTranspond = 2;

        public int UseTranspond
        {
            get { return useTranspond; }
            set { useTranspond = value; }
        }
        /// <summary>
        /// Starts as an empty list, so iterating TemplateList on a new object is valid without a
        /// null check.
        /// </summary>
        private List<TemplateData> templateList = new List<TemplateData>();

        public List<TemplateData> TemplateList
        {
            get { return templateList; }
            set { templateList = value; }
        }

        private int instructType;

        public int InstructType
        {
            get { return instructType; }
            set { instructType = value; }
        }
    }

    /// <summary>
    /// The printPhone field is declared after the property that returns it; member order inside a
    /// C# class has no effect.
    /// </summary>
    public class PrintJson
    {
        private string printShortName;

        public string PrintPhone
        {
            get { return printPhone; }
            set { printPhone = value; }
        }

        public string PrintShortName
        {
            get { return printShortName; }
            set { printShortName = value; }
        }
        private string printPhone;
    }
}
