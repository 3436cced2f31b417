/*
 * Keeps the local settings of this cash desk as JSON strings in one XML key/value file, loaded
 * once per process. CashierConfig owns a single lazily created UserConfig. Its typed getters go
 * through getSetting, which parses the stored JSON and falls back to a new default object.
 * SaveSetting serializes a setting and rewrites the whole file. UserConfig holds every value in
 * memory, guarded by a lock on its dictionary. It reads the file only in its constructor and
 * writes it only in saveConfig.
 */
using CashierNew.application.model.data;
using CommonLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CashierNew.application.app.utils
{
    /// <summary>
    /// The local settings of this cash desk: each setting is JSON under its key in
    /// data/xml/user_config.xml of the program folder. A setting that is missing or unreadable
    /// comes back with its defaults.
    /// </summary>
    class CashierConfig
    {
        /// <summary>
        /// These strings are the key attributes in the file. Changing one orphans the data already
        /// saved under the old key.
        /// </summary>
        public const string PRINT_SETTING = "print_setting";
        public const string CHECKOUT_SETTING = "checkout_setting";
        public const string SCAN_SETTING = "scan_setting";
        public const string IDENTIFY_SETTING = "identify_setting";
        public const string AUTO_CHECKOUT_SETTING = "auto_checkout_setting";
        public const string SYSTEM_SETTING = "system_setting";
        public const string ORDER_SETTING = "order_setting";
        public const string LOGIN_SETTING = "login_setting";
        public const string PROXY_TYPE = "proxy_type";
        public const string HOTKEY_SETTING = "hotkey_setting";

        /// <summary>
        /// Created on the first getUserConfig call and kept for the life of the process. Later
        /// edits to the file on disk are not seen until restart.
        /// </summary>
        private static UserConfig userConfig;

        private static readonly object locker = new object();

        public static UserConfig getUserConfig()
        {
            lock (locker)
            {
                if (userConfig == null)
                {
                    // The path hangs off the program folder, not the working directory. It is
                    // built inside the lock, so the file is loaded once even when several threads
                    // ask at the same time.
                    userConfig = new UserConfig(AppDomain.CurrentDomain.BaseDirectory + "data/xml/user_config.xml");
                }
                return userConfig;
            }
        }

        /// <summary>
        /// Stores the setting as JSON under the key and writes the file.
        /// </summary>
        public static void SaveSetting(string key, object setting)
        {
            // The whole file is rewritten on every save, including all other keys held in memory.
            // An exception from serializing or writing reaches the caller.
            getUserConfig().setValue(key, Json.toJsonString(setting)).saveConfig();
        }

        private static T getSetting<T>(string key) where T : new()
        {
            // getValue yields null for a key never stored, and IsNullOrEmpty treats that the same
            // as an empty value.
            string json = getUserConfig().getValue(key);
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    T setting = Json.parseObject<T>(json);
                    // A JSON literal null parses to a null object. That case falls through to the
                    // default, like a parse failure.
                    if (setting != null)
                    {
                        return setting;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Warn("读取设置失败：" + key + "；" + e.Message);
                }
            }
            // Reached for a missing key, an empty value, a parse error or a null result. The
            // caller always gets an object, never null. Changes to it reach the file only through
            // SaveSetting.
            return new T();
        }

        public static SettingPrint getPrintSetting()
        {
            return getSetting<SettingPrint>(PRINT_SETTING);
        }

        public static SettingCheckout getCheckoutSetting()
        {
            return getSetting<SettingCheckout>(CHECKOUT_SETTING);
        }

        public static SettingScan getScanSetting()
        {
            return getSetting<SettingScan>(SCAN_SETTING);
        }

        public static SettingIdentify getIdentifySetting()
        {
            return getSetting<SettingIdentify>(IDENTIFY_SETTING);
        }

        public static SettingAutoCheckout getAutoCheckoutConfig()
        {
            return getSetting<SettingAutoCheckout>(AUTO_CHECKOUT_SETTING);
        }

        public static SettingSystem getSystemSetting()
        {
            return getSetting<SettingSystem>(SYSTEM_SETTING);
        }

        public static SettingOrder getOrderSetting()
        {
            return getSetting<SettingOrder>(ORDER_SETTING);
        }

        public static SettingLogin getLoginSetting()
        {
            return getSetting<SettingLogin>(LOGIN_SETTING);
        }

        public static ProxyType getProxyType()
        {
            return getSetting<ProxyType>(PROXY_TYPE);
        }

        /// <summary>
        /// One entry per key of ApplicationConfig.HOT_KEY; a key never set has no key code
        /// (COMBINE_NULL) and is not registered.
        /// </summary>
        public static Dictionary<string, HotkeyData> getHotkeySetting()
        {
            // Keys stored in the file but absent from HOT_KEY stay in the dictionary. Only missing
            // ones are added below.
            Dictionary<string, HotkeyData> dic = getSetting<Dictionary<string, HotkeyData>>(HOTKEY_SETTING);
            for (int i = 0; i < ApplicationConfig.HOT_KEY.Length; i++)
            {
                if (!dic.ContainsKey(ApplicationConfig.HOT_KEY[i]))
                {
                    // HotkeyData gets the index of the key in HOT_KEY. For example, if HOT_KEY has
                    // three keys and only the first was saved, entries with indexes 1 and 2 are
                    // added. These added entries are not written back to the file.
                    HotkeyData data = new HotkeyData(i);
                    data.KeyType = HotkeyType.COMBINE_NULL;
                    data.KeyText = string.Empty;
                    dic.Add(ApplicationConfig.HOT_KEY[i], data);
                }
            }
            return dic;
        }
    }

    /// <summary>
    /// The key/value file behind CashierConfig: &lt;config&gt;&lt;item key="..."&gt;value&lt;/item&gt;...
    /// </summary>
    class UserConfig
    {
        private readonly string path;

        /// <summary>
        /// Also serves as the lock object for every read and write of the values.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public UserConfig(string path)
        {
            this.path = path;
            // A missing file leaves the dictionary empty, so every setting reads as its default.
            if (File.Exists(path))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);
                    foreach (XmlNode node in doc.SelectNodes("/config/item"))
                    {
                        // A repeated key keeps the value of its last item. An item without a key
                        // attribute throws here and ends the loop; the items read before it are
                        // kept.
                        values[node.Attributes["key"].Value] = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Warn("读取user_config.xml失败：" + e.Message);
                }
            }
        }

        public string getValue(string key)
        {
            lock (values)
            {
                string value;
                // Returns null, not an empty string, for an unknown key.
                return values.TryGetValue(key, out value) ? value : null;
            }
        }

        public UserConfig setValue(string key, object value)
        {
            lock (values)
            {
                // A null value is stored as an empty string, which getSetting later treats as
                // absent. setValue returns the instance so saveConfig can be chained after it.
                values[key] = value == null ? "" : value.ToString();
            }
            return this;
        }

        public void saveConfig()
        {
            lock (values)
            {
                // Creates the data/xml folder if needed, so the first save works on a fresh
                // install.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The document is rebuilt from the dictionary alone. Anything in the old file
                // besides the item entries is lost when it is overwritten.
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = doc.CreateElement("config");
                doc.AppendChild(root);
                foreach (KeyValuePair<string, string> each in values)
                {
                    XmlElement item = doc.CreateElement("item");
                    item.SetAttribute("key", each.Key);
                    item.InnerText = each.Value;
                    root.AppendChild(item);
                }
                doc.Save(path);
            }
        }
    }
}
