using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BrideTo
{
    public partial class MyParameter
    {
        #region public static
        public static bool blProgramRun = false;
        /// <summary>
        /// Five rows of 515 settings. Row 0 holds the defaults from ScannerDefault. Row 3 picks the
        /// edit format at 256 and, on the older lines, holds the six Swiss QR group modes at 506 to
        /// 511.
        /// </summary>
        public static byte[,] BarcodeSetTable = new byte[5, 515];
        public static ToolStripStatusLabel LineMessage;
        public static string ProgramPlace;
        /// <summary>
        /// One text per index, read by position. LoadEnglish fills 287 texts (0 to 286).
        /// </summary>
        public static string[] LanguageCollectStr;
        public static byte CheckTableState = 0;
        public static short CheckTab_Place;
        public static short CheckTab_Index;
        public static byte TreeItemNumber = 0;
        public static string EditFormatStr;
        public static short EditFormatShow;
        public static bool blProgramUpdate = false;
        public static byte bRunType = 0;
        /// <summary>
        /// Set when settings change without being saved; EditQR_Format's OK sets it.
        /// </summary>
        public static bool blSaveFile = false;
        public static string TreeItemName;
        public static ComboBox ObjComboBox;
        public static TextBox ObjTextBox;
        public static NumericUpDown Obj_NUD_Minute;
        public static NumericUpDown Obj_NUD_Sec;
        public static Label Obj_LabelShow;
        public static Button Obj_ButtonExit;
        public static byte bObj_RunType = 0;
        #endregion

        #region public static void CheckDriverPS2
        // WinAPI宣告：判斷系統是否為 64 位元
        #region 
        [DllImport("kernel32")]
        private static extern bool IsWow64Process(IntPtr hProcess, out bool isWow64);

        // WinAPI宣告：取得目前 process handle
        [DllImport("kernel32")]
        private static extern IntPtr GetCurrentProcess();

        // WinAPI宣告：取得指定 module handle
        [DllImport("kernel32")]
        private static extern IntPtr GetModuleHandle(string moduleName);

        // WinAPI宣告：取得指定 module 中指定函式的記憶體位址
        [DllImport("kernel32")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string methodName);

        /// <summary>
        /// 判斷目前的 process 是否在 64 bits 的模式
        /// </summary>
        private static bool Is64BitProcess
        {
            // Pointers are 8 bytes only in a 64-bit process.
            get { return IntPtr.Size == 8; }
        }

        /// <summary>
        /// 判斷目前作業系統是否為 64 位元
        /// </summary>
        public static bool Is64BitOperatingSystem
        {
            get
            {
                // A 64-bit process can only run on a 64-bit system.
                if (Is64BitProcess == true)
                {
                    return (true);
                }
                else
                {
                    bool result;
                    // A 32-bit process on a 64-bit system runs under WOW64. IsWow64Process is
                    // looked up first because calling it where it is missing throws
                    // EntryPointNotFoundException; && keeps the call from running in that case.
                    return (ModuleContainsFunction("kernel32.dll", "IsWow64Process") && IsWow64Process(GetCurrentProcess(), out result) && result);
                }
            }
        }

        // 取得 module 中的某個函式是否存在
        private static bool ModuleContainsFunction(string moduleName, string methodName)
        {
            // GetModuleHandle does not load the module, so a module that is not loaded gives no
            // handle and false.
            IntPtr moduleHandle = GetModuleHandle(moduleName);
            if (moduleHandle != IntPtr.Zero)
                return (GetProcAddress(moduleHandle, methodName) != IntPtr.Zero);
            else
                return (false);
        }
        #endregion

        /// <summary>
        /// Sets ProgramPlace, which every Picture, Language, Help and Driver path builds on, so it
        /// has to run before them. When wjkbwriter.sys is missing from that folder, the copy from
        /// Driver matching the system's bitness is copied in.
        /// </summary>
        public static void CheckDriverPS2()
        {
            string FileSource, FilePath;

            // Follows the working directory the program was started in.
            ProgramPlace = Environment.CurrentDirectory;

            FilePath = ProgramPlace + "\\wjkbwriter.sys";

            if (!File.Exists(FilePath))
            {

                if (Is64BitOperatingSystem == true)
                {

                    FileSource = ProgramPlace + "\\Driver\\wjkbwriter_64.sys";
                    // File.Copy throws when the Driver file is missing.
                    File.Copy(FileSource, FilePath, true);
                }

                else
                {

                    FileSource = ProgramPlace + "\\Driver\\wjkbwriter_32.sys";
                    File.Copy(FileSource, FilePath, true);
                }

                Application.DoEvents();
                // Pauses one second after the copy, with pending window messages handled just
                // before.
                Thread.Sleep(1000);

            }
        }

        #endregion

        #region 程式已執行 public static bool RunedProgram
        /// <summary>
        /// True when another process with this program's name is running; the result is also kept
        /// in blProgramRun.
        /// </summary>
        public static bool RunedProgram
        {
            get
            {
                string temp = Process.GetCurrentProcess().MainModule.ModuleName;
                // "App.exe" gives "App", the form that GetProcessesByName looks for.
                string processName = Path.GetFileNameWithoutExtension(temp);
                Process[] Runed = Process.GetProcessesByName(processName);
                // This process is in the list itself, so more than one means another copy is
                // running.
                if (Runed.Length > 1)
                {
                    blProgramRun = true;
                }
                else blProgramRun = false;

                return blProgramRun;
            }
        }
        #endregion 程式已執行 public static bool RunedProgram

        #region 取得檔名 public string GetFileName

        /// <summary>
        /// Returns the text after the last backslash: "C:\Help\My.chm" gives "My.chm". Gives "" for
        /// an empty path, a path with no backslash after index 0, or a path ending in a backslash.
        /// </summary>
        public static string GetFileName(string fPath)
        {
            string Str = "";
            if (fPath.Length > 0)
            {

                for (var i = (fPath.Length - 1); i > 0; i--)
                {
                    if (fPath.Substring(i, 1) == "\\")
                    {

                        Str = fPath.Substring((i + 1), fPath.Length - (i + 1));
                        break;
                    }
                }
            }

            return Str;
        }                          
        #endregion

        #region 檢查檔案讀寫狀態1
        /// <summary>
        /// Returns 0 when the path fits FileMode, 1 when it is too short or ends in a backslash, 2
        /// when there is no dot four characters from the end, and 3 when the extension is not the
        /// mode's (0 ".bin", 2 ".rtf", 3 ".txt"). A mode above 3 checks only for 1 and 2.
        /// </summary>
        public static byte CheckFile(string fPath, byte FileMode)
        {
            string FileExt;


            // "a.bin" is the shortest name with a four-character extension.
            if (fPath.Length < 5)
                return (1);



            if (fPath.Substring((fPath.Length - 1), 1) == "\\")
                return (1);


            // "x.txt" passes; "x.jpeg" gives 2.
            if (fPath.Substring((fPath.Length - 4), 1) != ".")
                return (2);


            FileExt = fPath.Substring((fPath.Length - 4), 4);


            if (FileMode == 0)
            {

                // Compared without case, so "A.BIN" passes.
                if (FileExt.ToLower() != ".bin")
                    return (3);
            }


            else if (FileMode == 1)
            {

                if (FileExt.ToLower() != ".zalrivo")
                    return (3);
            }


            // Not chained to the tests above, but the modes exclude each other, so only one test
            // applies.
            if (FileMode == 2)
            {

                if (FileExt.ToLower() != ".rtf")
                    return (3);
            }


            if (FileMode == 3)
            {

                if (FileExt.ToLower() != ".txt")
                    return (3);
            }

            return (0);
        }
        #endregion

        #region 讀取語言
        // 讀取語言
        public static bool LoadLanguage()
        {
            string LanguagePath;


            // 1 is the user's own Definition.txt, 2 Traditional, 3 Japanese, and any other value
            // English.
            byte Language = Properties.Settings.Default.Language;


            if (Language == 1)
            {

                LanguagePath = ProgramPlace + "\\Language\\Definition.txt";
            }


            else if (Language == 2)
            {

                LanguagePath = ProgramPlace + "\\Language\\Traditional.txt";
            }

            else if (Language == 3)
            {

                LanguagePath = ProgramPlace + "\\Language\\Japanese.txt";
            }

            else
            {

                LanguagePath = ProgramPlace + "\\Language\\English.txt";
            }


            if (File.Exists(LanguagePath))
            {

                // Read in the system code page, so the files have to be saved in it.
                LanguageCollectStr = File.ReadAllLines(LanguagePath, Encoding.Default);
                // Lines are used up to index 286, so at least 287 are needed. On false, the short
                // file's lines are already in LanguageCollectStr.
                if (LanguageCollectStr.Length > 286)
                {
                    return (true);
                }
            }

            return (false);
        }
        #endregion

        #region public void LoadEnglish
        /// <summary>
        /// Fills the 287 built-in English texts and writes them to Language\English.txt, replacing
        /// that file. Other language files must keep this line order, because every screen reads a
        /// text by its index.
        /// </summary>
        public static void LoadEnglish()
        {
            LanguageCollectStr = new string[287];

            // "(&S)" gives the menu shortcut: GetShortcut reads "&S" and DelText cuts it off.
            LanguageCollectStr[0] = "Save-Exit (&S)";
            LanguageCollectStr[1] = "Layout (&L)";
            LanguageCollectStr[2] = "Item (&I)";
            LanguageCollectStr[3] = "Prompt (&P)";
            LanguageCollectStr[4] = "Message (&M)";

            LanguageCollectStr[5] = "Title";
            LanguageCollectStr[6] = "Edit";
            LanguageCollectStr[7] = "Menu Font";
            LanguageCollectStr[8] = "Usualness Font";
            LanguageCollectStr[9] = "Default Workplace";
            LanguageCollectStr[10] = "Window-Width";
            LanguageCollectStr[11] = "Window-Height";
            LanguageCollectStr[12] = "Setting User Definition";
            LanguageCollectStr[13] = "Setting the Help file path";
            LanguageCollectStr[14] = "Japanese";
            LanguageCollectStr[15] = "Reserved";

            LanguageCollectStr[16] = "System (&E)";
            LanguageCollectStr[17] = "Communication (&C)";
            // Also the title of FlashSuccess.
            LanguageCollectStr[18] = "Firmware Upgrade";
            LanguageCollectStr[19] = "Workplace";
            LanguageCollectStr[20] = "Exit (&X)";

            LanguageCollectStr[21] = "Operation (&O)";
            LanguageCollectStr[22] = "Load (&L)";
            LanguageCollectStr[23] = "Save (&S)";
            LanguageCollectStr[24] = "Print (&P)";
            LanguageCollectStr[25] = "Reset";
            LanguageCollectStr[26] = "Update";
            LanguageCollectStr[27] = "Retrieve";
            LanguageCollectStr[28] = "Match";

            LanguageCollectStr[29] = "View (&V)";
            LanguageCollectStr[30] = "Setting Window";
            LanguageCollectStr[31] = "Diversity Window";
            LanguageCollectStr[32] = "Test Window";
            LanguageCollectStr[33] = "Usualness";
            LanguageCollectStr[34] = "Symbologies";
            LanguageCollectStr[35] = "Data Editing";

            LanguageCollectStr[36] = "Tools (&T)";
            LanguageCollectStr[37] = "Help";
            LanguageCollectStr[38] = "Language";
            LanguageCollectStr[39] = "Toolbar";
            LanguageCollectStr[40] = "Status Bar";
            LanguageCollectStr[41] = "Prompt Text";
            LanguageCollectStr[42] = "About (Web)";

            LanguageCollectStr[43] = "English";
            LanguageCollectStr[44] = "Traditional Chinese";
            LanguageCollectStr[45] = "User Defined";

            LanguageCollectStr[46] = "Property";
            LanguageCollectStr[47] = "Parameter";
            LanguageCollectStr[48] = "End Program";

            LanguageCollectStr[49] = "Communication Setting";

            LanguageCollectStr[50] = "Scanner Firmware Upgrade";

            LanguageCollectStr[51] = "Check diversity (Cloning Mode)";
            LanguageCollectStr[52] = "Test the Scanner for reading";

            LanguageCollectStr[53] = "Load Parameters";
            LanguageCollectStr[54] = "Save Parameters";
            LanguageCollectStr[55] = "Print Parameters";
            LanguageCollectStr[56] = "Reset Parameters";
            LanguageCollectStr[57] = "Update Scanner Parameters";
            LanguageCollectStr[58] = "Retrieve Scanner Parameters";
            LanguageCollectStr[59] = "Match Parameters";

            LanguageCollectStr[60] = "Advanced Item";
            LanguageCollectStr[61] = "Clear All (&C)";
            LanguageCollectStr[62] = "Delete (&D)";
            LanguageCollectStr[63] = "Next (&N)";
            LanguageCollectStr[64] = "Back (&B)";
            LanguageCollectStr[65] = "Enable All (&E)";
            LanguageCollectStr[66] = "Disable All (&D)";
            LanguageCollectStr[67] = "Browse File (&B)";

            LanguageCollectStr[68] = "Auto Detection";
            LanguageCollectStr[69] = "Update Type";
            LanguageCollectStr[70] = "Firmware File Path";

            LanguageCollectStr[71] = "Save as...";
            LanguageCollectStr[72] = "a Bin file";
            LanguageCollectStr[73] = "a Text file";

            LanguageCollectStr[74] = "Select an action...";

            LanguageCollectStr[75] = "Undo All Changes";
            LanguageCollectStr[76] = "Reset Current Parameters to Default";
            LanguageCollectStr[77] = "Reset Scanner Parameters to Default";
            LanguageCollectStr[78] = "Match the scanner with...";
            LanguageCollectStr[79] = "Current Parameters";
            LanguageCollectStr[80] = "Designate the file";
            LanguageCollectStr[81] = "compared with Default";
            LanguageCollectStr[82] = "compared with a *.zalrivo file";

            LanguageCollectStr[83] = "Home (&H)";
            LanguageCollectStr[84] = "Open (&O)";
            LanguageCollectStr[85] = "Default (&D)";
            LanguageCollectStr[86] = "Display (&D)";
            LanguageCollectStr[87] = "Clear";
            LanguageCollectStr[88] = "Control out-port";
            LanguageCollectStr[89] = "Show Font";
            LanguageCollectStr[90] = "Background Color";
            LanguageCollectStr[91] = "Font Color";
            LanguageCollectStr[92] = "Hex (16) Display";
            LanguageCollectStr[93] = "Dec (10) Display";
            LanguageCollectStr[94] = "Modify";

            LanguageCollectStr[95] = "Save the current parameters?";

            LanguageCollectStr[96] = "Items are listed on the left window; editable parameters are shown on the right window.";
            LanguageCollectStr[97] = "For more information, please refer to Help file (F1).";
            LanguageCollectStr[98] = "In general settings, user can configure all the main operational settings.";
            LanguageCollectStr[99] = "There are 18 sub-items regarding most main barcode symbologies advanced settings available for configuration.";
            LanguageCollectStr[100] = "Data Editing allows user to define up to 3 blocks and 5 additionals out of an output data.";
            LanguageCollectStr[101] = "Fundamental general settings. Advanced Item enables more options that are";
            LanguageCollectStr[102] = "Beep tone and keyboard timing.";
            LanguageCollectStr[103] = "Keyboard settings.";
            LanguageCollectStr[104] = "Communication Protocol.";
            LanguageCollectStr[105] = "Other general settings. Advanced Item enabled more options that are";
            LanguageCollectStr[106] = " barcode symbology advanced settings.";
            LanguageCollectStr[107] = "Data Editing status.";
            LanguageCollectStr[108] = " definition.";
            LanguageCollectStr[109] = "Additional data.";
            LanguageCollectStr[110] = "The order of blocks and additionals in an output data. At least one barcode symbology has to be selected as Code Type and at least one Block or Additional has to be chosen as Output Sequence. Otherwise Data Editing will not come into effect.";
            LanguageCollectStr[111] = " only supported by certain models.";
            LanguageCollectStr[112] = "The description for each item is shown in this box when the focus is placed upon it.";
            LanguageCollectStr[113] = "You may edit the parameters on the right window by double-clicking on the desired one.";
            LanguageCollectStr[114] = "To edit the parameters, please enable a Format in the Format Setting section first.";

            LanguageCollectStr[115] = "Computer type. Notebook PC is locked to USB Interface.";
            LanguageCollectStr[116] = "Interface selection. Please tick the checkbox of Advanced Item to enable more options.";
            LanguageCollectStr[117] = "Reading Mode selection. To select Auto-Sensing Mode, please click the checkbox of Advanced Item first.";
            LanguageCollectStr[118] = "The time interval between the last scan and the automatic deactivation of LED light in Auto-Sensing Mode.";
            LanguageCollectStr[119] = "The time interval between two consecutive scans on the SAME barcode in Auto-Sensing Mode."; ;
            LanguageCollectStr[120] = "Supplement light(blue LED) status in Auto-Sensing Mode.";
            LanguageCollectStr[121] = "Magnetic switch status on Autosense Stand in Auto-Sensing Mode.";
            LanguageCollectStr[122] = "The end character(s) of an output data.";
            LanguageCollectStr[123] = "Status of the length of a decoded barcode to be shown before every output data.";
            LanguageCollectStr[124] = "Status of Code ID to be shown before every output data.";
            LanguageCollectStr[125] = "Beep tone for good read.";
            LanguageCollectStr[126] = "Time interval between every two consecutive reads.";
            LanguageCollectStr[127] = "Time interval between every two consecutive characters in an output data.";
            LanguageCollectStr[128] = "Accuracy Adjustment assures a more reliable decoded output. The higher the value, the greater the accuracy.";
            LanguageCollectStr[129] = "When Capital Lock Mode is set to Auto, whether the keyboard CapsLock LED indicator is ON or OFF, output will be always the same as the original data of a barcode.";
            LanguageCollectStr[130] = "Status of numeric keypad mapping.";
            LanguageCollectStr[131] = "Keyboard mapping selection.";
            LanguageCollectStr[132] = "RS-232 communication ";
            LanguageCollectStr[133] = " status.";
            LanguageCollectStr[134] = " protocol message status in data transmission.";
            LanguageCollectStr[135] = "Timeout during Handshaking operation.";
            LanguageCollectStr[136] = "Status of Block Check Character in a transmission block to facilitate error detection.";
            LanguageCollectStr[137] = "Disabling Setup Code will turn the scanner into unprogrammable state and the scanner will not react to any setup barcode.";
            LanguageCollectStr[138] = "Preamble can be a prefix of up to 16 digits composed of alphanumeric characters/ function codes added to the beginning of an output data.";
            LanguageCollectStr[139] = "Postamble can be a suffix of up to 16 digits composed of alphanumeric characters/ function codes added to the end of an output data.";
            LanguageCollectStr[140] = "Status of negative label decoding capability.";
            LanguageCollectStr[141] = "Status of function keys mapping.";
            LanguageCollectStr[142] = "Status of Anti-sunlight function (for Toshiba CCD).";
            LanguageCollectStr[143] = " barcode symbology status.";
            LanguageCollectStr[144] = "Status of Check Digit Verification.";
            LanguageCollectStr[145] = " Check Digit status in an output data.";
            LanguageCollectStr[146] = " Start and Stop Characters status in an output data.";
            LanguageCollectStr[147] = " customized ID shown at the beginning of an output data when Set ID(as in Mode and Interface) is enabled.";
            LanguageCollectStr[148] = " the minimum length of barcode to be decoded.";
            LanguageCollectStr[149] = " the maximum length of barcode to be decoded.";
            LanguageCollectStr[150] = " Lead Digit status in an output data.";
            LanguageCollectStr[151] = " Last Digit status in an output data.";
            LanguageCollectStr[152] = " Start and Stop Characters Format.";
            LanguageCollectStr[153] = "Convert to ";
            LanguageCollectStr[154] = "Enable/ Disable ";
            LanguageCollectStr[155] = " Status of the insert character between the two coupling data.";
            LanguageCollectStr[156] = " Insert character between the two coupling data.";
            LanguageCollectStr[157] = " First or Last Digit suppressed.";
            LanguageCollectStr[158] = " Check Digit format.";
            LanguageCollectStr[159] = " output data format.";
            LanguageCollectStr[160] = " Lead Digit status in an output data.";
            LanguageCollectStr[161] = " Add-on supplement status in an output data.";
            LanguageCollectStr[162] = " Option of sending a space before add-on supplement.";
            LanguageCollectStr[163] = " Only decodes the barcode with add-on supplement. Need to enable Supplement altogether.";
            LanguageCollectStr[164] = "Decoding status of the UPC-E barcode of this format.";
            LanguageCollectStr[165] = " Code ID status.";
            LanguageCollectStr[166] = " FNC1 character status. Please customize FNC1 character altogether.";
            LanguageCollectStr[167] = " Customized FNC1 character. FNC1 character is located between Code ID and the output data.";
            LanguageCollectStr[168] = " Status of prefix number (01).";
            LanguageCollectStr[169] = " Status of Stacked/ Omnidirectional.";

            LanguageCollectStr[170] = "Force Data Editing status.(Optional) Once enabled, the scanner will only decode the barcode that fits the designated format.";
            LanguageCollectStr[171] = "Format status.(Required)";
            LanguageCollectStr[172] = "Clear the content of this format.";
            LanguageCollectStr[173] = "The position of the character(s) to be found in this format.(Optional)";
            LanguageCollectStr[174] = "The length of the character(s) to be found in this format.(Optional)";
            LanguageCollectStr[175] = "The character(s) to be found in this format.(Optional).";
            LanguageCollectStr[176] = "The length of this block.(Required)";
            LanguageCollectStr[177] = "The length of the character(s) to be found in this block.(Optional)";
            LanguageCollectStr[178] = "The character(s) to be found in this block.(Optional) Find Data Length has to be defined altogether.";
            LanguageCollectStr[179] = "Status of the found character(s) in this block.(Optional)";
            LanguageCollectStr[180] = " data in an output data.(Optional)";
            LanguageCollectStr[181] = "The barcode symbologies applied with Data Editing.(Required) Please double-click the parameter column to edit.";
            LanguageCollectStr[182] = "The order of Blocks and Additionals in an output data.(Required)";
            LanguageCollectStr[183] = "Please tick the checkbox of Advanced Item to enable more options.";
            LanguageCollectStr[184] = "Status of MCU Idle Mode.";
            LanguageCollectStr[185] = "The time period elapsed before the scanner enter the MCU Idle Mode.";
            LanguageCollectStr[186] = " the minimum length of barcode to which this format is applied.(Required)";
            LanguageCollectStr[187] = " the maximum length of barcode to which this format is applied.(Required) This value must be larger than the sum total of the maximum length of all the blocks combined.";

            LanguageCollectStr[188] = "reserve";
            LanguageCollectStr[189] = "reserve";
            LanguageCollectStr[190] = "Enable";
            LanguageCollectStr[191] = "Disable";
            // FlashSuccess shows this after entry 18.
            LanguageCollectStr[192] = "Successful";
            LanguageCollectStr[193] = "Failed";
            LanguageCollectStr[194] = "Changes are not allowed.";
            LanguageCollectStr[195] = "After changing the interface...";
            LanguageCollectStr[196] = "please reconnect the scanner and the host with an appropriate cable.";
            LanguageCollectStr[197] = "Also remember to change the commnumication settings before the next connection.";
            // FlashSuccess shows 198 to 201 as one block, one per line.
            LanguageCollectStr[198] = "Operating Procedure:";
            LanguageCollectStr[199] = "1. Unplug the cable from the scanner, and then plug it back to the scanner.";
            LanguageCollectStr[200] = "2. Click [Print] to print default barcode.";
            LanguageCollectStr[201] = "3. Scan the printed default barcode to update settings.";
            LanguageCollectStr[202] = "Exit";
            LanguageCollectStr[203] = "Exit Program?";
            LanguageCollectStr[204] = "Press <Yes> or <No>";
            LanguageCollectStr[205] = "Attention, please do not unplug scanner";
            LanguageCollectStr[206] = "while it is being programmed.";
            LanguageCollectStr[207] = "It may cause damage to the scanner.";
            LanguageCollectStr[208] = "Press < OK > or < Cancel >";
            LanguageCollectStr[209] = "Parameters unmatched. Do you want to update your scanner?";
            LanguageCollectStr[210] = ", please wait...";
            LanguageCollectStr[211] = "Connecting scanner...";
            LanguageCollectStr[212] = "Retrieving parameters from scanner...";
            LanguageCollectStr[213] = "Processing...";
            LanguageCollectStr[214] = "Programming scanner";
            LanguageCollectStr[215] = "No changes.";
            LanguageCollectStr[216] = "File name error.";
            LanguageCollectStr[217] = "File not found.";
            LanguageCollectStr[218] = "File content error.";
            LanguageCollectStr[219] = "File content unmatched.";
            LanguageCollectStr[220] = "Cannot open serial com port !";
            LanguageCollectStr[221] = "Cannot connect to scanner.";
            LanguageCollectStr[222] = "Connection failure.";
            LanguageCollectStr[223] = "Parity check digit error.";
            LanguageCollectStr[224] = "Communication interrupted.";

            LanguageCollectStr[225] = "Reset window layout to default?";
            LanguageCollectStr[226] = "Reset User-Defined Language to ";
            LanguageCollectStr[227] = "successful";

            LanguageCollectStr[228] = "Do you want to replace the whole content with a Default barcode?";

            LanguageCollectStr[229] = "ACK/ NAK signal status";

            LanguageCollectStr[230] = "RTS signal status";

            LanguageCollectStr[231] = "Bi-color LED light source settings for Bi-color models.";
            LanguageCollectStr[232] = "Laser aimer intensity settings for La+ser models.";
            LanguageCollectStr[233] = "The time interval before the activation of LED light for La+ser models.";
            LanguageCollectStr[234] = "Good read LED indicator settings.";
            LanguageCollectStr[235] = "Bi-color LED light source settings for La+ser models.";
            LanguageCollectStr[236] = "The time a scan stays active before it stops without a read.";
            LanguageCollectStr[237] = "The time interval before the LED light switches off automatically.";
            LanguageCollectStr[238] = "Trigger button control.";
            LanguageCollectStr[239] = "The time the light stays on in Flash Mode.";
            LanguageCollectStr[240] = "The time interval before scanning stops in Continuous Auto Off Mode.";
            LanguageCollectStr[241] = "The time interval before the SAME barcode can be read again.";
            LanguageCollectStr[242] = "Bluetooth profile used to connect to the host.";
            LanguageCollectStr[243] = "Batch Mode keeps scanned data in memory while the host is out of range and sends it once connected again.";
            LanguageCollectStr[244] = "Hotkey that shows or hides the on-screen keyboard of an iOS device.";
            LanguageCollectStr[245] = "The time without use before the scanner switches off (minutes:seconds).";
            LanguageCollectStr[246] = "PIN code asked for when pairing with the Serial Port Profile (SPP).";
            LanguageCollectStr[247] = "Name the scanner shows to Bluetooth hosts.";
            LanguageCollectStr[248] = "Maps the HT, CR and ESC characters in the output data to the Tab, Enter and Escape keys.";
            LanguageCollectStr[249] = "Status of the memory (batch) storage.";
            LanguageCollectStr[250] = "Status of the quantity entry for stored data.";
            LanguageCollectStr[251] = "Date format of the stored data.";
            LanguageCollectStr[252] = "Time format of the stored data.";
            LanguageCollectStr[253] = "Character placed between the fields of the stored data.";
            LanguageCollectStr[254] = "Order of the fields in the stored data.";
            LanguageCollectStr[255] = "The distance at which Auto-Sensing Mode starts reading.";
            LanguageCollectStr[256] = "This setting changes how the scanner talks to the host.";
            LanguageCollectStr[257] = "After the change, the current connection may stop working.";
            LanguageCollectStr[258] = "Check the communication settings before the next connection.";
            LanguageCollectStr[259] = "Press <OK> to continue.";
            LanguageCollectStr[260] = "Function keys are sent as key codes.";
            LanguageCollectStr[261] = "Only supported by keyboard interfaces.";
            LanguageCollectStr[262] = "data bits.";
            LanguageCollectStr[263] = "parity.";
            LanguageCollectStr[264] = "stop bits.";
            LanguageCollectStr[265] = "ACK/ NAK handshaking after each transmission.";
            LanguageCollectStr[266] = "Beep tone mode.";
            LanguageCollectStr[267] = "Vibration on a good read.";
            LanguageCollectStr[268] = "The time interval between two scans.";
            LanguageCollectStr[269] = "Extends EAN-8 to 13 digits by adding leading zeros.";
            LanguageCollectStr[270] = " Number System digit in an output data.";
            LanguageCollectStr[271] = "Reserved";
            LanguageCollectStr[272] = "Reserved";
            LanguageCollectStr[273] = "Reserved";
            LanguageCollectStr[274] = "Reserved";
            LanguageCollectStr[275] = "The time interval between two consecutive scans.";
            LanguageCollectStr[276] = "Sensitivity of the CCD sensor in Auto-Sensing Mode.";
            LanguageCollectStr[277] = "Status of the infrared sensor.";
            LanguageCollectStr[278] = "Number of digits used for the data length sent before the data.";
            LanguageCollectStr[279] = "Status of the Anti-sunlight function.";
            LanguageCollectStr[280] = "Good read LED indicator status.";
            LanguageCollectStr[281] = "Status of the message sent when no barcode is read.";
            LanguageCollectStr[282] = "Message sent when no barcode is read.";
            LanguageCollectStr[283] = "The time interval before Bypass Mode ends.";
            LanguageCollectStr[284] = "Reserved";
            LanguageCollectStr[285] = "Output format of ISBN barcodes.";
            // The last index; LoadLanguage needs lines up to here.
            LanguageCollectStr[286] = "No Timeout";

            string LanguagePath;

            LanguagePath = ProgramPlace + "\\Language\\English.txt";
            // Overwrites the file. The Language folder must exist, or WriteAllLines throws.
            File.WriteAllLines(LanguagePath, LanguageCollectStr, Encoding.Default);
        }
        #endregion

        #region public static string DelText 刪除字串
        /// <summary>
        /// Returns the text before the first "(" and the character before it: "Save (&amp;S)" gives
        /// "Save". Text without "(" comes back unchanged. A "(" as the first character throws,
        /// because Substring gets a length of -1.
        /// </summary>
        public static string DelText(string StrShow)
        {
            for (int i = 0; i < StrShow.Length; i++)
            {

                if (StrShow.Substring(i, 1) == "(")
                {
                    return (StrShow.Substring(0, (i - 1)));
                }
            }

            return (StrShow);
        }
        #endregion

        #region public static string GetShortcut 取得 Shortcut
        /// <summary>
        /// Returns the text inside the last bracket pair: "Save (&amp;S)" gives "&amp;S". Gives ""
        /// when there is no ")", when two ")" come before the "(", when the brackets are empty, or
        /// when the "(" is the first character. Text after the ")" is passed over.
        /// </summary>
        public static string GetShortcut(string StrShow)
        {
            byte BitMask = 0;

            for (var i = (StrShow.Length - 1); i > 0; i--)
            {
                if (StrShow.Substring(i, 1) == ")")
                {
                    if (BitMask > 0) return ("");
                    else BitMask++;
                }
                else if (StrShow.Substring(i, 1) == "(")
                {

                    if (BitMask < 2) return ("");
                    // BitMask counts the ")" plus the characters before it, so the inside is
                    // BitMask - 1 long: "&S" leaves BitMask at 3.
                    string Str = StrShow.Substring((i + 1), (BitMask - 1));
                    return (Str);
                }
                else
                {
                    if (BitMask > 0) BitMask++;
                }
            }
            return ("");
        }
        #endregion

        #region public static Keys GetKeyShortcut
        /// <summary>
        /// Takes letters and digits with or without "&amp;"; digits map to the number pad keys, not
        /// the top row. F1 to F12 only match as written. Anything else gives Keys.OemSemicolon.
        /// </summary>
        public static Keys GetKeyShortcut(string StrShow)
        {
            if (StrShow == "A" || StrShow == "&A") return Keys.A;
            if (StrShow == "B" || StrShow == "&B") return Keys.B;
            if (StrShow == "C" || StrShow == "&C") return Keys.C;
            if (StrShow == "D" || StrShow == "&D") return Keys.D;
            if (StrShow == "E" || StrShow == "&E") return Keys.E;
            if (StrShow == "F" || StrShow == "&F") return Keys.F;
            if (StrShow == "G" || StrShow == "&G") return Keys.G;
            if (StrShow == "H" || StrShow == "&H") return Keys.H;
            if (StrShow == "I" || StrShow == "&I") return Keys.I;
            if (StrShow == "J" || StrShow == "&J") return Keys.J;
            if (StrShow == "K" || StrShow == "&K") return Keys.K;
            if (StrShow == "L" || StrShow == "&L") return Keys.L;
            if (StrShow == "M" || StrShow == "&M") return Keys.M;
            if (StrShow == "N" || StrShow == "&N") return Keys.N;
            if (StrShow == "O" || StrShow == "&O") return Keys.O;
            if (StrShow == "P" || StrShow == "&P") return Keys.P;
            if (StrShow == "Q" || StrShow == "&Q") return Keys.Q;
            if (StrShow == "R" || StrShow == "&R") return Keys.R;
            if (StrShow == "S" || StrShow == "&S") return Keys.S;
            if (StrShow == "T" || StrShow == "&T") return Keys.T;
            if (StrShow == "U" || StrShow == "&U") return Keys.U;
            if (StrShow == "V" || StrShow == "&V") return Keys.V;
            if (StrShow == "X" || StrShow == "&X") return Keys.X;
            if (StrShow == "W" || StrShow == "&W") return Keys.W;
            if (StrShow == "Y" || StrShow == "&Y") return Keys.Y;
            if (StrShow == "Z" || StrShow == "&Z") return Keys.Z;

            if (StrShow == "F1") return Keys.F1;
            if (StrShow == "F2") return Keys.F2;
            if (StrShow == "F3") return Keys.F3;
            if (StrShow == "F4") return Keys.F4;
            if (StrShow == "F5") return Keys.F5;
            if (StrShow == "F6") return Keys.F6;
            if (StrShow == "F7") return Keys.F7;
            if (StrShow == "F8") return Keys.F8;
            if (StrShow == "F9") return Keys.F9;
            if (StrShow == "F10") return Keys.F10;
            if (StrShow == "F11") return Keys.F11;
            if (StrShow == "F12") return Keys.F12;

            if (StrShow == "0" || StrShow == "&0") return Keys.NumPad0;
            if (StrShow == "1" || StrShow == "&1") return Keys.NumPad1;
            if (StrShow == "2" || StrShow == "&2") return Keys.NumPad2;
            if (StrShow == "3" || StrShow == "&3") return Keys.NumPad3;
            if (StrShow == "4" || StrShow == "&4") return Keys.NumPad4;
            if (StrShow == "5" || StrShow == "&5") return Keys.NumPad5;
            if (StrShow == "6" || StrShow == "&6") return Keys.NumPad6;
            if (StrShow == "7" || StrShow == "&7") return Keys.NumPad7;
            if (StrShow == "8" || StrShow == "&8") return Keys.NumPad8;
            if (StrShow == "9" || StrShow == "&9") return Keys.NumPad9;

            return Keys.OemSemicolon;
        }
        #endregion

        #region public static void Create_tsmiObj
        /// <summary>
        /// SetFont 1 uses Sys_UsuallyFont. With Shortcut, it turns "(&amp;x)" into Shift+Alt+x, so
        /// "Save-Exit (&amp;S)" shows "Save-Exit" on Shift+Alt+S. Any other SetFont uses
        /// Sys_MenuFont and the text as is. A BmpName of "NULL" means no image.
        /// </summary>
        public static void Create_tsmiObj(ToolStripMenuItem ObjTSMI, int StrIndex, string BmpName, byte SetFont, bool Shortcut)
        {
            string ShortCutStr;
            if (SetFont == 1)
            {
                ObjTSMI.Font = Properties.Settings.Default.Sys_UsuallyFont;
                if (Shortcut == true)
                {
                    ShortCutStr = GetShortcut(LanguageCollectStr[StrIndex]);
                    if (ShortCutStr.Length > 0)
                    {
                   
                        // A text GetKeyShortcut does not know gives Shift+Alt+OemSemicolon.
                        ObjTSMI.ShortcutKeys = Keys.Shift | Keys.Alt | MyParameter.GetKeyShortcut(ShortCutStr);
                        ObjTSMI.Text = DelText(LanguageCollectStr[StrIndex]);
                    }
                    else ObjTSMI.Text = LanguageCollectStr[StrIndex];
                }
                else ObjTSMI.Text = LanguageCollectStr[StrIndex];
            }
            else
            {
                ObjTSMI.Font = Properties.Settings.Default.Sys_MenuFont;
                ObjTSMI.Text = LanguageCollectStr[StrIndex];
            }
            
            if (BmpName != "NULL")
            {
              
                string BmpPath = ProgramPlace + "\\Picture\\" + BmpName;
                // The file must exist under Picture; the Bitmap constructor throws otherwise.
                ObjTSMI.Image = new Bitmap(BmpPath, true);
            }
        }
        #endregion

        #region public static void Create_tsbObj

        public static void Create_tsbObj(ToolStripButton ObjTSB, int StrIndex, string BmpName)
        {
            // Toolbar buttons show the text only as their tooltip.
            ObjTSB.ToolTipText = LanguageCollectStr[StrIndex];
            if (BmpName != "NULL")
            {
                string BmpPath = ProgramPlace + "\\Picture\\" + BmpName;
                ObjTSB.Image = new Bitmap(BmpPath, true);
            }
        }
        #endregion


        #region public static Bool 表格核對
        /// <summary>
        /// True at the first index from 0 to 499 where rows Match and Check differ. 254, 255 and
        /// 500 to 514 are not compared, so the group modes at 506 to 511 never count.
        /// </summary>
        public static bool TableCheckState(byte Match, byte Check)
        {
            for (int i = 0; i < 500; i++)
            {
                if ((i != 254) && (i != 255))
                {
                    if (BarcodeSetTable[Match, i] != BarcodeSetTable[Check, i]) return true;
                }
            }
            return false;
        }
        #endregion

        #region public static void ScannerDefault 掃描器預設值

        /// <summary>
        /// Fills row 0 with the defaults for 0 to 512, then adds the 2D ones. Some defaults depend
        /// on Run_LineType (3 sets 23, 28 and 142; 0 sets 45; 1 sets 170; 4 sets 139 to 141) and on
        /// Sys_rInterface. 513 and 514 are not set here.
        /// </summary>
        public static void ScannerDefault()
        {
            int i;


            BarcodeSetTable[0, 0] = 213;
            BarcodeSetTable[0, 1] = 1;
            BarcodeSetTable[0, 2] = 48;
            BarcodeSetTable[0, 3] = 255;
            BarcodeSetTable[0, 4] = 255;
            BarcodeSetTable[0, 5] = 255;
            BarcodeSetTable[0, 6] = 255;
            BarcodeSetTable[0, 7] = 255;
            BarcodeSetTable[0, 8] = 255;
            BarcodeSetTable[0, 9] = 13;
            BarcodeSetTable[0, 10] = 0;
            BarcodeSetTable[0, 11] = 6;
            BarcodeSetTable[0, 12] = 48;
            BarcodeSetTable[0, 13] = 255;
            BarcodeSetTable[0, 14] = 255;
            BarcodeSetTable[0, 15] = 255;
            BarcodeSetTable[0, 16] = 255;
            BarcodeSetTable[0, 17] = 255;
            BarcodeSetTable[0, 18] = 5;
            BarcodeSetTable[0, 19] = 6;
            BarcodeSetTable[0, 20] = 48;
            BarcodeSetTable[0, 21] = 255;
            BarcodeSetTable[0, 22] = 255;
            if (Properties.Settings.Default.Run_LineType == 3) BarcodeSetTable[0, 23] = 5;
            else BarcodeSetTable[0, 23] = 4;
            BarcodeSetTable[0, 24] = 11;
            BarcodeSetTable[0, 25] = 48;
            BarcodeSetTable[0, 26] = 255;
            BarcodeSetTable[0, 27] = 255;
            if (Properties.Settings.Default.Run_LineType == 3) BarcodeSetTable[0, 28] = 5;
            else BarcodeSetTable[0, 28] = 4;
            BarcodeSetTable[0, 29] = 6;
            BarcodeSetTable[0, 30] = 48;
            BarcodeSetTable[0, 31] = 255;
            BarcodeSetTable[0, 32] = 255;
            BarcodeSetTable[0, 33] = 4;
            BarcodeSetTable[0, 34] = 6;
            BarcodeSetTable[0, 35] = 48;
            BarcodeSetTable[0, 36] = 255;
            BarcodeSetTable[0, 37] = 255;
            BarcodeSetTable[0, 38] = 4;
            BarcodeSetTable[0, 39] = 6;
            BarcodeSetTable[0, 40] = 48;
            BarcodeSetTable[0, 41] = 255;
            BarcodeSetTable[0, 42] = 255;
            BarcodeSetTable[0, 43] = 4;
            BarcodeSetTable[0, 44] = 6;
            if (Properties.Settings.Default.Run_LineType == 0) BarcodeSetTable[0, 45] = 32;
            else BarcodeSetTable[0, 45] = 48;
            BarcodeSetTable[0, 46] = 255;
            BarcodeSetTable[0, 47] = 255;
            BarcodeSetTable[0, 48] = 4;
            BarcodeSetTable[0, 49] = 6;
            BarcodeSetTable[0, 50] = 48;
            BarcodeSetTable[0, 51] = 255;
            BarcodeSetTable[0, 52] = 255;
            BarcodeSetTable[0, 53] = 0;
            BarcodeSetTable[0, 54] = 1;
            BarcodeSetTable[0, 55] = 48;
            BarcodeSetTable[0, 56] = 255;
            BarcodeSetTable[0, 57] = 255;
            BarcodeSetTable[0, 58] = 2;
            BarcodeSetTable[0, 59] = 1;
            BarcodeSetTable[0, 60] = 48;
            BarcodeSetTable[0, 61] = 255;
            BarcodeSetTable[0, 62] = 255;
            BarcodeSetTable[0, 63] = 135;
            BarcodeSetTable[0, 64] = 8;
            BarcodeSetTable[0, 65] = 255;
            BarcodeSetTable[0, 66] = 255;
            BarcodeSetTable[0, 67] = 7;
            BarcodeSetTable[0, 68] = 8;
            BarcodeSetTable[0, 69] = 255;
            BarcodeSetTable[0, 70] = 255;
            BarcodeSetTable[0, 71] = 7;
            BarcodeSetTable[0, 72] = 8;
            BarcodeSetTable[0, 73] = 255;
            BarcodeSetTable[0, 74] = 255;
            BarcodeSetTable[0, 75] = 15;
            BarcodeSetTable[0, 76] = 8;
            BarcodeSetTable[0, 77] = 255;
            BarcodeSetTable[0, 78] = 255;
            BarcodeSetTable[0, 79] = 0;
            BarcodeSetTable[0, 80] = 6;
            BarcodeSetTable[0, 81] = 48;
            BarcodeSetTable[0, 82] = 255;
            BarcodeSetTable[0, 83] = 255;
            BarcodeSetTable[0, 84] = 131;
            BarcodeSetTable[0, 85] = 0;
            BarcodeSetTable[0, 86] = 5;
            BarcodeSetTable[0, 87] = 48;
            BarcodeSetTable[0, 88] = 255;
            BarcodeSetTable[0, 89] = 255;
            BarcodeSetTable[0, 90] = 255;
            BarcodeSetTable[0, 91] = 255;
            BarcodeSetTable[0, 92] = 29;
            BarcodeSetTable[0, 93] = 8;
            BarcodeSetTable[0, 94] = 255;
            BarcodeSetTable[0, 95] = 255;
            BarcodeSetTable[0, 96] = 0;
            BarcodeSetTable[0, 97] = 255;
            BarcodeSetTable[0, 98] = 255;
            BarcodeSetTable[0, 99] = 8;
            BarcodeSetTable[0, 100] = 1;
            BarcodeSetTable[0, 101] = 74;
            BarcodeSetTable[0, 102] = 255;
            BarcodeSetTable[0, 103] = 255;
            BarcodeSetTable[0, 104] = 0;
            BarcodeSetTable[0, 105] = 0;
            // 106 to 121 and 123 to 138, sixteen bytes each, are set to 255, with 122 between them
            // set to 0.
            for (i = 106; i < 122; i++)
            {
                BarcodeSetTable[0, i] = 255;
            }
            BarcodeSetTable[0, 122] = 0;
            for (i = 123; i < 139; i++)
            {
                BarcodeSetTable[0, i] = 255;
            }
            // Tested before the interface, so Run_LineType 4 sets 139 to 141 whatever
            // Sys_rInterface is.
            if (Properties.Settings.Default.Run_LineType == 4)      
            {
                BarcodeSetTable[0, 139] = 0;
                BarcodeSetTable[0, 140] = 6;
                BarcodeSetTable[0, 141] = 2;
            }
            else if (Properties.Settings.Default.Sys_rInterface == 2)      
            {
                // 139 keeps an earlier 0 or 1, so here the default depends on what row 0 held
                // before.
                if (BarcodeSetTable[0, 139] > 1) BarcodeSetTable[0, 139] = 0;
                BarcodeSetTable[0, 140] = 0;
                BarcodeSetTable[0, 141] = 2;
            }
            else if (Properties.Settings.Default.Sys_rInterface == 1)   
            {
                BarcodeSetTable[0, 139] = 1;
                BarcodeSetTable[0, 140] = 5;
                BarcodeSetTable[0, 141] = 2;
            }
            else                   
            {
                BarcodeSetTable[0, 139] = 0;
                // 140 keeps an earlier 4; any other value becomes 1.
                if (Properties.Settings.Default.Run_LineType == 4) BarcodeSetTable[0, 140] = 6;
                else if (BarcodeSetTable[0, 140] != 4) BarcodeSetTable[0, 140] = 1;
                BarcodeSetTable[0, 141] = 3;
            }
            if (Properties.Settings.Default.Run_LineType == 3) BarcodeSetTable[0, 142] = 22;
            else BarcodeSetTable[0, 142] = 6;
            BarcodeSetTable[0, 143] = 19;
            BarcodeSetTable[0, 144] = 0;
            BarcodeSetTable[0, 145] = 0;
            BarcodeSetTable[0, 146] = 0;
            BarcodeSetTable[0, 147] = 0;
            BarcodeSetTable[0, 148] = 0;
            BarcodeSetTable[0, 149] = 32;
            BarcodeSetTable[0, 150] = 2;
            BarcodeSetTable[0, 151] = 0;
            BarcodeSetTable[0, 152] = 6;
            BarcodeSetTable[0, 153] = 0;
            BarcodeSetTable[0, 154] = 12;
            BarcodeSetTable[0, 155] = 170;
            BarcodeSetTable[0, 156] = 0;
            BarcodeSetTable[0, 157] = 255;
            BarcodeSetTable[0, 158] = 255;
            BarcodeSetTable[0, 159] = 0;
            BarcodeSetTable[0, 160] = 255;
            BarcodeSetTable[0, 161] = 1;
            BarcodeSetTable[0, 162] = 3;
            BarcodeSetTable[0, 163] = 5;
            BarcodeSetTable[0, 164] = 0;
            BarcodeSetTable[0, 165] = 1;
            BarcodeSetTable[0, 166] = 60;
            BarcodeSetTable[0, 167] = 60;
            BarcodeSetTable[0, 168] = 3;
            BarcodeSetTable[0, 169] = 0;
            if (Properties.Settings.Default.Run_LineType == 1) BarcodeSetTable[0, 170] = 3;
            else BarcodeSetTable[0, 170] = 0;
            BarcodeSetTable[0, 171] = 3;
            BarcodeSetTable[0, 172] = 30;
            BarcodeSetTable[0, 173] = 3;
            BarcodeSetTable[0, 174] = 0;
            BarcodeSetTable[0, 175] = 255;
            BarcodeSetTable[0, 176] = 9;
            BarcodeSetTable[0, 177] = 15;
            for (i = 178; i < 190; i++)
            {
                BarcodeSetTable[0, i] = 255;
            }
            BarcodeSetTable[0, 190] = 0;
            BarcodeSetTable[0, 191] = 9;
            BarcodeSetTable[0, 192] = 1;
            BarcodeSetTable[0, 193] = 44;
            BarcodeSetTable[0, 194] = 4;
            BarcodeSetTable[0, 195] = 1;
            BarcodeSetTable[0, 196] = 2;
            BarcodeSetTable[0, 197] = 3;
            BarcodeSetTable[0, 198] = 4;
            BarcodeSetTable[0, 199] = 0;
            BarcodeSetTable[0, 200] = 0;
            BarcodeSetTable[0, 201] = 0;
            for (i = 202; i < 223; i++)
            {
                BarcodeSetTable[0, i] = 255;
            }
            BarcodeSetTable[0, 223] = 170;
            BarcodeSetTable[0, 224] = 4;
            BarcodeSetTable[0, 225] = 49;
            BarcodeSetTable[0, 226] = 50;
            BarcodeSetTable[0, 227] = 51;
            BarcodeSetTable[0, 228] = 52;
            BarcodeSetTable[0, 229] = 0;
            BarcodeSetTable[0, 230] = 0;
            BarcodeSetTable[0, 231] = 0;
            BarcodeSetTable[0, 232] = 0;
            BarcodeSetTable[0, 233] = 16;
            BarcodeSetTable[0, 234] = 87;
            BarcodeSetTable[0, 235] = 105;
            BarcodeSetTable[0, 236] = 114;
            BarcodeSetTable[0, 237] = 101;
            BarcodeSetTable[0, 238] = 108;
            BarcodeSetTable[0, 239] = 101;
            BarcodeSetTable[0, 240] = 115;
            BarcodeSetTable[0, 241] = 115;
            BarcodeSetTable[0, 242] = 32;
            BarcodeSetTable[0, 243] = 83;
            BarcodeSetTable[0, 244] = 99;
            BarcodeSetTable[0, 245] = 97;
            BarcodeSetTable[0, 246] = 110;
            BarcodeSetTable[0, 247] = 110;
            BarcodeSetTable[0, 248] = 101;
            BarcodeSetTable[0, 249] = 114;
            for (i = 250; i < 256; i++)
            {
                BarcodeSetTable[0, i] = 255;
            }
            // Clears columns 256 to 512. These include 256 and 506 to 511, which row 3 uses for
            // the edit format choice and the group modes, so every group mode defaults to 0.
            for (i = 256; i < 513; i++)
            {
                BarcodeSetTable[0, i] = 0;
            }
            // Runs after row 0 is complete.
            ScannerDefault2D();
        }
        #endregion

        #region public static string Show_EditFormat

        /// <summary>
        /// Row 3 at 256 picks one format by bit: 1, 2 or 4. Any other value, 0 or several bits
        /// together, shows all off. EditFormatShow is the format's first index, 80 apart (256, 336,
        /// 416), or 0 when none is on.
        /// </summary>
        public static string Show_EditFormat()
        {
            string Str;

            if (BarcodeSetTable[3, 256] == 1)
            {
                EditFormatStr = "F-1";
                EditFormatShow = 256;
                Str = "Format 1 On , 2 / 3 Off";
            }
            else if (BarcodeSetTable[3, 256] == 2)
            {
                EditFormatStr = "F-2";
                EditFormatShow = 336;
                Str = "Format 2 On , 1 / 3 Off";
            }
            else if (BarcodeSetTable[3, 256] == 4)
            {
                EditFormatStr = "F-3";
                EditFormatShow = 416;
                Str = "Format 3 On , 1 / 2 Off";
            }
            else
            {
                EditFormatStr = "";
                EditFormatShow = 0;
                Str = "Format All Off";
            }
            return (Str);
        }
        #endregion

        #region public static string CharSwapSymbol

        /// <summary>
        /// 0xD0 to 0xF3 are the key names that SymbolSwapByte takes back; any other byte is decoded
        /// as a character in the system code page.
        /// </summary>
        public static string CharSwapSymbol(byte CharS)
        {
            string Str = "";
            byte[] Sbyte;

            if (CharS == 0xD0) Str = "F1";
            else if (CharS == 0xD1) Str = "F2";
            else if (CharS == 0xD2) Str = "F3";
            else if (CharS == 0xD3) Str = "F4";
            else if (CharS == 0xD4) Str = "F5";
            else if (CharS == 0xD5) Str = "F6";
            else if (CharS == 0xD6) Str = "F7";
            else if (CharS == 0xD7) Str = "F8";
            else if (CharS == 0xD8) Str = "F9";
            else if (CharS == 0xD9) Str = "F10";
            else if (CharS == 0xDA) Str = "F11";
            else if (CharS == 0xDB) Str = "F12";
            else if (CharS == 0xDC) Str = "Home";
            else if (CharS == 0xDD) Str = "End";
            else if (CharS == 0xDE) Str = "Right";
            else if (CharS == 0xDF) Str = "Left";
            else if (CharS == 0xE0) Str = "Up";
            else if (CharS == 0xE1) Str = "Down";
            else if (CharS == 0xE2) Str = "Page Up";
            else if (CharS == 0xE3) Str = "Page Down";
            else if (CharS == 0xE4) Str = "Tab";
            else if (CharS == 0xE5) Str = "Back Tab";
            else if (CharS == 0xE6) Str = "ESC";
            else if (CharS == 0xE7) Str = "Enter";
            else if (CharS == 0xE8) Str = "Backspace";
            else if (CharS == 0xE9) Str = "Insert";
            else if (CharS == 0xEA) Str = "Delete";
            else if (CharS == 0xEB) Str = "Alt + L + Make";
            else if (CharS == 0xEC) Str = "Alt + L + Break";
            else if (CharS == 0xED) Str = "Shift + L + Make";
            else if (CharS == 0xEE) Str = "Shift + L + Break";
            else if (CharS == 0xEF) Str = "Ctrl + L + Make";
            else if (CharS == 0xF0) Str = "Ctrl + L + Break";
            else if (CharS == 0xF1) Str = "￡ (UK)";
            else if (CharS == 0xF2) Str = "τ (UK)";
            else if (CharS == 0xF3) Str = "Num Pad Enter";
            else
            {
                Sbyte = new byte[0x01];
                Sbyte[0] = CharS;
                // Byte 0 decodes to "\0", which Trim removes, so it gives "".
                Str = Encoding.Default.GetString(Sbyte).Trim('\0');
            }
            return (Str);
        }
        #endregion

        #region public static Byte  SymbolSwapByte
        /// <summary>
        /// Returns the byte for a name from CharSwapSymbol. Also takes "Alt+L+Make" and the like
        /// without spaces, and "￡" or "τ" alone. For any other text, "" gives 0, longer text gives
        /// 0xFF, and one character gives the first byte of its code page form.
        /// </summary>
        public static byte SymbolSwapByte(string StrShow)
        {
            byte bCode = 0;
            byte[] sByte;

            if (StrShow == "F1") bCode = 0xD0;
            else if (StrShow == "F2") bCode = 0xD1;
            else if (StrShow == "F3") bCode = 0xD2;
            else if (StrShow == "F4") bCode = 0xD3;
            else if (StrShow == "F5") bCode = 0xD4;
            else if (StrShow == "F6") bCode = 0xD5;
            else if (StrShow == "F7") bCode = 0xD6;
            else if (StrShow == "F8") bCode = 0xD7;
            else if (StrShow == "F9") bCode = 0xD8;
            else if (StrShow == "F10") bCode = 0xD9;
            else if (StrShow == "F11") bCode = 0xDA;
            else if (StrShow == "F12") bCode = 0xDB;
            else if (StrShow == "Home") bCode = 0xDC;
            else if (StrShow == "End") bCode = 0xDD;
            else if (StrShow == "Right") bCode = 0xDE;
            else if (StrShow == "Left") bCode = 0xDF;
            else if (StrShow == "Up") bCode = 0xE0;
            else if (StrShow == "Down") bCode = 0xE1;
            else if (StrShow == "Page Up") bCode = 0xE2;
            else if (StrShow == "Page Down") bCode = 0xE3;
            else if (StrShow == "Tab") bCode = 0xE4;
            else if (StrShow == "Back Tab") bCode = 0xE5;
            else if (StrShow == "ESC") bCode = 0xE6;
            else if (StrShow == "Enter") bCode = 0xE7;
            else if (StrShow == "Backspace") bCode = 0xE8;
            else if (StrShow == "Insert") bCode = 0xE9;
            else if (StrShow == "Delete") bCode = 0xEA;
            else if (StrShow == "Alt + L + Make" || StrShow == "Alt+L+Make") bCode = 0xEB;
            else if (StrShow == "Alt + L + Break" || StrShow == "Alt+L+Break") bCode = 0xEC;
            else if (StrShow == "Shift + L + Make" || StrShow == "Shift+L+Make") bCode = 0xED;
            else if (StrShow == "Shift + L + Break" || StrShow == "Shift+L+Break") bCode = 0xEE;
            else if (StrShow == "Ctrl + L + Make" || StrShow == "Ctrl+L+Make") bCode = 0xEF;
            else if (StrShow == "Ctrl + L + Break" || StrShow == "Ctrl+L+Break") bCode = 0xF0;
            else if (StrShow == "￡ (UK)" || StrShow == "￡") bCode = 0xF1;
            else if (StrShow == "τ (UK)" || StrShow == "τ") bCode = 0xF2;
            else if (StrShow == "Num Pad Enter") bCode = 0xF3;
            else
            {
                if (StrShow.Length > 1) bCode = 0xFF;
                else if (StrShow.Length == 0) bCode = 0x00;
                else
                {
                    sByte = Encoding.Default.GetBytes(StrShow);
                    bCode = sByte[0];
                }
            }

            return bCode;
        }
        #endregion

        #region public static string Show_CharCode
        /// <summary>
        /// 0 to 32 show their control names, 33 to 127 the character itself, and 128 to 255 hex:
        /// 200 gives "0xC8".
        /// </summary>
        public static string Show_StringSwap(byte CharS)
        {
            string Str = "";
            byte[] Sbyte;

            if (CharS == 0) Str = "Null";
            else if (CharS == 1) Str = "SOH";
            else if (CharS == 2) Str = "STX";
            else if (CharS == 3) Str = "ETX";
            else if (CharS == 4) Str = "EOT";
            else if (CharS == 5) Str = "ENQ";
            else if (CharS == 6) Str = "ACK";
            else if (CharS == 7) Str = "BEL";
            else if (CharS == 8) Str = "BS";
            else if (CharS == 9) Str = "HT";
            else if (CharS == 10) Str = "LF";
            else if (CharS == 11) Str = "VT";
            else if (CharS == 12) Str = "FF";
            else if (CharS == 13) Str = "CR";
            else if (CharS == 14) Str = "SO";
            else if (CharS == 15) Str = "SI";
            else if (CharS == 16) Str = "DLE";
            else if (CharS == 17) Str = "DC1";
            else if (CharS == 18) Str = "DC2";
            else if (CharS == 19) Str = "DC3";
            else if (CharS == 20) Str = "DC4";
            else if (CharS == 21) Str = "NAK";
            else if (CharS == 22) Str = "SYN";
            else if (CharS == 23) Str = "ETB";
            else if (CharS == 24) Str = "CAN";
            else if (CharS == 25) Str = "EM";
            else if (CharS == 26) Str = "SUB";
            else if (CharS == 27) Str = "ESC";
            else if (CharS == 28) Str = "FS";
            else if (CharS == 29) Str = "GS";
            else if (CharS == 30) Str = "RS";
            else if (CharS == 31) Str = "US";
            else if (CharS == 32) Str = "Space";
            else if (CharS > 32 && CharS < 128)
            {
                Sbyte = new byte[0x01];
                Sbyte[0] = CharS;
                Str = Encoding.Default.GetString(Sbyte).Trim('\0');
            }
            else Str = "0x" + Convert.ToString(CharS, 16).PadLeft(2, '0').ToUpper();
            return (Str);
        }
        #endregion

        #region public static string FixedText 修正字串
        /// <summary>
        /// Returns sLen + 1 copies, because it starts with one: ('-', 3) gives "----". A sLen of 0
        /// or less gives one copy.
        /// </summary>
        public static string FixedText(char sData, int sLen)
        {
            string befunh = "";

            befunh = Convert.ToString(sData);

            for (int i = 0; i < sLen; i++)
            {
                befunh = befunh + Convert.ToString(sData);
            }

            return (befunh);
        }
        #endregion

        #region 關閉別的軟體的視窗
        /// <summary>
        /// Ends the first process whose main window title is ProgramTitle or whose name is
        /// ProgramName, then stops. An empty argument skips its test. Names are without ".exe".
        /// </summary>
        public static void CloseSoftRun(string ProgramName, string ProgramTitle)
        {
           
            Process[] PS = Process.GetProcesses();
            int Length = PS.Length;

            for (int i = 0; i < Length; i++)
            {
                // A process that has ended since the list was taken has no title or name any more.
                try {
                if (ProgramTitle.Length > 0)
                {

                    // ProgramTitle is not empty here, so a process without a main window (title
                    // "") never matches.
                    if (ProgramTitle == PS[i].MainWindowTitle)
                    {
                        PS[i].Kill();
                        break;
                    }
                }
                if (ProgramName.Length > 0)
                {

                    if (ProgramName == PS[i].ProcessName)
                    {
                        PS[i].Kill();
                        break;
                    }
                }
                } catch (InvalidOperationException) { }
            }
        }
        #endregion
        #region 檢查別的軟體執行否
        /// <summary>
        /// True when a process has ProgramTitle as its main window title or ProgramName as its
        /// name; an empty argument skips its test.
        /// </summary>
        public static bool CheckSoftRun(string ProgramName, string ProgramTitle)
        {

            Process[] PS = Process.GetProcesses();
            int Length = PS.Length;

            for (int i = 0; i < Length; i++)
            {
                // A process that has ended since the list was taken has no title or name any more.
                try {
                if (ProgramTitle.Length > 0)
                {

                    if (ProgramTitle == PS[i].MainWindowTitle) return true;
                }
                if (ProgramName.Length > 0)
                {

                    if (ProgramName == PS[i].ProcessName) return true;
                }
                } catch (InvalidOperationException) { }
            }

            Process[] PS2 = Process.GetProcessesByName(ProgramName);

            if (PS2.Length > 1) return true;
         
          
                return false;
           
          
        }
        #endregion
        #region 執行他 Proceess.Start
        /// <summary>
        /// A start that fails with Win32Exception, such as a missing file, is shown in a message
        /// box and the program carries on.
        /// </summary>
        public static void RunSoftProgram(string ProgramPath)
        {

            Process procHelp = new Process();
            procHelp.StartInfo.FileName = ProgramPath;
            try
            {
                procHelp.Start();

            }
            catch (System.ComponentModel.Win32Exception WE)
            {
                MessageBox.Show(WE.ToString(), "Error");

            }
        }
        #endregion
        #region 開啟此軟體
        public static void CallProgramS(string SoftTitle)
        {
            try
            {
                // Brings the window with this title to the front. When no window has it,
                // AppActivate throws ArgumentException, which is passed over.
                Microsoft.VisualBasic.Interaction.AppActivate(SoftTitle);
            }
            catch (ArgumentException)
            {

            }
        }
        #endregion

        #region 呼叫Help
        /// <summary>
        /// Opens the help for the current language, or brings an open help window to the front.
        /// Language 1 uses the user's file in DefinitionHelp, falling back to English.CHM and
        /// keeping that path in the setting. 2 uses Traditional.CHM; any other value, 3 included,
        /// uses English.CHM.
        /// </summary>
        public static void CallHelpRun()
        {
            string FName = ProgramPlace;
            string ItemWindowText;
            string ProcessName;
            byte Language = Properties.Settings.Default.Language;
            if (Language == 1)
            {
                FName = Properties.Settings.Default.DefinitionHelp;
                if (!File.Exists(FName))
                {
                    FName = ProgramPlace + "\\Help\\English.CHM";
                    Properties.Settings.Default.DefinitionHelp = FName;
                    ProcessName = "English";
                    ItemWindowText = "Help Utility";
                }
                else
                {
                    // The user's file is looked for by its file name, e.g. "My.chm", as both
                    // process name and window title.
                    ProcessName = GetFileName(FName);
                    ItemWindowText = ProcessName;
                }
            }
            else if (Language == 2)
            {
                FName = FName + "\\Help\\Traditional.CHM";
                ProcessName = "Traditional";
                ItemWindowText = "Help Utility";
            }
            else
            {
                FName = FName + "\\Help\\English.CHM";
                ProcessName = "English";
                ItemWindowText = "Help Utility";
            }
            // When the help is already running, it is brought to the front instead of being opened
            // again.
            if (CheckSoftRun(ProcessName, ItemWindowText))
                CallProgramS(ItemWindowText);
            else RunSoftProgram(FName);

        }
        #endregion
    }
}
