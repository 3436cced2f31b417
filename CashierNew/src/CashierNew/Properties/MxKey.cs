/*
 * Supplies key strings as read-only application-scoped settings, read by property name from the
 * config file with the attribute default as the fallback, through the synchronized Default
 * instance.
 */
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace CashierNew.Properties
{
    /// <summary>
    /// Keys: the socket frame key and the speech service keys (values in App.config).
    /// </summary>
    internal sealed class MxKey : ApplicationSettingsBase
    {
        private static MxKey defaultInstance = (MxKey)Synchronized(new MxKey());

        public static MxKey Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// All three values come back as plain strings exactly as stored. There is no setter, so
        /// changing one means editing the config file.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("LocalSocketKey16")]
        public string Socket_aes_key
        {
            get { return (string)this["Socket_aes_key"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("local-speech-key")]
        public string Baidu_api_key
        {
            get { return (string)this["Baidu_api_key"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("local-speech-secret")]
        public string Baidu_secret_key
        {
            get { return (string)this["Baidu_secret_key"]; }
        }
    }
}
