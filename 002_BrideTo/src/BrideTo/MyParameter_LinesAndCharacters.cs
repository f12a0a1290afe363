using System;
using System.Collections;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The members the newer program reads besides the older copy's: the "New" line's table
    /// selectors and value codes, the shared editor controls, the scanner's version and flags, and
    /// the small helpers built on them.
    /// </summary>
    public partial class MyParameter
    {
        #region public static
        public static byte ASK_MSG = 0;
        /// <summary>Table of the setting being edited: TabSelect_ value, or 99 for an order-table position.</summary>
        public static byte Check_Tab_Num = 0;
        /// <summary>Row 4 of an OBJ_Parameter table holds this value for every item the scanner has.</summary>
        public static byte RunIsEnable = 1;
        public static ushort ItemPlaceLen = 0;
        public static ushort ScannerNumbers_Tab = 0;
        public static string TreeItemUpName = "";
        public static string SendOrder = "";
        public static string OrderName = "";
        /// <summary>Firmware version from the scanner; Set_ScannerType keeps it at least 8 characters.</summary>
        public static string M_EzU_Vers = "";
        /// <summary>Code ID table (symbology,ID;...); empty until Init_Code_ID_TAB fills it.</summary>
        public static string Code_ID_TAB = "";
        public static bool Is_SwissQR = false;
        public static bool Is_Run_UHF = false;
        public static bool IsUseBluetooth = false;
        public static bool blWin_DebugShow = false;
        public static bool RunNewSet = false;
        public static bool RunBTset = false;
        public static byte IsDT_MEQ = 0;
        /// <summary>0 no code page, 1 two-byte characters, 2 and above one-byte European code pages.</summary>
        public static byte O_IsEuropeType = 0;
        public static int ShowRunCommandTotal = 0;
        public static NumericUpDown ObjNUD_Int;
        public static Button Obj_ButtonSave;
        public static DebugShow Obj_ShowDebugWin;
        /// <summary>Serial ports tried by the Bluetooth link search.</summary>
        public static ArrayList MB_COMx = new ArrayList();
        /// <summary>USB-HID (VID, PID) pairs tried in order.</summary>
        public static int[,] VID_PID = { { 0x0111, 0x0111 } };
        /// <summary>Swiss QR edit groups: 6 groups of 6 items.</summary>
        public static ListBox[] Obj_ListBox = new ListBox[36];
        public static byte[] OrderLen = new byte[36];
        /// <summary>Help texts of the UHF rows, indexed by ShowPrompt's PS_U_ numbers.</summary>
        public static string[] UHF_PS_TAB = {
            "Firmware version of the UHF application.", "Firmware version of the UHF module.",
            "Resets the UHF application settings to their defaults.", "Resets the UHF module settings to their defaults.",
            "Sets the reader clock to this computer's time.", "Status of the idle mode.", "The time without use before the reader goes idle.",
            "How tags are read in an inventory.", "The time an inventory runs.", "Number of tags an inventory waits for.",
            "Reports each tag only once per inventory.", "Tag data added to each inventory report.", "Label put before the inventory data.",
            "Status of the inventory output.", "Character sent after each inventory report.", "Status of the embedded data read.",
            "Memory bank of the embedded data.", "Number of words of embedded data.", "Start address of the embedded data.",
            "Status of the access password.", "Access password for the embedded data.", "Filters tags by their EPC.",
            "Conditions of the normal filter.", "Start bit of filter data 1.", "Data 1 of the normal filter.",
            "Start bit of filter data 2.", "Data 2 of the normal filter.", "Status of the advanced filter.",
            "Memory bank of the advanced filter.", "Rule of the advanced filter.", "Start address of the advanced filter.",
            "Length of the advanced filter data.", "Data of the advanced filter.", "Application run at power on.",
            "Antenna power for reading.", "Antenna power for writing.", "Channel plan of the antenna.", "Frequencies of the antenna.",
            "Gen2 session.", "Gen2 target.", "Gen2 link profile.", "Gen2 Q value." };
        #endregion

        #region 表格與參數代碼
        public const byte TabSelect_MG = 1;
        public const byte TabSelect_MR = 2;
        public const byte TabSelect_MT = 3;
        public const byte TabSelect_MS = 4;
        public const byte TabSelect_MQ = 5;
        public const byte TabSelect_ME = 6;
        public const byte TabSelect_SQR = 7;
        public const byte TabSelect_MH = 8;
        public const byte TabSelect_UHF = 9;

        // Show_Item modes.
        public const byte ShowOnOff = 1;
        public const byte ShowEnable = 2;
        public const byte ShowDisable = 2;
        public const byte ShowTwoOrFour = 11;
        public const byte ShowInverseMode = 13;

        // Interfaces (MG 0) that carry a serial port.
        public const byte CI_RS232 = 1;
        public const byte CI_SerialPort = 7;

        // Reading modes (MR 0).
        public const byte IN_Factory = 1;
        public const byte IN_Trigger = 2;
        public const byte IN_Toggle = 3;
        public const byte IN_Test = 4;
        public const byte IN_Manual = 5;
        public const byte IN_AutoTune = 6;
        public const byte IN_General = 7;
        public const byte IN_Button = 8;
        public const byte IN_SerialTrigger = 9;
        public const byte IN_InfraredSensor = 10;
        public const byte IN_Multimode = 11;

        // Keyboard layouts (MG 7).
        public const byte KL_English_USA = 1;
        public const byte KL_AltCode = 2;
        public const byte KL_German = 3;
        public const byte KL_French = 4;
        public const byte KL_Spanish = 5;
        public const byte KL_Italian = 6;
        public const byte KL_Swiss_German = 7;
        public const byte KL_czech = 8;
        public const byte KL_English_UK = 9;
        public const byte KL_Japanese = 10;
        public const byte KL_Hungary = 11;
        public const byte KL_Czech_Pro = 12;
        public const byte KL_Swiss = 13;

        // Serial format (MG 2 to 5), as ASCII digits.
        public const byte IF_None = 48;
        public const byte IF_ParityEven = 49;
        public const byte IF_ParityOdd = 50;
        public const byte IF_ParitySpace = 51;
        public const byte IF_ParityMark = 52;
        public const byte IF_ParityNone = 53;
        public const byte IF_DataBitsSeven = 49;
        public const byte IF_DataBitsEight = 50;
        public const byte IF_StopBits_1 = 49;
        public const byte IF_StopBits_2 = 50;
        public const byte IF_ActivePower = 49;
        public const byte IF_ActiveCommunication = 50;

        // Caps Lock (MG 8), HT/CR/ESC (MG 11) and Code ID (MG 52).
        public const byte CL_Off = 48;
        public const byte CL_On = 49;
        public const byte CL_Auto = 50;
        public const byte TE_Disable = 48;
        public const byte TE_HT_CR_ESC = 49;
        public const byte TE_HT_CR_LF_ESC = 50;
        public const byte DisableID = 48;
        public const byte Aimer_ID = 49;
        public const byte AIM_ID = 50;
        public const byte Honeywell_ID = 51;

        // Memory date (MG 39) and time (MG 40) formats.
        public const byte MF_DMY = 1;
        public const byte MF_MDY = 2;
        public const byte MF_DMYS = 3;
        public const byte MF_MDYS = 4;
        public const byte MF_YMD = 5;
        public const byte MF_YMDS = 6;
        public const byte MF_DM = 7;
        public const byte MF_MD = 8;
        public const byte MF_DMY_Slash = 9;
        public const byte MF_MDY_Slash = 10;
        public const byte MF_DMYS_Slash = 11;
        public const byte MF_MDYS_Slash = 12;
        public const byte MF_YMD_Slash = 13;
        public const byte MF_YMDS_Slash = 14;
        public const byte MF_DM_Slash = 15;
        public const byte MF_MD_Slash = 16;
        public const byte MF_Time_HHMMSS = 1;
        public const byte MF_Time_HHMM = 2;
        #endregion

        #region 機型
        /// <summary>
        /// Machine type names and the line type each selects. The type box lists all but "Imager"
        /// and "2D Imager II", which come only from a scanner or a file.
        /// </summary>
        private static readonly string[] LineModeName = { "General", "SBR Laser", "Bi-color", "CCD", "Wireless", "Infrared", "Imager", "2D Imager", "2D Imager II", "New" };
        private static readonly byte[] LineModeType = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 200 };

        /// <summary>Machine type name to Run_LineType; an unknown name leaves it unchanged.</summary>
        public static void RunMachineLineS(string LineMode)
        {
            int i = Array.IndexOf(LineModeName, LineMode);
            if (i >= 0) Properties.Settings.Default.Run_LineType = LineModeType[i];
        }

        /// <summary>Run_LineType to its machine type name (Run_LineMode).</summary>
        public static void RunMachineLineS(byte LineType)
        {
            int i = Array.IndexOf(LineModeType, LineType);
            if (i >= 0) Properties.Settings.Default.Run_LineMode = LineModeName[i];
        }

        /// <summary>Character Run_LineType of the mask is '1'; the "New" line is in no mask.</summary>
        public static bool Check_RunLineType(string LineMask)
        {
            byte LineType = Properties.Settings.Default.Run_LineType;
            if (LineType >= LineMask.Length) return false;
            return LineMask.Substring(LineType, 1) == "1";
        }

        /// <summary>The value of working byte Place, used as a position in the mask, is '1'.</summary>
        public static bool Check_ParametersRun(int Place, string CheckStr)
        {
            byte Value = BarcodeSetTable[3, Place];
            if (Value >= CheckStr.Length) return false;
            return CheckStr.Substring(Value, 1) == "1";
        }

        /// <summary>
        /// Defaults of the selected line into row 0 and a version text long enough for the
        /// version tests.
        /// </summary>
        public static void Set_ScannerType()
        {
            ScannerDefault();
            OptionScannerItem();
            if (M_EzU_Vers.Length < 8) M_EzU_Vers = M_EzU_Vers.PadRight(8);
        }

        /// <summary>
        /// Row 0 past byte 255 on the lines that keep settings there, as the editors
        /// (ZALRIVO_Window's Chk mappers) give their defaults: the 2D symbologies of lines 5 to 8
        /// and the GS1 Composite (256) of lines 7 and 8: state, lengths 1 to the editor's maximum
        /// (high byte first), no code ID; on lines 7 and 8 also the postal lengths and code IDs,
        /// the Bypass Mode timeout and the other 2D code IDs.
        /// </summary>
        private static void ScannerDefault2D()
        {
            if (!Check_RunLineType("0000011110")) return;
            int[,] Sym = { { 310, 1, 2750 }, { 319, 0, 366 }, { 327, 1, 4000 }, { 335, 1, 3116 }, { 343, 0, 150 },
                           { 350, 0, 600 }, { 357, 0, 2048 }, { 364, 1, 3832 }, { 372, 0, 4000 }, { 256, 0, 2435 } };
            for (int i = 0; i < Sym.GetLength(0); i++)
            {
                int Place = Sym[i, 0];
                BarcodeSetTable[0, Place] = (byte)Sym[i, 1];
                BarcodeSetTable[0, Place + 2] = 1;
                BarcodeSetTable[0, Place + 3] = (byte)(Sym[i, 2] >> 8);
                BarcodeSetTable[0, Place + 4] = (byte)Sym[i, 2];
                BarcodeSetTable[0, Place + 5] = BarcodeSetTable[0, Place + 6] = 255;
            }
            if (!Check_RunLineType("0000000110")) return;
            foreach (int Place in new[] { 270, 275 })
            {
                BarcodeSetTable[0, Place + 1] = 4;
                BarcodeSetTable[0, Place + 2] = 80;
                BarcodeSetTable[0, Place + 3] = BarcodeSetTable[0, Place + 4] = 255;
            }
            for (int Place = 286; Place < 306; Place++) BarcodeSetTable[0, Place] = 255;
            foreach (int Place in new[] { 381, 384, 387 }) BarcodeSetTable[0, Place] = BarcodeSetTable[0, Place + 1] = 255;
            BarcodeSetTable[0, 379] = 2;
        }

        /// <summary>
        /// Row 0 defaults that differ for one scanner: line type 0 with scanner table 54 reads
        /// shorter Codabar, Interleaved, Industrial, Code 93 and Code 128 barcodes.
        /// </summary>
        public static void OptionScannerItem()
        {
            if (Properties.Settings.Default.Run_LineType == 0 && ScannerNumbers_Tab == 54)
            {
                BarcodeSetTable[0, 11] = 3;
                BarcodeSetTable[0, 19] = 2;
                BarcodeSetTable[0, 20] = 62;
                BarcodeSetTable[0, 39] = 1;
                BarcodeSetTable[0, 80] = 1;
                BarcodeSetTable[0, 86] = 1;
            }
        }

        /// <summary>Number in the version text at Start, Len digits; 0 when it is not a number.</summary>
        public static int VersionNumber(int Start, int Len)
        {
            int Value;
            if (M_EzU_Vers.Length < Start + Len) return 0;
            if (int.TryParse(M_EzU_Vers.Substring(Start, Len), out Value)) return Value;
            return 0;
        }

        /// <summary>
        /// MT820x scanner: by its version text; from mode 1 on also by the scanner table number of a
        /// loaded file (156 and 160).
        /// </summary>
        public static bool IsMT820x(byte Mode)
        {
            if (M_EzU_Vers.StartsWith("MT820")) return true;
            if (Mode == 0) return false;
            return ScannerNumbers_Tab == 156 || ScannerNumbers_Tab == 160;
        }

        public static bool IsNewHoneywell(byte Mode)
        {
            return M_EzU_Vers.StartsWith("HM3-");
        }

        public static bool IsBT_3680(byte Mode)
        {
            return M_EzU_Vers.IndexOf("3680") >= 0;
        }

        /// <summary>1 when the firmware has BLE (interface 12 is BLE-GATT), else 0.</summary>
        public static byte CHK_Verson(byte Mode)
        {
            if (M_EzU_Vers.IndexOf("BLE") >= 0) return 1;
            return 0;
        }

        /// <summary>Scanners that need a pause after a reset before they answer again.</summary>
        public static bool Check_WaitMachine()
        {
            return IsMT820x(0) || M_EzU_Vers.StartsWith("MTD30-");
        }

        /// <summary>Scanners with a UHF reader module name it in their version text.</summary>
        public static void CheckRun_UHF()
        {
            Is_Run_UHF = M_EzU_Vers.IndexOf("UHF") >= 0;
        }

        /// <summary>The scanner has the "Command settings" item, which shows command-set rows on every interface.</summary>
        public static bool IsCMD_forTabShow()
        {
            return OBJ_Parameter.MT_XXX[4, 49] == RunIsEnable;
        }

        /// <summary>The trigger button can be set by the user (the scanner has Trigger Control).</summary>
        public static bool IsSetButtonUser()
        {
            return OBJ_Parameter.MR_XXX[4, 16] == RunIsEnable;
        }

        /// <summary>
        /// Mode 1 takes the code-page type from "Code Page CMD" (MT 48: '1' two-byte, '2' and up
        /// one-byte European). Returns whether the code page is the two-byte one.
        /// </summary>
        public static bool CheckIsEuropeType(byte Mode)
        {
            if (Mode == 1)
            {
                byte Value = OBJ_Parameter.MT_XXX[3, 48];
                O_IsEuropeType = (byte)(Value > 48 ? Value - 48 : 0);
            }
            return O_IsEuropeType == 1;
        }
        #endregion

        #region 編輯格式與字元
        /// <summary>
        /// Mode 0 reads the older table (byte 256). Mode 1 reads "Format On / Off" (ME 0) of the
        /// "New" line: '0' to '2' one format, 1 to 3 Format n of three.
        /// </summary>
        public static string Show_EditFormat(byte Mode)
        {
            if (Mode == 0) return Show_EditFormat();
            byte Value = OBJ_Parameter.ME_XXX[3, 0];
            EditFormatStr = "";
            EditFormatShow = 0;
            if (Value == 0x31 || Value == 0x32)
            {
                EditFormatStr = "F-1";
                EditFormatShow = 1;
                return Value == 0x31 ? "Format On (Normal)" : "Format On (Force)";
            }
            if (Value > 0 && Value < 4)
            {
                EditFormatStr = "F-" + Value.ToString();
                EditFormatShow = (short)(1 + (Value - 1) * 201);
                return "Format " + Value.ToString() + " On , " + (Value == 1 ? "2 / 3" : Value == 2 ? "1 / 3" : "1 / 2") + " Off";
            }
            if (Value == 0) return "Format All Off";
            return "Format Off";
        }

        /// <summary>The byte as one character, e.g. 48 gives "0".</summary>
        public static string ByteString(byte Value)
        {
            return Encoding.Default.GetString(new byte[] { Value });
        }

        /// <summary>A replace or data-edit character by name ("CR", "Space", "A", "0x80"); 0 (unused) is empty.</summary>
        public static string DT_CharSwapASCII(byte CharS)
        {
            if (CharS == 0) return "";
            return Show_StringSwap(CharS);
        }

        /// <summary>Reverse of DT_CharSwapASCII; an empty or unknown name gives 0.</summary>
        public static byte DT_ASCII_SwapByte(string StrShow)
        {
            for (int i = 1; i < 256; i++)
                if (Show_StringSwap((byte)i) == StrShow) return (byte)i;
            return 0;
        }

        /// <summary>Swiss QR data bytes: control characters by name, the rest as CharSwapSymbol.</summary>
        public static string DT_CharSwapSymbol(byte CharS)
        {
            if (CharS < 0x21 || CharS == 0x7F) return DT_CharSwapASCII(CharS);
            return CharSwapSymbol(CharS);
        }

        /// <summary>A code-page entry marked 0x80: the key it stands for.</summary>
        public static string MiviviaSymbol(byte CharS)
        {
            return CharSwapSymbol(CharS);
        }

        // gSwapASCII and Swap_Byte: the same text forms as the Test Window (SybeVia) uses.
        public static string gSwapASCII(byte bValue)
        {
            string[] Names = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
                               "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };
            if (bValue < 0x20) return "[" + Names[bValue] + "]";
            if (bValue == 0x5B) return "[[]";
            if (bValue == 0x5D) return "[]]";
            if (bValue == 0x7F) return "[DEL]";
            if (bValue < 0x80) return Encoding.Default.GetString(new byte[] { bValue });
            return "[0x" + Convert.ToString(bValue, 16).PadLeft(2, '0').ToUpper() + "]";
        }

        public static byte Swap_Byte(string sData)
        {
            if (sData.Length == 0) return 0;
            for (int i = 0; i < 0x80; i++)
                if (gSwapASCII((byte)i) == sData) return (byte)i;
            if (sData.Length == 6 && sData.Substring(0, 3) == "[0x") return Convert.ToByte(sData.Substring(3, 2), 16);
            if (sData.Length == 1) return (byte)sData[0];
            return 0;
        }
        #endregion

        #region Code ID
        /// <summary>The AIM symbology identifiers, shown as the Code ID help table.</summary>
        public static void Init_Code_ID_TAB()
        {
            Code_ID_TAB = "Code 39,]A;Codabar,]F;Interleaved 2/5,]I;Standard 2/5,]S;Matrix 2/5,]X;Code 11,]H;MSI Plessey,]M;" +
                          "UK Plessey,]P;Telepen,]B;EAN/UPC,]E;Code 93,]G;Code 128,]C;GS1 DataBar,]e;PDF417,]L;QR Code,]Q;" +
                          "Data Matrix,]d;MaxiCode,]U;Aztec,]z;Han Xin,]h";
        }

        public static string Show_CodeID_Text()
        {
            StringBuilder Text = new StringBuilder("Code ID (AIM) :");
            foreach (string Item in Code_ID_TAB.Split(';'))
            {
                string[] Pair = Item.Split(',');
                if (Pair.Length == 2) Text.Append("\r\n" + Pair[0] + " : " + Pair[1]);
            }
            return Text.ToString();
        }
        #endregion

        #region 其他程式與藍芽
        /// <summary>Ports the Bluetooth link search tries: every serial port of this computer.</summary>
        public static void CheckM_Bluetooth()
        {
            MB_COMx.Clear();
            MB_COMx.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>Starts a program beside this one with the serial port as its argument.</summary>
        public static void CallCMDS(string ProgramName, string PortName)
        {
            try
            {
                Process.Start(ProgramPlace + "\\" + ProgramName, PortName);
            }
            catch (System.ComponentModel.Win32Exception WE)
            {
                MessageBox.Show(WE.ToString(), "Error");
            }
        }
        #endregion
    }
}
