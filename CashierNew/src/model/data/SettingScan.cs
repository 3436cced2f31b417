/*
 * Holds scanner settings: scan monitoring, scan-to-trade, a delay time, always-online mode,
 * per-channel pay-code close switches, and the hotkey-sending option with its hotkey data. Only
 * scan monitoring starts on; every other flag starts off.
 */
namespace CashierNew.application.model.data
{
    class SettingScan
    {
        /// <summary>
        /// The only flag here that starts true, so scanning is watched in a fresh setup.
        /// </summary>
        private bool openScanMonitor = true;

        public bool OpenScanMonitor
        {
            get { return openScanMonitor; }
            set { openScanMonitor = value; }
        }

        private bool openScanTrade;

        public bool OpenScanTrade
        {
            get { return openScanTrade; }
            set { openScanTrade = value; }
        }

        /// <summary>
        /// Defaults to 150, and no range is enforced here.
        /// </summary>
        private int delayTime = 150;

        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }
        private bool openAlwaysOnline;

        public bool OpenAlwaysOnline
        {
            get { return openAlwaysOnline; }
            set { openAlwaysOnline = value; }
        }
        /// <summary>
        /// The close switches follow one rule: true means that pay code is closed. All of them
        /// start false, so every channel is open by default.
        /// </summary>
        private bool closeMemberPayCode;

        public bool CloseMemberPayCode
        {
            get { return closeMemberPayCode; }
            set { closeMemberPayCode = value; }
        }

        private bool closeAliPayCode;

        public bool CloseAliPayCode
        {
            get { return closeAliPayCode; }
            set { closeAliPayCode = value; }
        }

        private bool openSendHotkey;

        public bool OpenSendHotkey
        {
            get { return openSendHotkey; }
            set { openSendHotkey = value; }
        }

        /// <summary>
        /// Hotkey data has no initializer and stays null, so code that honours OpenSendHotkey must
        /// handle a missing hotkey.
        /// </summary>
        private HotkeyData hotkeyData;

        public HotkeyData HotkeyData
        {
            get { return hotkeyData; }
            set { hotkeyData = value; }
        }

        private bool closeWetchat;

        public bool CloseWetchat
        {
            get { return closeWetchat; }
            set { closeWetchat = value; }
        }

        private bool closeUnion;

        public bool CloseUnion
        {
            get { return closeUnion; }
            set { closeUnion = value; }
        }

        private bool closeHebao;

        public bool CloseHebao
        {
            get { return closeHebao; }
            set { closeHebao = value; }
        }
    }
}
