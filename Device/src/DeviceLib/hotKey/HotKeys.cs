using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceLib.hotKey
{
    /// <summary>
    /// 快捷键。Windows 的全局热键（RegisterHotKey）在 Linux 下没有对应物：这里装一个
    /// 程序自身的消息过滤器（Application.AddMessageFilter），本程序任一窗口收到按键时
    /// 按已注册的组合键触发 HotkeyListener，并吃掉这次按键。程序不在前台时收不到。
    /// mod 与 RegisterHotKey 相同：ALT=1，CONTROL=2，SHIFT=4。
    /// </summary>
    public class HotKeys : IMessageFilter
    {
        public delegate void HotkeyHandler(int id, string key);

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private class HotkeyItem
        {
            public int Mod;
            public Keys Key;
            public string Name;
        }

        private static HotKeys instance;
        private Dictionary<int, HotkeyItem> items = new Dictionary<int, HotkeyItem>();
        private bool isAddFilter;

        public event HotkeyHandler HotkeyListener;

        public static HotKeys getInstance()
        {
            if (instance == null)
            {
                instance = new HotKeys();
            }
            return instance;
        }

        /// <summary>
        /// 注册；同一组合键已被别的编号占用时返回 false。
        /// </summary>
        public bool Regist(int id, int mod, Keys key, string name)
        {
            lock (items)
            {
                foreach (KeyValuePair<int, HotkeyItem> each in items)
                {
                    if (each.Key != id && each.Value.Mod == mod && each.Value.Key == key)
                    {
                        return false;
                    }
                }
                items[id] = new HotkeyItem { Mod = mod, Key = key, Name = name };
            }
            if (!isAddFilter)
            {
                Application.AddMessageFilter(this);
                isAddFilter = true;
            }
            return true;
        }

        public bool UnRegist(int id)
        {
            lock (items)
            {
                return items.Remove(id);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            {
                return false;
            }
            Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
            Keys modifiers = Control.ModifierKeys;
            int mod = ((modifiers & Keys.Alt) != 0 ? 1 : 0) | ((modifiers & Keys.Control) != 0 ? 2 : 0) | ((modifiers & Keys.Shift) != 0 ? 4 : 0);
            HotkeyItem found = null;
            int foundId = 0;
            lock (items)
            {
                foreach (KeyValuePair<int, HotkeyItem> each in items)
                {
                    if (each.Value.Key == key && each.Value.Mod == mod)
                    {
                        found = each.Value;
                        foundId = each.Key;
                        break;
                    }
                }
            }
            if (found == null)
            {
                return false;
            }
            HotkeyListener?.Invoke(foundId, found.Name);
            return true;
        }
    }

    /// <summary>
    /// 按键常量
    /// </summary>
    public static class KeyCode
    {
        /// <summary>
        /// 未设置按键
        /// </summary>
        public const Keys NULL = Keys.None;
    }

    public class KeyCharUtil
    {
        /// <summary>
        /// 按键的显示文字，如 F1、A、1、Esc、Enter。
        /// </summary>
        public static string KeyCodeToStr(Keys key)
        {
            key &= Keys.KeyCode;
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return ((char)('0' + (key - Keys.D0))).ToString();
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return "Num" + (key - Keys.NumPad0);
            }
            if (key >= Keys.A && key <= Keys.Z)
            {
                return key.ToString();
            }
            switch (key)
            {
                case Keys.None: return "";
                case Keys.Escape: return "Esc";
                case Keys.Return: return "Enter";
                case Keys.Back: return "Backspace";
                case Keys.Space: return "Space";
                case Keys.Prior: return "PageUp";
                case Keys.Next: return "PageDown";
                case Keys.Multiply: return "*";
                case Keys.Add: return "+";
                case Keys.Subtract: return "-";
                case Keys.Decimal: return ".";
                case Keys.Divide: return "/";
                case Keys.OemMinus: return "-";
                case Keys.Oemplus: return "=";
                case Keys.Oemcomma: return ",";
                case Keys.OemPeriod: return ".";
                case Keys.OemQuestion: return "/";
                case Keys.OemSemicolon: return ";";
                case Keys.OemQuotes: return "'";
                case Keys.OemOpenBrackets: return "[";
                case Keys.OemCloseBrackets: return "]";
                case Keys.OemPipe: return "\\";
                case Keys.Oemtilde: return "`";
                default: return key.ToString();
            }
        }

        /// <summary>
        /// 按键对应的输入字符（扫码枪用），不是可见字符时返回 '\0'。
        /// </summary>
        public static char KeyCodeToChar(Keys key, bool shift)
        {
            key &= Keys.KeyCode;
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return (char)('0' + (key - Keys.D0));
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return (char)('0' + (key - Keys.NumPad0));
            }
            if (key >= Keys.A && key <= Keys.Z)
            {
                char c = (char)('a' + (key - Keys.A));
                return shift ? char.ToUpper(c) : c;
            }
            switch (key)
            {
                case Keys.OemMinus:
                case Keys.Subtract: return '-';
                case Keys.OemPeriod:
                case Keys.Decimal: return '.';
                case Keys.Divide:
                case Keys.OemQuestion: return '/';
                case Keys.Oemplus: return shift ? '+' : '=';
                case Keys.Add: return '+';
                case Keys.Multiply: return '*';
                default: return '\0';
            }
        }
    }
}
