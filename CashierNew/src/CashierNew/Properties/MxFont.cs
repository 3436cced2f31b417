/*
 * Provides the UI fonts as read-only application-scoped settings. Each getter fetches its Font by
 * property name from the settings store, which takes the value from the config file or, failing
 * that, converts the DefaultSettingValue text. All access goes through the synchronized Default
 * instance.
 */
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace CashierNew.Properties
{
    /// <summary>
    /// The fonts of the UI (values in App.config).
    /// </summary>
    internal sealed class MxFont : ApplicationSettingsBase
    {
        private static MxFont defaultInstance = (MxFont)Synchronized(new MxFont());

        public static MxFont Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The Font type converter reads the default as a family name, then a size in points, then
        /// an optional style=... part.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 8pt")]
        public Font font_8px
        {
            get { return (Font)this["font_8px"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 10pt")]
        public Font font_10px
        {
            get { return (Font)this["font_10px"]; }
        }

        /// <summary>
        /// Only the style part separates the bold variants from the plain fonts of the same size.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 10pt, style=Bold")]
        public Font font_10px_bold
        {
            get { return (Font)this["font_10px_bold"]; }
        }

        /// <summary>
        /// This size, like the one for font_14px, is a fractional point value, and the converter
        /// keeps it as given. The px in the property names is not what the converter reads; it
        /// takes the pt figure.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 9.75pt")]
        public Font font_10px_common
        {
            get { return (Font)this["font_10px_common"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 12pt")]
        public Font font_12px
        {
            get { return (Font)this["font_12px"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 12pt, style=Bold")]
        public Font font_12px_bold
        {
            get { return (Font)this["font_12px_bold"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 14.25pt")]
        public Font font_14px
        {
            get { return (Font)this["font_14px"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 16pt")]
        public Font font_16px
        {
            get { return (Font)this["font_16px"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("微软雅黑, 20pt")]
        public Font font_20px_common
        {
            get { return (Font)this["font_20px_common"]; }
        }
    }
}
