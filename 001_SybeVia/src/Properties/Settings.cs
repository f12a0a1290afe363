/*
 * Typed user-scoped settings built on ApplicationSettingsBase. Each property reads and writes the
 * base indexer under its own name, and when no stored value exists, the attribute's text is
 * converted to the property's type. One synchronized instance is shared through Default, and
 * before each save OnSettingsSaving touches every property so that all of them are written. The
 * link values are all strings, the window colours are Color, the font is a Font and the switches
 * are bool.
 */
namespace SybeVia.Properties {

    /// <summary>
    /// The user's settings (user.config): the link, the last order, the line ending, the colours
    /// and font of the window, and the ASK and HID ACK switches.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that its members lock on access; it is built once,
        /// when the class is first used, and Default hands every caller this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting that was neither read nor assigned since the start as an empty
        /// value (a colour then loads as Color.Empty, the delay as ""); assigning each one to
        /// itself before saving keeps its value.
        /// </summary>
        protected override void OnSettingsSaving(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Properties lists every declared setting; reading through the indexer loads the
            // value, and assigning it back marks it as set, so the save writes it.
            foreach (global::System.Configuration.SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            // This is called after the loop so that the base save sees every value already
            // assigned.
            base.OnSettingsSaving(sender, e);
        }

        /// <summary>
        /// Each property name must match the indexer key in its getter and setter; a mismatch would
        /// store and read a different setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UART(VCP)")]
        public string My_Interface {
            get { return ((string)(this["My_Interface"])); }
            set { this["My_Interface"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string My_rCommPort {
            get { return ((string)(this["My_rCommPort"])); }
            set { this["My_rCommPort"] = value; }
        }

        /// <summary>
        /// This is stored as text, like the other link values, and a reader converts it, for
        /// example "115200" to 115200.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("115200")]
        public string My_rBaudrate {
            get { return ((string)(this["My_rBaudrate"])); }
            set { this["My_rBaudrate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string My_rParity {
            get { return ((string)(this["My_rParity"])); }
            set { this["My_rParity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8 Bits")]
        public string My_rDataBit {
            get { return ((string)(this["My_rDataBit"])); }
            set { this["My_rDataBit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 stop bit")]
        public string My_rStopBit {
            get { return ((string)(this["My_rStopBit"])); }
            set { this["My_rStopBit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OFF")]
        public string My_rFlowControl {
            get { return ((string)(this["My_rFlowControl"])); }
            set { this["My_rFlowControl"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public string My_rDelay {
            get { return ((string)(this["My_rDelay"])); }
            set { this["My_rDelay"] = value; }
        }

        /// <summary>
        /// My_rVID and My_rPID default to the same text; because they are strings, any parsing is
        /// left to the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("273")]
        public string My_rVID {
            get { return ((string)(this["My_rVID"])); }
            set { this["My_rVID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("273")]
        public string My_rPID {
            get { return ((string)(this["My_rPID"])); }
            set { this["My_rPID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string My_Order {
            get { return ((string)(this["My_Order"])); }
            set { this["My_Order"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CRLF")]
        public string MyAddEnd {
            get { return ((string)(this["MyAddEnd"])); }
            set { this["MyAddEnd"] = value; }
        }

        /// <summary>
        /// The colour defaults are colour names converted by the type's converter; ColorFont's
        /// Default button sets the same Black, Lime and Yellow.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color My_BackColor {
            // The cast unboxes the stored value and fails if that value is not a Color.
            get { return ((global::System.Drawing.Color)(this["My_BackColor"])); }
            set { this["My_BackColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color My_SendColor {
            get { return ((global::System.Drawing.Color)(this["My_SendColor"])); }
            set { this["My_SendColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color My_ReadColor {
            get { return ((global::System.Drawing.Color)(this["My_ReadColor"])); }
            set { this["My_ReadColor"] = value; }
        }

        /// <summary>
        /// The text "Tahoma, 12pt" converts to the same font that ColorFont's Default button builds
        /// with new Font("Tahoma", 12).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tahoma, 12pt")]
        public global::System.Drawing.Font My_Font {
            // The getter returns the stored Font object itself, and ColorFont assigns it straight
            // to its font button.
            get { return ((global::System.Drawing.Font)(this["My_Font"])); }
            set { this["My_Font"] = value; }
        }

        /// <summary>
        /// "False" converts to false, so both switches start off until they are assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool My_ASK_S {
            get { return ((bool)(this["My_ASK_S"])); }
            set { this["My_ASK_S"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool My_HID_ACK {
            get { return ((bool)(this["My_HID_ACK"])); }
            set { this["My_HID_ACK"] = value; }
        }
    }
}
