/*
 * Keeps the serial port texts, a file path and a bool flag for each user through
 * ApplicationSettingsBase. Each property reads and writes its value by name through the base
 * indexer. The text in its DefaultSettingValue attribute is used until a value has been saved.
 */
using System.Configuration;

namespace Uart_Ymode.Properties
{
    /// <summary>
    /// User settings, saved when the main window closes. The port values keep the text that the
    /// CommPort dialog shows, e.g. "115200", "None", "8 Bits", "1 stop bit", and a delay of "15".
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so its members can be used from more than one
        /// thread, and every caller shares this object.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("COM1")]
        public string My_rCommPort { get { return (string)this["My_rCommPort"]; } set { this["My_rCommPort"] = value; } }

        [UserScopedSetting, DefaultSettingValue("115200")]
        public string My_rBaudrate { get { return (string)this["My_rBaudrate"]; } set { this["My_rBaudrate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("None")]
        public string My_rParity { get { return (string)this["My_rParity"]; } set { this["My_rParity"] = value; } }

        [UserScopedSetting, DefaultSettingValue("8 Bits")]
        public string My_rDataBit { get { return (string)this["My_rDataBit"]; } set { this["My_rDataBit"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1 stop bit")]
        public string My_rStopBit { get { return (string)this["My_rStopBit"]; } set { this["My_rStopBit"] = value; } }

        /// <summary>
        /// Kept as text, as typed in the timeout box, so a reader has to parse it before use.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("15")]
        public string My_rDelay { get { return (string)this["My_rDelay"]; } set { this["My_rDelay"] = value; } }

        /// <summary>
        /// The empty default means no file path has been saved yet.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string My_FilePath { get { return (string)this["My_FilePath"]; } set { this["My_FilePath"] = value; } }

        /// <summary>
        /// The default text "True" is converted to the bool true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool My_ShowMeg { get { return (bool)this["My_ShowMeg"]; } set { this["My_ShowMeg"] = value; } }
    }
}
