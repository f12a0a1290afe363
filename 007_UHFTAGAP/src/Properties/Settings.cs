using System.Configuration;
using System.Drawing;

namespace UHF_TAG_AP.Properties
{
    /// <summary>
    /// User settings, saved when MainF01 closes: the port, and the log's colours and font (defaults
    /// as ColorFont's Default button sets them).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back as
        /// Color.Empty: each one is assigned its own value first, so that every value is written.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string rCommPort
        {
            get { return (string)this["rCommPort"]; }
            set { this["rCommPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Yellow")]
        public Color ReadColor
        {
            get { return (Color)this["ReadColor"]; }
            set { this["ReadColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Lime")]
        public Color SendColor
        {
            get { return (Color)this["SendColor"]; }
            set { this["SendColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color BackColor
        {
            get { return (Color)this["BackColor"]; }
            set { this["BackColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Tahoma, 12pt")]
        public Font ShowFont
        {
            get { return (Font)this["ShowFont"]; }
            set { this["ShowFont"] = value; }
        }
    }
}
