/*
 * Keeps the program's user-scoped settings in one shared, synchronized ApplicationSettingsBase
 * object reached through Default. Each property reads and writes its value through the base
 * indexer by its own name, so the string in the getter and setter must match the property name
 * exactly, and the getter casts the stored object back to the property's type. Until a value has
 * been saved, it comes from the DefaultSettingValueAttribute text, which the settings system
 * converts to the property type: numbers, True/False, a font description or a color name. Save
 * reassigns every property to itself and then lets the base class write user.config.
 */
namespace BrideTo.Properties {
    /// <summary>
    /// The program's user settings (user.config), shared by every window; Save() keeps them for the next start.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// Built once, when the class is first used; Synchronized wraps it so that reads and writes
        /// from different threads are thread-safe, and every window works on this one instance, so
        /// a change made in one window is seen by the others before any Save.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());
        /// <summary>
        /// Callers use Settings.Default and not new Settings(); a second instance would keep its
        /// own copies of the values, so changes made through it would not show up here.
        /// </summary>
        public static Settings Default {
            get { return defaultInstance; }
        }
        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back as
        /// a null font or Color.Empty: each one is assigned its own value first, so every value is written.
        /// </summary>
        public override void Save() {
            // Properties lists every setting declared in this class, so a property added below is
            // covered without changing the loop; the loop has to run before base.Save(), which
            // writes only what has been stored by then.
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // Writes the user-scoped values to user.config; the setters alone persist nothing, so
            // a value set without a later Save is gone when the program ends.
            base.Save();
        }
        /// <summary>
        /// Default 200 selects the "New" line whose setting tables OBJ_Parameter holds; as a byte
        /// it can only keep 0 to 255.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public byte Run_LineType {
            get { return ((byte)(this["Run_LineType"])); }
            set { this["Run_LineType"] = value; }
        }
        /// <summary>
        /// Starts as the text "New", matching the default line type above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("New")]
        public string Run_LineMode {
            get { return ((string)(this["Run_LineMode"])); }
            set { this["Run_LineMode"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte Language {
            get { return ((byte)(this["Language"])); }
            set { this["Language"] = value; }
        }
        /// <summary>
        /// Connection settings from here to Sys_rFlowControl start as interface 0 on COM1 at 9600
        /// baud with parity "None"; parity is kept as text, while data bit, stop bit and flow
        /// control are bytes with defaults 1, 0 and 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte Sys_rInterface {
            get { return ((byte)(this["Sys_rInterface"])); }
            set { this["Sys_rInterface"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string Sys_rCommPort {
            get { return ((string)(this["Sys_rCommPort"])); }
            set { this["Sys_rCommPort"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public int Sys_rBaudrate {
            get { return ((int)(this["Sys_rBaudrate"])); }
            set { this["Sys_rBaudrate"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string Sys_rParity {
            get { return ((string)(this["Sys_rParity"])); }
            set { this["Sys_rParity"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte Sys_rDataBit {
            get { return ((byte)(this["Sys_rDataBit"])); }
            set { this["Sys_rDataBit"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte Sys_rStopBit {
            get { return ((byte)(this["Sys_rStopBit"])); }
            set { this["Sys_rStopBit"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte Sys_rFlowControl {
            get { return ((byte)(this["Sys_rFlowControl"])); }
            set { this["Sys_rFlowControl"] = value; }
        }
        /// <summary>
        /// One delay per connection kind by name, RS232, USB and PS2, defaulting to 10, 3 and 3;
        /// they are ints and no range is checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Sys_rDelayRS232 {
            get { return ((int)(this["Sys_rDelayRS232"])); }
            set { this["Sys_rDelayRS232"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int Sys_rDelayUSB {
            get { return ((int)(this["Sys_rDelayUSB"])); }
            set { this["Sys_rDelayUSB"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int Sys_rDelayPS2 {
            get { return ((int)(this["Sys_rDelayPS2"])); }
            set { this["Sys_rDelayPS2"] = value; }
        }
        /// <summary>
        /// Booleans are read from the texts "True" and "False"; both detection flags start off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Sys_AutoDetection {
            get { return ((bool)(this["Sys_AutoDetection"])); }
            set { this["Sys_AutoDetection"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunAutoBluetooth {
            get { return ((bool)(this["RunAutoBluetooth"])); }
            set { this["RunAutoBluetooth"] = value; }
        }
        /// <summary>
        /// The path settings from here to DefinitionHelp start empty, except Sys_BackRunZALRIVO,
        /// which starts as "New", and Sys_SaveTextPath, which starts as a bare file name with no
        /// folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sys_UpdatePath {
            get { return ((string)(this["Sys_UpdatePath"])); }
            set { this["Sys_UpdatePath"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("New")]
        public string Sys_BackRunZALRIVO {
            get { return ((string)(this["Sys_BackRunZALRIVO"])); }
            set { this["Sys_BackRunZALRIVO"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Test.txt")]
        public string Sys_SaveTextPath {
            get { return ((string)(this["Sys_SaveTextPath"])); }
            set { this["Sys_SaveTextPath"] = value; }
        }
        /// <summary>
        /// SaveParameter shows this path in its text box for Cloning Mode and Match and stores the
        /// box back here only when OK is pressed with the file choice; it reaches disk only with a
        /// later Save().
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sys_MatchPath {
            get { return ((string)(this["Sys_MatchPath"])); }
            set { this["Sys_MatchPath"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sys_RTF_Path {
            get { return ((string)(this["Sys_RTF_Path"])); }
            set { this["Sys_RTF_Path"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QR_TFC_Path {
            get { return ((string)(this["QR_TFC_Path"])); }
            set { this["QR_TFC_Path"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefinitionHelp {
            get { return ((string)(this["DefinitionHelp"])); }
            set { this["DefinitionHelp"] = value; }
        }
        /// <summary>
        /// Font defaults are parsed from descriptions such as "Arial, 11pt, style=Bold" by the Font
        /// type converter; the getter hands out the stored Font object itself.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 11pt, style=Bold")]
        public global::System.Drawing.Font Sys_MenuFont {
            get { return ((global::System.Drawing.Font)(this["Sys_MenuFont"])); }
            set { this["Sys_MenuFont"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 9pt")]
        public global::System.Drawing.Font Sys_UsuallyFont {
            get { return ((global::System.Drawing.Font)(this["Sys_UsuallyFont"])); }
            set { this["Sys_UsuallyFont"] = value; }
        }
        /// <summary>
        /// Main window layout defaults: 640 by 480, splitter distance 175 and two panel widths of
        /// 220, all ints with no range check.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("640")]
        public int MainWidth {
            get { return ((int)(this["MainWidth"])); }
            set { this["MainWidth"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("480")]
        public int MainHeight {
            get { return ((int)(this["MainHeight"])); }
            set { this["MainHeight"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("175")]
        public int MainSplitterDistance {
            get { return ((int)(this["MainSplitterDistance"])); }
            set { this["MainSplitterDistance"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("220")]
        public int MainPropertyWidth {
            get { return ((int)(this["MainPropertyWidth"])); }
            set { this["MainPropertyWidth"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("220")]
        public int MainParameterWidth {
            get { return ((int)(this["MainParameterWidth"])); }
            set { this["MainParameterWidth"] = value; }
        }
        /// <summary>
        /// Toolbar, status bar and prompt flags all start True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sys_Toolbar {
            get { return ((bool)(this["Sys_Toolbar"])); }
            set { this["Sys_Toolbar"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sys_StatusBar {
            get { return ((bool)(this["Sys_StatusBar"])); }
            set { this["Sys_StatusBar"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sys_Prompt {
            get { return ((bool)(this["Sys_Prompt"])); }
            set { this["Sys_Prompt"] = value; }
        }
        /// <summary>
        /// Test display defaults: Arial 12pt, White back and Black fore, read from their names by
        /// the Color converter, and type 0; Color is a struct, so the color getters return copies.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 12pt")]
        public global::System.Drawing.Font TestShowFont {
            get { return ((global::System.Drawing.Font)(this["TestShowFont"])); }
            set { this["TestShowFont"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color TestShowBack {
            get { return ((global::System.Drawing.Color)(this["TestShowBack"])); }
            set { this["TestShowBack"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color TestShowFore {
            get { return ((global::System.Drawing.Color)(this["TestShowFore"])); }
            set { this["TestShowFore"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte TestShowType {
            get { return ((byte)(this["TestShowType"])); }
            set { this["TestShowType"] = value; }
        }
    }
}
