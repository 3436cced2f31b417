/*
 * Picks out barcode scans from this application's own key presses. Start registers the singleton
 * as a message filter. PreFilterMessage then turns each WM_KEYDOWN into a character and collects
 * keys that arrive close together in a buffer. Return closes the buffer, getCodeType classifies
 * the result, and ScanerEvent is raised for a product or payment code. The bool that
 * PreFilterMessage returns decides whether the window still receives the message.
 */
using DeviceLib.hotKey;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Device.scanner
{
    /// <summary>
    /// 扫码枪（键盘模式）：扫码枪的按键间隔很短，以回车结束。Windows 的全局键盘钩子在 Linux 下
    /// 没有对应物，这里用本程序自身的消息过滤器读按键：只在本程序有焦点时能识别。
    /// 两键间隔不超过 delayInputTime 毫秒、以回车结束且至少 MIN_LENGTH 位的一串算一次扫码。
    /// 码在 equalsString 里为商品码（PRODUCT），匹配 matchString 任一规则为付款码（NO_DELAY），其余不处理。
    /// </summary>
    public class ScanerHook : IMessageFilter
    {
        public delegate void ScanerHandler(Code_Type type, string code);

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_CHAR = 0x102;
        private const int MIN_LENGTH = 4;

        private static ScanerHook instance;

        public event ScanerHandler ScanerEvent;

        /// <summary>
        /// 付款码规则（正则）
        /// </summary>
        public List<string> matchString = new List<string>();

        /// <summary>
        /// 商品码（完全相同才算）
        /// </summary>
        public List<string> equalsString = new List<string>();

        /// <summary>
        /// 免输入：识别出的码的回车不再交给窗口
        /// </summary>
        public bool isNoInput;

        /// <summary>
        /// 禁止实体键盘输入：按键只用来识别扫码，不交给窗口
        /// </summary>
        public bool StopEntityInput;

        /// <summary>
        /// The largest gap in milliseconds between two keys of one scan. setDelayInputTime replaces
        /// zero or negative values with 50.
        /// </summary>
        private int delayInputTime = 50;
        private bool isStart;
        private StringBuilder buffer = new StringBuilder();
        private Stopwatch watch = Stopwatch.StartNew();
        /// <summary>
        /// -1 means there was no previous key, so the next key can never count as fast.
        /// </summary>
        private long lastKeyTime = -1;

        public static ScanerHook getInstance()
        {
            if (instance == null)
            {
                instance = new ScanerHook();
            }
            return instance;
        }

        public void setDelayInputTime(int time)
        {
            delayInputTime = time > 0 ? time : 50;
        }

        public void Start()
        {
            if (!isStart)
            {
                // The isStart guard keeps the filter from being added twice, so each message is
                // handled only once.
                Application.AddMessageFilter(this);
                isStart = true;
            }
        }

        public void Stop()
        {
            if (isStart)
            {
                Application.RemoveMessageFilter(this);
                isStart = false;
            }
            // The buffer is cleared even when the hook was not started, so a partial code cannot
            // carry over to the next Start.
            buffer.Clear();
        }

        /// <summary>
        /// 判断一个码的类型；不处理时返回 null。扫码服务替身也用它。
        /// </summary>
        public static Code_Type? getCodeType(string code, List<string> matchString, List<string> equalsString)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            // Exact product codes are checked before patterns. A code that is in equalsString and
            // also matches a rule is reported as PRODUCT.
            if (equalsString != null && equalsString.Contains(code))
            {
                return Code_Type.PRODUCT;
            }
            if (matchString != null)
            {
                foreach (string rule in matchString)
                {
                    try
                    {
                        // Rules are tried in list order. IsMatch matches anywhere in the code
                        // unless the rule is anchored. An invalid pattern throws
                        // ArgumentException, is skipped, and the next rule is tried.
                        if (Regex.IsMatch(code, rule))
                        {
                            return Code_Type.NO_DELAY;
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            return null;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // These messages carry no scan data. They are swallowed only when StopEntityInput is
            // set, so a blocked key has its character blocked too.
            if (m.Msg == WM_CHAR || m.Msg == WM_KEYUP)
            {
                return StopEntityInput;
            }
            if (m.Msg != WM_KEYDOWN)
            {
                return false;
            }
            // The low 16 bits of WParam hold the virtual-key code.
            Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
            long now = watch.ElapsedMilliseconds;
            // Example with the default 50 ms: keys at 1000, 1020 and 1045 ms are all fast, but a
            // key at 1200 ms is not. Speed is always measured against the previous key, even if
            // that key was not stored.
            bool isFast = lastKeyTime >= 0 && now - lastKeyTime <= delayInputTime;
            lastKeyTime = now;
            if (key == Keys.Return)
            {
                // Return itself must also arrive fast, and the buffer must hold at least 4
                // characters. Otherwise code is null and nothing is raised, so "12345" typed
                // slowly by hand is not treated as a scan.
                string code = isFast && buffer.Length >= MIN_LENGTH ? buffer.ToString() : null;
                buffer.Clear();
                // After Return, the first key of the next code is never fast, so it always starts
                // with a cleared buffer.
                lastKeyTime = -1;
                Code_Type? type = getCodeType(code, matchString, equalsString);
                if (type != null)
                {
                    ScanerEvent?.Invoke(type.Value, code);
                    // For a recognised code, isNoInput hides only the Return. The earlier
                    // characters were already passed on to the window unless StopEntityInput was
                    // set.
                    return isNoInput || StopEntityInput;
                }
                return StopEntityInput;
            }
            char c = KeyCharUtil.KeyCodeToChar(key, (Control.ModifierKeys & Keys.Shift) != 0);
            if (c == '\0')
            {
                // Shift produces no character but is kept out of the reset, so upper-case
                // characters sent with Shift do not break a code. Any other key without a
                // character discards the buffer.
                if (key != Keys.ShiftKey)
                {
                    buffer.Clear();
                }
                return StopEntityInput;
            }
            // A slow key starts a fresh buffer, so characters typed by hand just before a scan do
            // not stick to its code.
            if (!isFast)
            {
                buffer.Clear();
            }
            buffer.Append(c);
            return StopEntityInput;
        }
    }

    /// <summary>
    /// 屏蔽鼠标的全局钩子（Windows 的 WH_MOUSE_LL）。Linux 下没有对应物：这里是替身，只记开关，
    /// 不挡任何鼠标消息（挡住本程序自己的鼠标会让界面无法操作）。
    /// </summary>
    public class MouseHook
    {
        private static MouseHook instance;
        private bool isStart;

        public static MouseHook getInstance()
        {
            if (instance == null)
            {
                instance = new MouseHook();
            }
            return instance;
        }

        public void Start()
        {
            isStart = true;
        }

        public void Stop()
        {
            isStart = false;
        }
    }
}
