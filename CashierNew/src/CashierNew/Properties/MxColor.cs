/*
 * Exposes the UI colors as read-only application settings. Each getter looks its value up by name
 * in the settings store, which reads the applicationSettings section of the program's config file
 * and falls back to the DefaultSettingValue string, converted to Color. Callers reach them only
 * through the single Default instance. Every setting is application scoped, so values cannot be
 * changed or saved at run time; the config file is the only place to change them.
 */
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace CashierNew.Properties
{
    /// <summary>
    /// The colors of the UI (values in App.config).
    /// </summary>
    internal sealed class MxColor : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its settings can be read from several threads; the
        /// static initializer builds it once, on first use of the class.
        /// </summary>
        private static MxColor defaultInstance = (MxColor)Synchronized(new MxColor());

        public static MxColor Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The Color type converter reads the default string: three comma-separated numbers become
        /// the red, green and blue components, with alpha left at 255.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("51, 51, 51")]
        public Color text_1
        {
            // The indexer key must match the property name exactly; a mismatch throws
            // SettingsPropertyNotFoundException at the first read, not at compile time. The same
            // holds for every getter below.
            get { return (Color)this["text_1"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("153, 153, 153")]
        public Color text_2
        {
            get { return (Color)this["text_2"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("245, 74, 69")]
        public Color text_red
        {
            get { return (Color)this["text_red"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("187, 187, 187")]
        public Color text_edit
        {
            get { return (Color)this["text_edit"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("26, 173, 25")]
        public Color text_greed
        {
            // The property name is also the key in the config file. Renaming text_greed, or any
            // other property, means renaming its config entry too, or the default comes back
            // silently.
            get { return (Color)this["text_greed"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("47, 150, 235")]
        public Color them_main
        {
            get { return (Color)this["them_main"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("20, 123, 209")]
        public Color them_2
        {
            get { return (Color)this["them_2"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("241, 246, 251")]
        public Color them_3
        {
            get { return (Color)this["them_3"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("230, 242, 253")]
        public Color them_4
        {
            get { return (Color)this["them_4"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("228, 228, 228")]
        public Color line_under
        {
            get { return (Color)this["line_under"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("235, 235, 235")]
        public Color line_1px
        {
            get { return (Color)this["line_1px"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("245, 245, 245")]
        public Color line_2px
        {
            get { return (Color)this["line_2px"]; }
        }

        /// <summary>
        /// The converter also accepts a known color name instead of components, which is how this
        /// default resolves.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("White")]
        public Color color_white
        {
            get { return (Color)this["color_white"]; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("255, 152, 0")]
        public Color color_shouchong
        {
            get { return (Color)this["color_shouchong"]; }
        }
    }
}
