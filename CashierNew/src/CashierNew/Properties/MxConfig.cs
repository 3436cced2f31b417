/*
 * Holds the back-end endpoints and app identity as read-only application-scoped settings, read by
 * name from the config file with DefaultSettingValue as the fallback. Code reaches them only
 * through MxConfig.Default, a synchronized single instance created when the class is first used.
 */
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace CashierNew.Properties
{
    /// <summary>
    /// The back-end addresses and the app identity (values in App.config).
    /// </summary>
    internal sealed class MxConfig : ApplicationSettingsBase
    {
        private static MxConfig defaultInstance = (MxConfig)Synchronized(new MxConfig());

        public static MxConfig Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each URL comes back exactly as written in the config, with nothing appended, trimmed or
        /// checked. Callers that append paths therefore depend on how each entry ends.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://127.0.0.1:18080")]
        public string URL_HTTP
        {
            get { return (string)this["URL_HTTP"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("ws://127.0.0.1:18081/socket")]
        public string URL_SOCKET
        {
            get { return (string)this["URL_SOCKET"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://127.0.0.1:18080/api/CheckUpdate")]
        public string URL_CHECK_UPDATE
        {
            get { return (string)this["URL_CHECK_UPDATE"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://127.0.0.1:18080/api/Exception/upload")]
        public string URL_EXCEPTION
        {
            get { return (string)this["URL_EXCEPTION"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("local-cashier-sign-key")]
        public string URL_KEY
        {
            get { return (string)this["URL_KEY"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("pc_v2")]
        public string APP_TYPE
        {
            get { return (string)this["APP_TYPE"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string APPID
        {
            get { return (string)this["APPID"]; }
        }

        /// <summary>
        /// The setting text is converted to bool, so the config entry must read True or False; the
        /// default leaves this switch off.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool IS_RELEASE
        {
            get { return (bool)this["IS_RELEASE"]; }
        }
    }
}
