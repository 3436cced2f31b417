/*
 * Describes one print template tied to a device: its id, device id, name, type, copy count, scale
 * type and a list of area ids. The class only stores values and applies no checks.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class TemplateData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private long deviceId;

        public long DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 模板类型 1收款 2订单
        /// </summary>
        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Defaults to 1, so a template prints once unless this is changed.
        /// </summary>
        private int printCount = 1;

        public int PrintCount
        {
            get { return printCount; }
            set { printCount = value; }
        }
        /// <summary>
        /// Starts at 0, and its meaning is left to the code that reads it.
        /// </summary>
        private int scaleType;

        public int ScaleType
        {
            get { return scaleType; }
            set { scaleType = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null, so area ids can be added or iterated straight
        /// away.
        /// </summary>
        private List<long> area = new List<long>();

        public List<long> Area
        {
            get { return area; }
            set { area = value; }
        }
    }
}
