/*
 * Groups the identify-related settings: a monitor switch, the identify type, the capture,
 * recognition, display and comm-monitor sections, and two amount flags. The class only stores
 * values and runs no logic. The four section objects have no initializer and stay null until
 * assigned, so any code that reads them must check for null first.
 */
using System;

namespace CashierNew.application.model.data
{
    class SettingIdentify
    {
        /// <summary>
        /// Monitoring starts off, so nothing is watched until a user enables it.
        /// </summary>
        private bool isOpenMonitor = false;

        public bool IsOpenMonitor
        {
            get { return isOpenMonitor; }
            set { isOpenMonitor = value; }
        }
        private IdentifyType type;

        public IdentifyType Type
        {
            get { return type; }
            set { type = value; }
        }
        private CaptureData captureData;

        public CaptureData CaptureData
        {
            get { return captureData; }
            set { captureData = value; }
        }

        /// <summary>
        /// The recognition section is exposed as WinData, a name that differs from its
        /// RecognitionData type.
        /// </summary>
        private RecognitionData winData;

        public RecognitionData WinData
        {
            get { return winData; }
            set { winData = value; }
        }

        private DisplayData displayData;

        public DisplayData DisplayData
        {
            get { return displayData; }
            set { displayData = value; }
        }

        private CommMonitorData commMonitorData;

        public CommMonitorData CommMonitorData
        {
            get { return commMonitorData; }
            set { commMonitorData = value; }
        }

        /// <summary>
        /// Amount changes start allowed because this flag defaults to false.
        /// </summary>
        private bool isDisableChangeAmount = false;

        public bool IsDisableChangeAmount
        {
            get { return isDisableChangeAmount; }
            set { isDisableChangeAmount = value; }
        }

        /// <summary>
        /// Amount checking is the one flag here that starts true, so checking is on in a fresh
        /// instance.
        /// </summary>
        private bool isCheckAmount = true;

        public bool IsCheckAmount
        {
            get { return isCheckAmount; }
            set { isCheckAmount = value; }
        }
    }
}
