using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using DeviceLib.hotKey;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 热键设置（hotkey_setting，经 HotKeysUtil 注册）。在输入框里按下按键（可带 Ctrl、Alt、
    /// Shift 之一）即设定，Backspace 或 Delete 清除。同一组合不能给两个功能；保存时先注销旧的
    /// 再注册新的，被其它程序占用的由 HotKeysUtil 提示。
    /// </summary>
    public class HotKeySettingPanel : FieldSettingPanel
    {
        private Dictionary<string, HotkeyData> hotkeys;
        private Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();

        public HotKeySettingPanel()
        {
            addTitle("快捷键（在输入框中按下按键设置，Backspace清除）");
            for (int i = 0; i < ApplicationConfig.HOT_KEY.Length; i++)
            {
                string key = ApplicationConfig.HOT_KEY[i];
                TextBox box = addText(ApplicationConfig.HOT_KEYS_TEXT[i] + "：", 160);
                boxes[key] = box;
                bindKeyInput(box, i, delegate (HotkeyData data)
                {
                    return setHotkey(key, data);
                });
            }
        }

        public override void initData()
        {
            base.initData();
            hotkeys = CashierConfig.getHotkeySetting();
            foreach (KeyValuePair<string, TextBox> each in boxes)
            {
                each.Value.Text = hotkeys.ContainsKey(each.Key) ? getKeyText(hotkeys[each.Key]) : "";
            }
        }

        /// <summary>
        /// Takes the new key for one function unless another function already has it.
        /// </summary>
        private bool setHotkey(string key, HotkeyData data)
        {
            if (hotkeys == null)
            {
                hotkeys = CashierConfig.getHotkeySetting();
            }
            if (data.KeyType != HotkeyType.COMBINE_NULL)
            {
                foreach (KeyValuePair<string, HotkeyData> each in hotkeys)
                {
                    if (!each.Key.Equals(key) && each.Value.KeyType == data.KeyType && each.Value.KeyCode == data.KeyCode)
                    {
                        int index = Array.IndexOf(ApplicationConfig.HOT_KEY, each.Key);
                        DialogManage.getInstance().showToast(string.Format("{0}已被“{1}”使用", getKeyText(data), ApplicationConfig.HOT_KEYS_TEXT[index]));
                        return false;
                    }
                }
            }
            hotkeys[key] = data;
            return true;
        }

        public override void saveData()
        {
            base.saveData();
            if (hotkeys == null)
            {
                return;
            }
            // The old keys are released with the stored ids before the new ones are stored.
            HotKeysUtil.UnregisterHotKey();
            CashierConfig.SaveSetting(CashierConfig.HOTKEY_SETTING, hotkeys);
            HotKeysUtil.RegisHotKey();
            DialogManage.getInstance().showToast("保存成功", 2);
        }

        /// <summary>
        /// "Ctrl+F1" style text of a key; empty when none is set.
        /// </summary>
        internal static string getKeyText(HotkeyData data)
        {
            if (data == null || data.KeyType == HotkeyType.COMBINE_NULL)
            {
                return "";
            }
            switch (data.KeyType)
            {
                case HotkeyType.COMBINE_SHIFT:
                    return "Shift+" + data.KeyText;
                case HotkeyType.COMBINE_ALT:
                    return "Alt+" + data.KeyText;
                case HotkeyType.COMBINE_CONTROL:
                    return "Ctrl+" + data.KeyText;
            }
            return data.KeyText;
        }

        /// <summary>
        /// Turns the box into a key recorder: a key press builds a HotkeyData with the id of slot i
        /// and offers it to onKey, which returns false to refuse it.
        /// </summary>
        internal static void bindKeyInput(TextBox box, int i, Func<HotkeyData, bool> onKey)
        {
            box.ReadOnly = true;
            box.BackColor = System.Drawing.Color.White;
            box.ShortcutsEnabled = false;
            box.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                Keys code = e.KeyCode;
                if (code == Keys.ShiftKey || code == Keys.ControlKey || code == Keys.Menu)
                {
                    return;
                }
                HotkeyData data = new HotkeyData(i);
                if (code == Keys.Back || code == Keys.Delete)
                {
                    data.KeyType = HotkeyType.COMBINE_NULL;
                    data.KeyCode = KeyCode.NULL;
                    data.KeyText = string.Empty;
                }
                else
                {
                    data.KeyCode = code;
                    data.KeyText = KeyCharUtil.KeyCodeToStr(code);
                    data.KeyType = e.Control ? HotkeyType.COMBINE_CONTROL : e.Alt ? HotkeyType.COMBINE_ALT : e.Shift ? HotkeyType.COMBINE_SHIFT : HotkeyType.SINGLE;
                }
                if (onKey(data))
                {
                    box.Text = getKeyText(data);
                }
            };
            // Tab and the arrow keys would otherwise move the focus instead of being recorded.
            box.PreviewKeyDown += delegate (object sender, PreviewKeyDownEventArgs e)
            {
                e.IsInputKey = true;
            };
        }
    }
}
