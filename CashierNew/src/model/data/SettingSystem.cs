/*
 * Holds system-level settings: auto start, kill prevention for the process and its network, mouse
 * shielding, visibility of the suspend window and tray icon, window opacity, and a list of
 * executable paths with a process prevention type and a check interval. The last three values are
 * grouped together as the process-prevention settings.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    class SettingSystem
    {
        private bool isAutoStart;

        public bool IsAutoStart
        {
            get { return isAutoStart; }
            set { isAutoStart = value; }
        }
        private bool isPreventKill;

        public bool IsPreventKill
        {
            get { return isPreventKill; }
            set { isPreventKill = value; }
        }
        private bool isShieldMouse;

        public bool IsShieldMouse
        {
            get { return isShieldMouse; }
            set { isShieldMouse = value; }
        }
        /// <summary>
        /// The suspend window and the tray icon both start visible, so a fresh setup keeps the app
        /// on screen.
        /// </summary>
        private bool isShowSupend = true;

        public bool IsShowSupend
        {
            get { return isShowSupend; }
            set { isShowSupend = value; }
        }
        private bool isShowTrayIcon = true;

        public bool IsShowTrayIcon
        {
            get { return isShowTrayIcon; }
            set { isShowTrayIcon = value; }
        }

        /// <summary>
        /// Starts at 100, and no clamping happens here, so readers must keep the value in their own
        /// range.
        /// </summary>
        private int opacity = 100;

        public int Opacity
        {
            get { return opacity; }
            set { opacity = value; }
        }

        private bool isPreventKillNetwork;

        /// <summary>
        /// 是否开启防止防火墙
        /// </summary>
        public bool IsPreventKillNetwork
        {
            get { return isPreventKillNetwork; }
            set { isPreventKillNetwork = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null, so it can be iterated straight away.
        /// </summary>
        private List<string> exePaths = new List<string>();

        public List<string> ExePaths
        {
            get { return exePaths; }
            set { exePaths = value; }
        }

        private int preventProcessType;

        public int PreventProcessType
        {
            get { return preventProcessType; }
            set { preventProcessType = value; }
        }

        /// <summary>
        /// Defaults to 1000 and works together with PreventProcessType and ExePaths.
        /// </summary>
        private int intervalProcess = 1000;

        public int IntervalProcess
        {
            get { return intervalProcess; }
            set { intervalProcess = value; }
        }
    }
}
