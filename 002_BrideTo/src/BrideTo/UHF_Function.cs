/*
 * Holds the parameter bytes of a UHF device in UHF_XXX, turns them into command frames, turns
 * device replies back into bytes, and writes the bytes as text lines for a settings file. UHF_CMD
 * gives each ITP_ step its command bytes and, through column 3 and sCMD_Index, the UHF_XXX offset
 * of its data. UHF_Send_RW_CMD builds the frame for a step, with Send_SubCRC and CalculateS adding
 * the length byte and CRC and leaving the frame size in the shared UHFsLen. UHF_ReadWriteSet,
 * UHF_TAG_Default and UHF_TAG_SwitchChannel each open a New_Communication_Obj, start with the
 * {MUHFB1} text and an ITP_ES1 frame, send their parameter steps, and finish with ITP_EX0 and
 * {MUHFE0} before closing. Replies pass through UHF_Judge into row 1, the working copy that write
 * frames also read from, while LoadTabsD copies row 1 into row 0 so ChangeP and IsChangeUHF can
 * find later edits. WriteFileUHF writes row 1 as reply-shaped lines that CMDS_Check can parse back
 * through UHF_Judge.
 */
using System;
using System.Text;
using System.Timers;
using System.IO;
using System.IO.Ports;

namespace BrideTo
{
    /// <summary>
    /// All members are static, so the parameter table and the framing state are shared by every
    /// caller. Each frame builder overwrites UHFsLen, so the length must be read right after a
    /// frame is built and before the next one is built.
    /// </summary>
    class UHF_Function
    {
        /// <summary>
        /// Offsets into one row of UHF_XXX. Most parameters span from their offset up to the next
        /// constant, and sCMD_Index lists these same starts. For example, PU_IdelTimeout covers 37
        /// and 38, and PU_F1_Data1_Str covers 48 to 79.
        /// </summary>
        public const short PU_FW_1Ver = 0;
        public const short PU_FW_2Ver = 20;
        public const short PU_SystemIdel = 36;
        public const short PU_IdelTimeout = 37;
        public const short PU_EnableFilter1 = 39;
        public const short PU_FilterBank =40;
        public const short PU_FilterRule = 41;
        public const short PU_F1_StartAddr = 42;
        public const short PU_FilterLength = 46;
        public const short PU_F1_Data1_Len = 47;
        public const short PU_F1_Data1_Str = 48;
        public const short PU_Filter2Mode = 80;
        public const short PU_F2_Conditions = 81;
        public const short PU_F2_StartBit1 = 82;
        public const short PU_F2_Data1_Len = 84;
        public const short PU_F2_Data1_Str = 85;
        public const short PU_F2_Start2Bit = 147;
        public const short PU_F2_Data2_Len = 149;
        public const short PU_F2_Data2_Str = 150;
        public const short PU_EmbeddedBank = 212;
        public const short PU_Emb_WordCount = 213;
        public const short PU_Emb_ReadAddr = 214;
        public const short PU_Emb_A_P_ON = 218;
        public const short PU_Emb_Data_ON = 219;
        public const short PU_Emb_Password = 220;
        public const short PU_OutInventory = 224;
        public const short PU_I_S_D_F = 225;
        public const short PU_InventoryTime = 226;
        public const short PU_Inv_ReadMode = 228;
        public const short PU_Inv_Metadata = 229;
        public const short PU_Inv_Metadata2 = 231;
        public const short PU_Inv_ReadTime = 232;
        public const short PU_Inv_Termination = 234;
        public const short PU_Inv_Quantity = 235;
        public const short PU_Inv_Identical = 237;
        public const short PU_Tag_BaudRate = 238;
        public const short PU_Tag_P_O_R_A = 242;
        public const short PU_Tag_G2Session = 246;
        public const short PU_Tag_G2Target = 247;
        public const short PU_Tag_G2Profile = 249;
        public const short PU_Tag_G2ValueQ = 250;
        public const short PU_Tag_AntennasRP = 252;
        public const short PU_Tag_AntennasWP = 254;
        public const short PU_Tag_Working = 256;
        public const short PU_Tag_Region = 257;
        /// <summary>
        /// Row width of UHF_XXX and the closing entry of sCMD_Index, which gives the region list at
        /// PU_Tag_Region the 200 bytes from 257 to 456.
        /// </summary>
        public const short P_UHF_Max = 457;

        /// <summary>
        /// First byte of every binary frame built here. UHF_Judge only parses replies that start
        /// with it, and the IsRepeat scan in UHF_ReadWriteSet splits a buffer at it.
        /// </summary>
        private const byte Header_UHF = 0xff;
        /// <summary>
        /// Command byte placed at position 2 of Mode 1 parameter write frames; ITP_ES1, ITP_EX0 and
        /// ITP_UHF_ADU also carry it in UHF_CMD column 0.
        /// </summary>
        private const byte W_apCMD_UHF = 0xe0;
        /// <summary>
        /// Command byte of parameter read frames, held in UHF_CMD column 0 for those rows and set
        /// explicitly in the ITP_UHF_TST read frame.
        /// </summary>
        private const byte R_apCMD_UHF = 0xe1;
        /// <summary>
        /// Row numbers in UHF_CMD. The exchange loops step through them in numeric order, so this
        /// order is also the send order. Rows 2 to 42 are parameters, 43 and 44 close an exchange,
        /// and 45 to 47 are reached only by passing the index directly.
        /// </summary>
        public const byte ITP_MUHFB1 = 0;
        public const byte ITP_ES1 = 1;
        public const byte ITP_MT_VER1 = 2;
        public const byte ITP_UHF_VER2 = 3;
        public const byte ITP_UHF_SI = 4;
        public const byte ITP_UHF_IT = 5;

        public const byte ITP_UHF_F1E = 6;
        public const byte ITP_UHF_F1B = 7;
        public const byte ITP_UHF_F1R = 8;
        public const byte ITP_UHF_F1SA = 9;
        public const byte ITP_UHF_F1L = 10;
        public const byte ITP_UHF_F1D = 11;

        public const byte ITP_UHF_F2M = 12;
        public const byte ITP_UHF_F2C = 13;
        public const byte ITP_UHF_F2SB1 = 14;
        public const byte ITP_UHF_F2D1 = 15;
        public const byte ITP_UHF_F2SB2 = 16;
        public const byte ITP_UHF_F2D2 = 17;

        public const byte ITP_UHF_EB = 18;
        public const byte ITP_UHF_EWC = 19;
        public const byte ITP_UHF_ERA = 20;
        public const byte ITP_UHF_EAPE = 21;
        public const byte ITP_UHF_EDS = 22;
        public const byte ITP_UHF_EAP = 23;

        public const byte ITP_UHF_ISO = 24;
        public const byte ITP_UHF_ISDF = 25;
        public const byte ITP_UHF_ITO = 26;
        public const byte ITP_UHF_IRM = 27;
        public const byte ITP_UHF_IMD = 28;
        public const byte ITP_UHF_IM2 = 29;
        public const byte ITP_UHF_IRT = 30;
        public const byte ITP_UHF_ITC = 31;
        public const byte ITP_UHF_IMQ = 32;
        public const byte ITP_UHF_INI = 33;

        public const byte ITP_UTAG_TB = 34;
        public const byte ITP_UTAG_PRA = 35;
        public const byte ITP_UTAG_G2S = 36;
        public const byte ITP_UTAG_G2T = 37;
        public const byte ITP_UTAG_G2P = 38;
        public const byte ITP_UTAG_G2V = 39;
        public const byte ITP_UTAG_TA = 40;
        public const byte ITP_UTAG_TW = 41;
        public const byte ITP_UTAG_TR = 42;
        public const byte ITP_EX0 = 43;

        public const byte ITP_MUHFE0 = 44;
        public const byte ITP_UHF_ADU = 45;
        public const byte ITP_UTAG_TDU = 46;
        public const byte ITP_UHF_TST = 47;

        public static uint In_NUD_Min;
        public static uint In_NUD_Max;

        /// <summary>
        /// Set by Load_UHF_VER from a version reply, with NUL characters trimmed.
        /// </summary>
        public static string UHF_FW1_VER = "";
        public static string UHF_FW2_VERh = "";
        /// <summary>
        /// Three rows of parameter bytes. Row 1 is the working copy that UHF_Judge fills and write
        /// frames read. Row 0 is the baseline that LoadTabsD copies from row 1 for ChangeP. Row 2
        /// is only cleared here, or filled by UHF_DefaultPS when called with Tabs 2.
        /// </summary>
        public static byte[,] UHF_XXX = new byte[3, P_UHF_Max];
        /// <summary>
        /// Seven bytes from the ITP_UHF_TST read reply, stored by UHF_Judge and formatted by
        /// Show_UHF_DateTime.
        /// </summary>
        public static byte[] UHF_DateTimeS = new byte[7];

        private static byte[] S_UHF_On = { 0x7b, 0x4d, 0x55, 0x48, 0x46, 0x42, 0x31, 0x7d };                     //"{MUHFB1}"
        private static byte[] S_UHF_Off = { 0x7b, 0x4d, 0x55, 0x48, 0x46, 0x45, 0x30, 0x7d };                    //"{MUHFE0}"
        private static byte[] EnterSet = { Header_UHF, 2, W_apCMD_UHF, 0x00, 0x02 };                         //ff 02 e0 00 02
        private static byte[] ExitSet = { Header_UHF, 2, W_apCMD_UHF, 0x00, 0x03 };                          //ff 02 e0 00 03
        ////--------------US----------
        private static byte[] UHF_Default = { Header_UHF, 2, W_apCMD_UHF, 0x00, 0x07 };                      //ff 02 e0 00 07
        /// <summary>
        /// Prefix of both ITP_UHF_TST frames. Send_SubCRC recomputes the length byte from the final
        /// byte count, and the read form also swaps in R_apCMD_UHF at position 2.
        /// </summary>
        private static byte[] UHF_DateTime = { Header_UHF, 8, W_apCMD_UHF, 0x00, 0x0a };                     //ff 08 e0 00 0a
        ////--------------US----------
        private static byte[] TAG_Header = {Header_UHF, 0x10, 0xAA, 0x4D, 0x6F, 0x64, 0x75, 0x6C, 0x65, 0x74,
            0x65, 0x63, 0x68, 0xAA};

        /// <summary>
        /// Prefix of the antenna write. After TAG_Header, UHF_Send_RW_CMD follows it with the four
        /// bytes at PU_Tag_AntennasRP and two zero bytes.
        /// </summary>
        private static byte[] TAG_Antennas = { 0x40, 0x91, 0x01, 0x08, 0x91, 0x04, 0x01 };                  //"@Q"
        /// <summary>
        /// Prefix of the region write. Its byte at index 3 is replaced by the byte count from
        /// SW_TAG_Region before the 4-byte groups are appended.
        /// </summary>
        private static byte[] TAG_Region = { 0x40, 0x95, 0x01, 0x10, 0x95 };                                 //"@U"

        /// <summary>
        /// Maps UHF_CMD column 3 to a UHF_XXX offset. Rows 2 to 42 hold their row number minus one
        /// there, so ITP_UHF_SI (row 4) reads entry 3, which is 36. Entry 0 is 0 both for the first
        /// version and for rows whose column 3 is 0. The final 457 closes the last span for
        /// IsChangeUHF.
        /// </summary>
        private static short[] sCMD_Index= {
          0,   0,  20,  36,  37,  39,  40,  41,  42,  46,  47,  80,  81,  82,  84, 147, 149, 212, 213, 214,
        218, 219, 220, 224, 225, 226, 228, 229, 231, 232, 234, 235, 237, 238, 242, 246, 247, 249, 250, 252,
        256, 257, 457};
           
        /// <summary>
        /// Column 0 is the command byte of the read form, columns 1 and 2 are the sub-command bytes
        /// a reply echoes at positions 5 and 6, and column 3 is the sCMD_Index entry. For
        /// ITP_UTAG_TA, TW and TR, column 1 is the byte that ends up at position 2 of the read
        /// frame and that UHF_Judge compares with reply byte 2.
        /// </summary>
        private static byte[,] UHF_CMD = {
        { 0x4d, 0x42, 0x31,   0}, //255,(255),   3, /*ITP_MUHFB1*/    
        { 0xe0, 0x00, 0x02,   0}, //255,(255),   2, /*ITP_ES1*/    
        { 0xe1, 0x00, 0x04,   1}, //(1),(1), 100, /*ITP_MT_VER1*/    
        { 0xe1, 0x00, 0x05,   2}, //(2),(2), 100, /*ITP_UHF_VER2*/    
        { 0xe1, 0x00, 0x08,   3}, //(3),(3), 100, /*ITP_UHF_SI*/    //3 = Max Index only one Byte
        { 0xe1, 0x00, 0x09,   4}, //(4),(4), 100, /*ITP_UHF_IT*/     //4 = Max Index only one Byte
        { 0xe1, 0x02, 0x04,   5}, //(5),(5), 100, /*ITP_UHF_F1E*/    
        //==  CS
        { 0xe1, 0x02, 0x00,   6}, //(6),(6), 100, /*ITP_UHF_F1B*/    
        { 0xe1, 0x02, 0x01,   7}, //(7),(7), 100, /*ITP_UHF_F1R*/    
        { 0xe1, 0x02, 0x02,   8}, //(8),(8), 100, /*ITP_UHF_F1SA*/    
        { 0xe1, 0x02, 0x03,   9}, //(9),(9), 100, /*ITP_UHF_F1L*/    
        { 0xe1, 0x02, 0x05,  10}, //(10),(10), 100, /*ITP_UHF_F1D*/    ////=== Max Index 10
        //==  CS
        { 0xe1, 0x04, 0x00,  11}, //(11),(11), 100, /*ITP_UHF_F2M*/   //11= Max one byte
        { 0xe1, 0x04, 0x01,  12}, //(12),(12), 100, /*ITP_UHF_F2C*/    
        { 0xe1, 0x04, 0x02,  13}, //(13),(13), 100, /*ITP_UHF_F2SB1*/    
        { 0xe1, 0x04, 0x04,  14}, //(14),(14), 100, /*ITP_UHF_F2D1*/    
        { 0xe1, 0x04, 0x03,  15}, //(15),(15), 100, /*ITP_UHF_F2SB2*/    
        { 0xe1, 0x04, 0x05,  16}, //(16),(16), 100, /*ITP_UHF_F2D2*/		////=== Max Index 16

        //==  CS
        { 0xe1, 0x03, 0x00,  17}, //(17),(17), 100, /*ITP_UHF_EB*/
        { 0xe1, 0x03, 0x01,  18}, //(18),(18), 100, /*ITP_UHF_EWC*/
        { 0xe1, 0x03, 0x02,  19}, //(19),(19), 100, /*ITP_UHF_ERA*/
        { 0xe1, 0x03, 0x03,  20}, //(20),(20), 100, /*ITP_UHF_EAPE*/     ////=== Max Index 20
        { 0xe1, 0x03, 0x04,  21}, //(21),(21), 100, /*ITP_UHF_EDS*/    
        { 0xe1, 0x03, 0x05,  22}, //(22),(22), 100, /*ITP_UHF_EAP*/		////=== Max Index 22
        { 0xe1, 0x01, 0x00,  23}, //(23),(23), 100, /*ITP_UHF_ISO*/    ----
        { 0xe1, 0x01, 0x01,  24}, //(24),(24), 100, /*ITP_UHF_ISDF*/		////===== Max 6 Byte
        { 0xe1, 0x01, 0x02,  25}, //(25),(25), 100, /*ITP_UHF_ITO*/    
        //==  CS
        { 0xe1, 0x01, 0x03,  26}, //(26),(26), 100, /*ITP_UHF_IRM*/    
        { 0xe1, 0x01, 0x04,  27}, //(27),(27), 100, /*ITP_UHF_IMD*/    
        { 0xe1, 0x01, 0x09,  28}, //(28),(28), 100, /*ITP_UHF_IM2*/    
        { 0xe1, 0x01, 0x05,  29}, //(29),(29), 100, /*ITP_UHF_IRT*/    
        { 0xe1, 0x01, 0x06,  30}, //(30),(30), 100, /*ITP_UHF_ITC*/    
        { 0xe1, 0x01, 0x07,  31}, //(31),(31), 100, /*ITP_UHF_IMQ*/    
        { 0xe1, 0x01, 0x08,  32}, //(32),(32), 100, /*ITP_UHF_INI*/		////=== Max Index 32
        //
        { 0x40, 0x06, 0x00,  33}, //T-(33),(33), 100, /*ITP_UTAG_TB*/   ////=== Index 33 -----> @F__
        { 0x40, 0x04, 0x00,  34}, //T-(34),(34), 100, /*ITP_UTAG_PRA*/  ---------
        { 0x6b, 0x05, 0x00,  35}, //T-(35),(35), 100, /*ITP_UTAG_G2S*/    
        { 0x6b, 0x05, 0x01,  36}, //T-(36),(36), 100, /*ITP_UTAG_G2T*/    
        { 0x6b, 0x05, 0x02,  37}, //T-(37),(37), 100, /*ITP_UTAG_G2P*/    
        { 0x6b, 0x05, 0x12,  38}, //T-(38),(38), 100, /*ITP_UTAG_G2V*/		////=== Index 38 -----> k_ABCD


        { 0x01, 0x61, 0x04,  39}, //T-(39),(39), 100, /*ITP_UTAG_TA*/  ////=== Index 39 -----> aaaa
        { 0x00, 0x67, 0x00,  40}, //T-(40),(40), 100, /*ITP_UTAG_TW*/    
        { 0x00, 0x65, 0x00,  41}, //T-(41),(41), 100, /*ITP_UTAG_TR*/      ////=== Index 41 -----> Gggg

        { 0xe0, 0x00, 0x03,   0}, //(255),(255),   2, /*ITP_EX0*/          ////=== Max normal.. Index 42

        { 0x4d, 0x45, 0x30,   0}, //(255),(255),   2, /*ITP_MUHFE0*/    
        { 0xe0, 0x00, 0x07,   0}, //(255),(255),   2, /*ITP_UHF_ADU*/   ////=== Index 44         
        { 0x40, 0xaa, 0x01,   0}, //(255),(255),   2, /*ITP_UTAG_TDU*/  --------
        { 0xe1, 0x00, 0x0a,   0}  //(255),(255),   2, /*ITP_UHF_TST*/  ////=== Index 46 (Only R_apCMD_UHF)
        };

        /// <summary>
        /// Outcome of the last UHF_ReadWriteSet: true when the port opened and the final reply
        /// check passed, false otherwise.
        /// </summary>
        public static bool IsRT_OK = false;

        /// <summary>
        /// Running CRC register. Send_SubCRC resets it to 0xffff for each frame and CalculateS
        /// folds bytes into it.
        /// </summary>
        static ushort CalcCrc16 = 0xffff;
        /// <summary>
        /// Byte count of the most recently built frame, which callers pass to Send_Communication.
        /// It is 8 for the text bracket frames and otherwise set by Send_SubCRC.
        /// </summary>
        static int UHFsLen = 0;
        /// <summary>
        /// Set when an ITP_UTAG_TA read in UHF_ReadWriteSet gets no reply; the next reply is then
        /// searched for a second frame. Cleared at the start of each UHF_ReadWriteSet.
        /// </summary>
        static bool IsRepeat = false;

        /// <summary>
        /// Clears rows 0 and 2, then writes defaults into row Tabs. Row 1 is never cleared here, so
        /// with Tabs 1 every offset not written below keeps its previous value. With Tabs 0 or 2,
        /// the defaults are written after the clearing and survive it.
        /// </summary>
        public static void UHF_DefaultPS(byte Tabs)
        {
            ushort ii = 0;
          
            for (ii = 0; ii < P_UHF_Max; ii++)
            {
                UHF_XXX[0, ii] = 0;
                UHF_XXX[2, ii] = 0;
            }

            UHF_XXX[Tabs,PU_SystemIdel] = 01;
            // Offset 38 is the low byte of the two-byte timeout at PU_IdelTimeout. With 37 at zero
            // and two bytes shown, Show_UHF_M_Timeout reads "00B4", which is 180.
            UHF_XXX[Tabs, 38] = 180;

            ////------------InventoryParameter---------------
            UHF_XXX[Tabs,PU_EmbeddedBank] = 2;
            // PU_InventoryTime and offset 227 form the two bytes ITP_UHF_ITO sends, high byte
            // first: 3 and 232 make 0x03E8, which is 1000.
            UHF_XXX[Tabs, PU_InventoryTime] = 3;
            UHF_XXX[Tabs, 227] = 232;		//Data+RSSI+Reads+Frequency
            // Offset 233 is the low byte of the two-byte PU_Inv_ReadTime at 232.
            UHF_XXX[Tabs, 233] = 5;

            // Offset 236 is the low byte of the two-byte PU_Inv_Quantity at 235.
            UHF_XXX[Tabs, 236] = 1;		//1 --- Disable
            //------------SelectionParameters---------------
            UHF_XXX[Tabs, 231] = 3;		//3= Fixed,1=Off
            // Offset 240 lies inside the four bytes from PU_Tag_BaudRate that UTAG_CMD writes to
            // the file.
            UHF_XXX[Tabs, 240] = 194;  //194,RSSI, Frequency, PC, and CRC
            // Offset 249 is PU_Tag_G2Profile, which the tag write frame sends as a single byte.
            UHF_XXX[Tabs, 249] = 1;

            //------------Region-----------------
            UHF_XXX[Tabs, PU_Tag_Working] = 1;
        }
        /// <summary>
        /// Copies row 1 into row 0 and clears row 2, making the current values the baseline.
        /// ChangeP then finds no difference until row 1 is edited or refilled by UHF_Judge.
        /// </summary>
        public static void LoadTabsD()
        {
            ushort ii = 0;
            for (ii = 0; ii < P_UHF_Max; ii++)
            {
                UHF_XXX[0, ii] = UHF_XXX[1, ii];
                UHF_XXX[2, ii] = 0;
            }
        }
        /// <summary>
        /// Compares rows 0 and 1 from IxB up to but not including IxE and returns true at the first
        /// difference; an empty or reversed range gives false. The widest span sCMD_Index produces
        /// is 200 bytes, within reach of the byte counter.
        /// </summary>
        static bool ChangeP(short IxB, short IxE)
        {
            byte jj = 0;

            for (jj = 0; IxB + jj < IxE; jj++)
            {
                if (UHF_XXX[0, IxB + jj] != UHF_XXX[1, IxB + jj]) return true;
            }
            return false;
        }

        /// <summary>
        /// Builds two hex digits from the byte at Index in row Tabs and, when
        /// MyParameter.ItemPlaceLen is above 1, two more from the next byte. It then parses the
        /// text as one number, so the first byte is the high one: 0x01 and 0x2C give "012C", which
        /// is 300.
        /// </summary>
        public static int Show_UHF_M_Timeout(short Index, byte Tabs)
        {
            string sshs = "";
            int Itime = 0;

            sshs += Convert.ToString(UHF_XXX[Tabs, Index], 16).PadLeft(2, '0').ToUpper();

            if (MyParameter.ItemPlaceLen > 1) sshs += Convert.ToString(UHF_XXX[Tabs, Index+1], 16).PadLeft(2, '0').ToUpper();
            Itime=Convert.ToUInt16(sshs, 16);

            return Itime;
        }
        /// <summary>
        /// Returns row-1 bytes from Index as uppercase hex. For sLen up to 30, exactly sLen bytes
        /// are shown and nothing is trimmed. Above 30, the byte before Index is read as a digit
        /// count. It is capped at 64 for PU_F1_Data1_Str and at 124 otherwise, matching the 32
        /// bytes from 48 to 79 and the 62 bytes of each second-filter pattern, and the cap is
        /// written back into row 1.
        /// </summary>
        public static string Show_UHF_M_Address(short Index, byte sLen)
        {
            string strs = "";
            int ii = 0;

            if (sLen > 30)
            {
                ii = UHF_XXX[1, Index-1];
                if (Index == PU_F1_Data1_Str)
                {
                    if (ii > 64)
                    {
                        ii = 64;
                        UHF_XXX[1, Index - 1] = (byte)ii;
                    }
                }
                else
                {
                    if (ii > 124)
                    {
                        ii = 124;
                        UHF_XXX[1, Index - 1] = (byte)ii;
                    }
                }


                // The digit count becomes whole bytes, rounding up. A count of 5 reads 3 bytes,
                // say "ABCDEF", and the odd count then drops the last digit to give "ABCDE". A
                // count of 0 shows nothing.
                if (ii % 2 == 0) sLen = (byte)(ii / 2);
                else sLen = (byte)((ii / 2) + 1);
            }
            for (byte jj = 0; jj < sLen; jj++) strs += Convert.ToString(UHF_XXX[1, Index + jj], 16).PadLeft(2, '0').ToUpper();

            if (ii != 0)
            {
                if (ii % 2 != 0) strs = strs.Substring(0, strs.Length - 1);
            }
            return strs;
        }
        /// <summary>
        /// Joins the seven stored bytes as two uppercase hex digits each. Bytes 0 and 1 run
        /// together, and '/', '/', ' ', ':', ':' separate the rest, so 01 02 03 04 05 06 07 gives
        /// "0102/03/04 05:06:07". The digits are the raw hex of each byte, with no decimal
        /// conversion.
        /// </summary>
        public static string Show_UHF_DateTime()
        {
            string sshs;
            sshs = Convert.ToString(UHF_DateTimeS[0], 16).PadLeft(2, '0').ToUpper();
            sshs += Convert.ToString(UHF_DateTimeS[1], 16).PadLeft(2, '0').ToUpper() + "/";
            sshs += Convert.ToString(UHF_DateTimeS[2], 16).PadLeft(2, '0').ToUpper() + "/";
            sshs += Convert.ToString(UHF_DateTimeS[3], 16).PadLeft(2, '0').ToUpper() + " ";
            sshs += Convert.ToString(UHF_DateTimeS[4], 16).PadLeft(2, '0').ToUpper() + ":";
            sshs += Convert.ToString(UHF_DateTimeS[5], 16).PadLeft(2, '0').ToUpper() + ":";
            sshs += Convert.ToString(UHF_DateTimeS[6], 16).PadLeft(2, '0').ToUpper();
            return sshs;
        }

        /// <summary>
        /// Folds one byte into CalcCrc16, most significant bit first. Each step remembers bit 15,
        /// shifts the register left, sets bit 0 to the data bit picked by the moving mask CrcC, and
        /// XORs in 0x1021 when the remembered bit was 1. Data bits thus enter at bit 0 rather than
        /// being XORed into bit 15.
        /// </summary>
        static void CalculateS(byte CS)
        {
            ushort CrcF = 0, SF = 0;
            ushort CrcC = 0x80;

            for (byte ii = 0; ii < 8; ii++)
            {
                CrcF = (ushort)(CalcCrc16 & 0x8000);
                CalcCrc16 <<= 1;

                ushort aa = (ushort)(CS & CrcC);

                if (aa == CrcC) SF = 1;
                else SF = 0;

                CalcCrc16 |= SF;

                if (CrcF > 0)
                {
                    CalcCrc16 ^= 0x1021;
                }

                CrcC >>= 1;
            }
        }
        /// <summary>
        /// Copies CMDS into a new frame and appends a CRC. Byte 0 is kept, while CMDS[1] is ignored
        /// and replaced by a length counting the bytes after position 2 up to the CRC. That length
        /// is CL−3 in Mode 1 and CL−1 in Mode 2, where two extra bytes follow the data. The CRC
        /// starts at 0xffff and covers everything from the length byte on. UHFsLen ends at CL+2 or
        /// CL+4, in an array of CL+6.
        /// </summary>
        static byte[] Send_SubCRC(byte[] CMDS, byte CL, byte Mode)
        {
            byte[] sssa = new byte[CL + 6];
            byte CSd;
            ushort Cumu = 0;
            string stra = "";

            UHFsLen = 0;
            CalcCrc16 = 0xffff;

            CSd = CMDS[0]; sssa[UHFsLen++] = CSd;
            if (Mode == 2) CSd = (byte)(CL - 1);
            else CSd = (byte)(CL - 3);
            sssa[UHFsLen++] = CSd;
            CalculateS(CSd);
            // From position 2 on, output position equals input position. For example, Mode 1 with
            // UHF_Default and CL 5 gives ff 02 e0 00 07 followed by two CRC bytes, with UHFsLen 7.
            for (int ii = 2; ii < CL; ii++)
            {
                CSd = CMDS[ii];

                if (Mode == 2)
                {
                    // Mode 2 sums the bytes placed at position 13 and beyond, which for TAG_Header
                    // frames starts at its final byte.
                    if (UHFsLen > 12) Cumu += (ushort)CSd;
                }

                sssa[UHFsLen++] = CSd;
                CalculateS(CSd);
            }
            // Mode 2 appends the low byte of that sum, then 0xBB, both inside the CRC. An
            // ITP_UTAG_TB read has CL 17: the length is 16, the summed bytes AA 40 06 00 make
            // 0xF0, and the frame is 21 bytes.
            if (Mode == 2)
            {
                // Only the low two hex digits of the sum are kept: a sum of 0x01F0 appends F0.
                stra = Convert.ToString(Cumu, 16).PadLeft(4, '0').ToUpper();
                CSd = Convert.ToByte(stra.Substring(2, 2), 16);
                sssa[UHFsLen++] = CSd;
                CalculateS(CSd);
                CSd = 0xbb;
                sssa[UHFsLen++] = CSd;
                CalculateS(CSd);
            }

            // The CRC goes out high byte first.
            stra = Convert.ToString(CalcCrc16, 16).PadLeft(4, '0').ToUpper();
            CSd = Convert.ToByte(stra.Substring(0, 2), 16);
            sssa[UHFsLen++] = CSd;
            CSd = Convert.ToByte(stra.Substring(2, 2), 16);
            sssa[UHFsLen++] = CSd;

            return sssa;
        }
        /// <summary>
        /// Copies the region list from row 1 at PU_Tag_Region into the start of a 200-byte array in
        /// 4-byte groups, at most 50 groups. Copying stops at the first all-zero group or the first
        /// group whose first byte is not zero. SBL receives the number of bytes copied, a multiple
        /// of 4 from 0 to 200. Unlike SW_TAG_Frequency, no range test is applied.
        /// </summary>
        static byte[] SW_TAG_Region(ref byte SBL)
        {
            byte[] aa = new byte[200];
            byte ii = 0;

            for (; ii < 200; ii += 4)
            {
                if (UHF_XXX[1, PU_Tag_Region + ii] == 0 && UHF_XXX[1, PU_Tag_Region + ii + 1] == 0
                     && UHF_XXX[1, PU_Tag_Region + ii + 2] == 0 && UHF_XXX[1, PU_Tag_Region + ii + 3] == 0)
                {
                    break;
                }

                if (UHF_XXX[1, PU_Tag_Region + ii] != 0)
                {
                    break;
                }

                for (byte jj = 0; jj < 4; jj++) aa[ii + jj] = UHF_XXX[1, PU_Tag_Region + ii + jj];

            }

           SBL = ii;

            return aa;
        }
        /// <summary>
        /// Reads the same 4-byte groups as SW_TAG_Region as big-endian numbers and lists them until
        /// one falls outside bounds chosen by the PU_Tag_Working byte (6, 8 or any other value).
        /// Mode 1 returns decimal values, each followed by " , ". Mode 0 returns the hex bytes,
        /// each followed by a space, which is the form UTAG_CMD puts in a file line. Other modes
        /// return unspaced hex.
        /// </summary>
        public static string SW_TAG_Frequency(byte Mode)
        {
            string strs = "";

            uint Low = 902749;
            uint Hight = 927251;
            byte Rs =UHF_XXX[1, PU_Tag_Working];

            if (Rs == 6)
            {
                Low = 920624;
                Hight = 924376;
            }
            else if (Rs == 8)
            {
                Low = 865699;
                Hight = 867501;
            }

            for (byte ii = 0; ii < 200; ii += 4)
            {
                if (UHF_XXX[1, PU_Tag_Region + ii] == 0 && UHF_XXX[1, PU_Tag_Region + ii + 1] == 0
                     && UHF_XXX[1, PU_Tag_Region + ii + 2] == 0 && UHF_XXX[1, PU_Tag_Region + ii + 3] == 0)
                {
                    break;
                }

                if (UHF_XXX[1, PU_Tag_Region + ii] !=0)
                {
                    break;
                }

                string sshs = "";
                byte jj = 0;
                for (; jj < 4; jj++)
                {
                    sshs += Convert.ToString(UHF_XXX[1, PU_Tag_Region + ii + jj], 16).PadLeft(2, '0').ToUpper();
                    if(Mode==0) sshs += " ";
                }
                
                uint CmPs=Convert.ToUInt32(sshs.Replace(" ", ""), 16);

                // Both bounds are exclusive, and the first value outside them ends the list. For
                // example, 00 0D C6 A4 is 902820, inside the default bounds, giving "902820 , " in
                // Mode 1 or "00 0D C6 A4 " in Mode 0.
                if (CmPs > Low && CmPs < Hight)
                {
                    if(Mode == 1) strs += CmPs.ToString() + " , ";
                    else strs += sshs;
                }
                else
                {
                    break;
                }
            }
            return strs;
        }

        /// <summary>
        /// Builds the frame for UHF_CMD row Index and sets UHFsLen. The text bracket rows,
        /// ITP_UHF_ADU and ITP_UHF_TST are handled first. After that, Mode 0 gets the read form,
        /// and so do ITP_ES1, ITP_EX0 and ITP_UTAG_TDU in any mode. Every other mode gets the write
        /// form, with data from row 1 at the row's sCMD_Index offset. Only Mode 1 reaches the
        /// TAG_Header write frames for rows 34 to 42; other non-zero modes send those rows in the
        /// ff/e0 parameter layout.
        /// </summary>
        static byte[] UHF_Send_RW_CMD(short Index, byte Mode)
        {
            // Starts as the {MUHFB1} bytes. The ITP_UTAG_TA, TW and TR read branches reuse this
            // 8-byte buffer and overwrite its first bytes.
            byte[] s_xT ={ 0x7b, 0x4d, 0x55, 0x48, 0x46, 0x42, 0x31, 0x7d };
            short ii = 0;
            byte jj = 0;
            byte kk = 0;

            if (Index == ITP_MUHFB1)
            {
                UHFsLen = 8;
                return s_xT;
            }
            else if (Index == ITP_MUHFE0)
            {
                UHFsLen = 8;
                // Changing bytes 5 and 6 turns the same text into the S_UHF_Off sequence; neither
                // bracket frame gets a CRC.
                s_xT[5] = 0x45; s_xT[6] = 0x30;
                return s_xT;
            }

            else if (Index == ITP_UHF_ADU)
            {
                return Send_SubCRC(UHF_Default, 5, 1);
            }
            else if(Index ==ITP_UHF_TST)
            {
                s_xT = new byte[50];
                if (Mode == 1)
                {
                    for (jj = 0; jj < UHF_DateTime.Length; jj++) s_xT[jj] = UHF_DateTime[jj];

                    // MyParameter.SendOrder is read as pairs of hex digits, so it must have an
                    // even length of valid hex. After the 5-byte prefix, the 50-byte buffer holds
                    // 45 more bytes, which is 90 digits.
                    for (byte j = 0; j < MyParameter.SendOrder.Length; j += 2)
                    {
                        s_xT[jj++] = Convert.ToByte(MyParameter.SendOrder.Substring(j, 2), 16);
                    }
                }
                else
                {
                    for (jj = 0; jj < UHF_DateTime.Length; jj++) s_xT[jj] = UHF_DateTime[jj];
                    s_xT[1] = 2; s_xT[2] = R_apCMD_UHF;
                }
                // Send_SubCRC recomputes the length byte from jj: 7 SendOrder bytes make jj 12 and
                // the length 9. The read form is ff 02 e1 00 0a plus CRC.
                return Send_SubCRC(s_xT, jj, 1);
            }

            short Idxs = Index;


            // Read form: Mode 0 for any parameter row, and ITP_ES1, ITP_EX0 and ITP_UTAG_TDU in
            // every mode.
            if (Mode == 0 || Index == ITP_ES1 || Index == ITP_EX0 || Index > ITP_MUHFE0)
            {
                // These tag reads use TAG_Header followed by the row's three bytes, framed in Mode
                // 2 with the sum byte and 0xBB.
                if (Idxs == ITP_UTAG_TB || Idxs == ITP_UTAG_PRA || Idxs == ITP_UTAG_TDU)
                {
                    s_xT = new byte[50];

                    for (jj = 0; jj < TAG_Header.Length; jj++) s_xT[jj] = TAG_Header[jj];
                    s_xT[jj++] = UHF_CMD[Idxs, 0];
                    s_xT[jj++] = UHF_CMD[Idxs, 1];
                    s_xT[jj++] = UHF_CMD[Idxs, 2];
                    return Send_SubCRC(s_xT, (byte)jj, 2);
                }
                else if (Idxs == ITP_UTAG_TA)
                {
                    // ITP_UTAG_TA sends ff, then columns 0 to 2. Send_SubCRC replaces the column-0
                    // byte at position 1 with the length 1, giving ff 01 61 04 plus CRC.
                    s_xT[0] = Header_UHF;
                    for (jj = 0; jj < 3; jj++) s_xT[1 + jj] = UHF_CMD[Idxs, jj];
                    return Send_SubCRC(s_xT, 4, 1);
                }
                else if (Idxs==ITP_UTAG_TW|| Idxs==ITP_UTAG_TR)
                {
                    // ITP_UTAG_TW and TR send ff, then columns 0 and 1, with CL 3. The frame is ff
                    // 00 67 or ff 00 65 plus CRC, with length 0.
                    s_xT[0] = Header_UHF;
                    for (jj = 0; jj < 2; jj++) s_xT[1 + jj] = UHF_CMD[Idxs, jj];
                    return Send_SubCRC(s_xT, 3, 1);
                }
                else
                {
                    // All other rows send ff 02 and the three columns, for example ff 02 e1 00 08
                    // for ITP_UHF_SI or ff 02 e0 00 02 for ITP_ES1.
                    s_xT[0] = Header_UHF; s_xT[1] = 2;
                    for (jj = 0; jj < 3; jj++) s_xT[2 + jj] = UHF_CMD[Idxs, jj];
                    return Send_SubCRC(s_xT, 5, 1);
                }
            }
            else
            {
                byte DTa;

                // Tag writes in Mode 1 (rows 34 to 42) use TAG_Header, a row-specific body taken
                // from row 1, and Mode 2 framing.
                if (Mode == 1 && Index > ITP_UHF_INI && Index < ITP_EX0)
                {
                    s_xT = new byte[300];

                    for (jj = 0; jj < TAG_Header.Length; jj++) s_xT[jj] = TAG_Header[jj];
                    // ITP_UTAG_PRA body: 40 04 01 and the four bytes at PU_Tag_P_O_R_A.
                    if (Idxs == ITP_UTAG_PRA)
                    {
                        s_xT[jj++] = UHF_CMD[Idxs, 0];
                        s_xT[jj++] = UHF_CMD[Idxs, 1];
                        s_xT[jj++] = 1;
                        ii = sCMD_Index[UHF_CMD[Idxs, 3]];

                        DTa = 0;
                        for (kk = 0; kk < 4; kk++)
                        {
                            DTa = UHF_XXX[1, ii + kk];
                            s_xT[jj++] = DTa;
                        }
                        return Send_SubCRC(s_xT, jj, 2);
                    }
                    else if (Idxs == ITP_UTAG_TA)
                    {
                        // ITP_UTAG_TA body: TAG_Antennas, the four bytes at PU_Tag_AntennasRP and
                        // two zero bytes, 13 bytes in all.
                        DTa = 0;
                        for (kk = 0; kk < TAG_Antennas.Length; kk++) s_xT[jj++] = TAG_Antennas[kk];


                        ii = sCMD_Index[UHF_CMD[Idxs, 3]];
                        for (kk = 0; kk < 4; kk++)
                        {
                            DTa = UHF_XXX[1, ii + kk];
                            s_xT[jj++] = DTa;
                        }

                        s_xT[jj++] = 0x00;
                        s_xT[jj++] = 0x00;
                        return Send_SubCRC(s_xT, jj, 2);
                    }
                    else if (Idxs == ITP_UTAG_TW)
                    {
                        // ITP_UTAG_TW body: 40 97 01 and the single byte at PU_Tag_Working.
                        DTa = 0;
                        s_xT[jj++] = 0x40;
                        s_xT[jj++] = 0x97;
                        s_xT[jj++] = 1;

                        ii = sCMD_Index[UHF_CMD[Idxs, 3]];
                        DTa = UHF_XXX[1, ii];
                        s_xT[jj++] = DTa;

                        return Send_SubCRC(s_xT, jj, 2);
                    }
                    else if (Idxs == ITP_UTAG_TR)
                    {
                        DTa = 0;
                        // ITP_UTAG_TR body: TAG_Region with the group byte count at its index 3,
                        // then the groups. Two groups give 40 95 01 08 95 followed by 8 bytes.
                        byte[] aaBst = SW_TAG_Region(ref DTa);
                        for (kk = 0; kk < TAG_Region.Length; kk++) s_xT[jj++] = TAG_Region[kk];
                        s_xT[jj - 2] = DTa;

                        for (kk = 0; kk < DTa; kk++) s_xT[jj++] = aaBst[kk];

                        return Send_SubCRC(s_xT, jj, 2);
                    }
                    else
                    {
                        // ITP_UTAG_TB and the G2 rows send 40 9B 01, the row's columns 1 and 2,
                        // then data bytes. G2S and G2P send one byte, TB and G2T send two, and G2V
                        // sends one byte when its first byte is 0 and two otherwise.
                        s_xT[jj++] = 0x40;
                        s_xT[jj++] = 0x9B;
                        s_xT[jj++] = 1;
                        s_xT[jj++] = UHF_CMD[Idxs, 1];
                        s_xT[jj++] = UHF_CMD[Idxs, 2];
                        ii = sCMD_Index[UHF_CMD[Idxs, 3]];

                        byte Llen = 2;
                        DTa = 0;
                        if (Idxs == ITP_UTAG_G2S || Idxs == ITP_UTAG_G2P)
                        {
                            Llen = 1;
                        }
                        else if (Idxs == ITP_UTAG_G2V)
                        {
                            DTa = UHF_XXX[1, ii];
                            if (DTa == 0) Llen = 1;
                        }

                        for (kk = 0; kk < Llen; kk++)
                        {
                            DTa = UHF_XXX[1, ii + kk];
                            s_xT[jj++] = DTa;
                        }

                        return Send_SubCRC(s_xT, jj, 2);
                    }
                }
                else
                {
                    // Parameter write frame: ff, a placeholder length, W_apCMD_UHF, columns 1 and
                    // 2, and the data. Send_SubCRC rewrites the length as the byte count after
                    // position 2, so a one-byte value goes out with length 3.
                    s_xT = new byte[100];
                    DTa = 0;
                    s_xT[jj++] = Header_UHF;
                    s_xT[jj++] = 3;
                    s_xT[jj++] = W_apCMD_UHF;

                    for (kk = 1; kk < 3; kk++)
                        s_xT[jj++] = UHF_CMD[Idxs, kk];
                    ii = sCMD_Index[UHF_CMD[Idxs, 3]];
                    bool aaBls = false;


                    switch (Idxs)
                    {
                        case ITP_UHF_F1D: case ITP_UHF_F2D1: case ITP_UHF_F2D2:
                            aaBls = true; break;
                    }
                    // Filter pattern rows send their length byte first, then the pattern rounded
                    // up to whole bytes. A length of 5 gives 5/2+1 = 3, plus 1 for the odd count,
                    // so 4 bytes go out.
                    if (aaBls)
                    {
                        byte nAT = (byte)((UHF_XXX[1, ii] / 2) + 1);
                        if (UHF_XXX[1, ii] % 2 != 0) nAT += 1;

                        for (kk = 0; kk < nAT; kk++)
                        {
                            DTa = UHF_XXX[1, ii + kk];
                            s_xT[jj++] = DTa;
                        }
                        if (kk == 0) s_xT[jj++] = DTa;
                        s_xT[1] = (byte)(kk + 4);
                    }
                    else if (Idxs == ITP_UHF_F1SA || Idxs == ITP_UHF_ERA || Idxs == ITP_UHF_EAP)
                    {
                        // ITP_UHF_F1SA, ERA and EAP send four bytes from row 1.
                        s_xT[1] = 8;
                        for (kk = 0; kk < 4; kk++) s_xT[jj++] = UHF_XXX[1, ii + kk];
                    }
                    else if (Idxs == ITP_UHF_IT || Idxs == ITP_UHF_F2SB1 || Idxs == ITP_UHF_F2SB2
                        || Idxs == ITP_UHF_ITO || Idxs == ITP_UHF_IMD || Idxs == ITP_UHF_IRT || Idxs == ITP_UHF_IMQ)
                    {
                        // Two-byte values, sent high byte first as stored in row 1.
                        s_xT[1] = 6;
                        for (kk = 0; kk < 2; kk++) s_xT[jj++] = UHF_XXX[1, ii + kk];
                    }
                    else
                    {
                        // Every other parameter is sent as one byte.
                        s_xT[jj++] = UHF_XXX[1, ii];
                    }

                    return Send_SubCRC(s_xT, jj, 1);
                }
            }
        }

        /// <summary>
        /// Takes CMDS[1]−7 bytes from position 7 as version text; a length of 24 gives 17 bytes.
        /// The text is stored without NUL characters in UHF_FW1_VER when Inx is PU_FW_1Ver, or in
        /// UHF_FW2_VERh when Inx is PU_FW_2Ver. A length below 7, or a buffer with fewer than
        /// CMDS[1] bytes, makes GetString throw.
        /// </summary>
        static void Load_UHF_VER(byte[] CMDS, short Inx)
        {
            byte len = CMDS[1];

            string VERs = Encoding.Default.GetString(CMDS, 7, len - 7);
            // The text also stands in row 1, where WriteFileUHF's version line takes it from.
            for (int ii = 0; ii < len - 7 && ii < (Inx == PU_FW_1Ver ? 20 : 16); ii++) UHF_XXX[1, Inx + ii] = CMDS[7 + ii];

            VERs = VERs.Trim('\0');
            if (Inx == PU_FW_1Ver)
            {
                UHF_FW1_VER = VERs;
            }
            else if(Inx== PU_FW_2Ver)
            {
                UHF_FW2_VERh = VERs;
            }
        }
        /// <summary>
        /// Stores one reply in row 1. Only binary frames starting with Header_UHF are used, and
        /// they need at least 7 bytes. Rows 1 to 46 of UHF_CMD are tried in order, and the first
        /// row fitting one of four layouts takes the reply. These are e0/e1 replies and 0x6b
        /// replies echoing columns 1 and 2 at positions 5 and 6, replies whose byte 2 equals column
        /// 1, and TAG_Header replies with the row's three bytes at 16 to 18.
        /// </summary>
        static void UHF_Judge(byte[] CMDS, int sLen)
        {
            int ii;
            short Index = 0;
            string strs;
            byte lens,jj,kk,ss ;

            if (CMDS[0] == 0x7b && CMDS[sLen - 1] == 0x7d)
            {
                strs = Encoding.Default.GetString(CMDS);
                strs = strs.Trim('\0');
            }
            else if (CMDS[0] == Header_UHF)
            {
                // The two status bytes at positions 3 and 4 must be zero, or the reply is dropped.
                if (CMDS[3] != 0 || CMDS[4] != 0) return;
                // The first match wins. ITP_UHF_F2M (row 12) and ITP_UTAG_PRA (row 35) both hold
                // 04 00 in columns 1 and 2, so an e0/e1 reply with those bytes goes to
                // PU_Filter2Mode.
                for (ii = 1; ii < ITP_UHF_TST; ii++)
                {
                    if (CMDS[5] == UHF_CMD[ii, 1] && CMDS[6] == UHF_CMD[ii, 2] && (CMDS[2] == W_apCMD_UHF || CMDS[2] == R_apCMD_UHF))
                    {
                        Index = sCMD_Index[UHF_CMD[ii, 3]];

                        // The column-3 test is needed because rows with column 3 at 0 also map to
                        // offset 0; only the two version rows take this path.
                        if ((Index == PU_FW_1Ver || Index == PU_FW_2Ver) && UHF_CMD[ii, 3] > 0)
                        {
                            Load_UHF_VER(CMDS, Index);
                        }
                        else if (UHF_CMD[ii, 3] > 0)
                        {
                            
                            // Filter pattern replies first clear the old pattern: 33 bytes from
                            // 47, or 63 bytes from 84 or 149. A shorter new pattern therefore
                            // leaves no stale tail.
                            if(Index== PU_F1_Data1_Len || Index == PU_F2_Data1_Len || Index == PU_F2_Data2_Len)
                            {
                                lens = 63;
                                if (Index == PU_F1_Data1_Len) lens = 33;
                                for (jj = 0; jj < lens; jj++) UHF_XXX[1, Index + jj] = 0;
                            }

                            // kk is the length byte, capped at the buffer size. Bytes 7 to kk+2
                            // are stored, kk−4 values in all, so ff 05 e1 00 00 00 08 01 puts 01
                            // at offset 36.
                            kk = CMDS[1];
                            if (kk > CMDS.Length) kk = (byte)CMDS.Length;
                            if (Index == PU_Filter2Mode || Index == PU_F2_Conditions) UHF_XXX[1,Index] = CMDS[7];
                            for (jj = 4; jj < kk; jj++, Index++) UHF_XXX[1, Index] = CMDS[3 + jj];
                        }

                        break;
                    }
                    else if (CMDS[5] == UHF_CMD[ii, 1] && CMDS[6] == UHF_CMD[ii, 2] && CMDS[2] == 0x6b)
                    {
                        // 0x6b replies store bytes 7 to kk+4, kk−2 values in all: length 3 stores
                        // one byte and length 4 stores two.
                        Index = sCMD_Index[UHF_CMD[ii, 3]];
                        kk = CMDS[1];
                        if (kk > CMDS.Length) kk = (byte)CMDS.Length;
                        for (jj = 2; jj < kk; jj++, Index++) UHF_XXX[1, Index] = CMDS[5 + jj];
                        break;
                    }
                    else if (CMDS[2] == UHF_CMD[ii, 1] && CMDS[2] != W_apCMD_UHF && CMDS[2] != R_apCMD_UHF)
                    {
                        // Matches the 0x61, 0x67 and 0x65 replies of the antenna, working and
                        // region rows by column 1. A row with any other offset matched here stores
                        // nothing but still ends the search.
                        Index = sCMD_Index[UHF_CMD[ii, 3]];

                        // Antenna reply: four bytes from position 7, stored only when more than 12
                        // bytes arrived.
                        if (Index == PU_Tag_AntennasRP && sLen > 12)
                        {
                            for (jj = 0; jj < 4; jj++,Index++) UHF_XXX[1, Index] = CMDS[7 + jj];
                        }
                        else if (Index == PU_Tag_Working)
                        {
                            UHF_XXX[1, Index] = CMDS[5];
                        }
                        else if (Index == PU_Tag_Region && sLen > 8)
                        {
                            // Region reply: all 200 bytes are cleared, then everything from
                            // position 5 to the end is copied, up to 200 bytes. A trailing byte
                            // that starts a new group, such as the FE of a file line, is non-zero
                            // and so ends the list for SW_TAG_Region and SW_TAG_Frequency.
                            ss = 0;
                            for (ss = 0; ss < 200; ss++) UHF_XXX[1, Index + ss] = 0;
                            ss = (byte)(sLen - 5);
                            if (ss > 200) ss = 200;
                            for (jj = 0; jj < ss; jj++, Index++) UHF_XXX[1, Index] = CMDS[5 + jj];
                        }

                        break;
                    }
                    else if (sLen > 19 && CMDS[16] == UHF_CMD[ii, 0] && CMDS[17] == UHF_CMD[ii, 1] && CMDS[18] == UHF_CMD[ii, 2])
                    {
                        // TAG_Header replies need more than 19 bytes; the four data bytes from
                        // position 19 are stored.
                        Index = sCMD_Index[UHF_CMD[ii, 3]];
                        for (jj = 0; jj < 4; jj++, Index++) UHF_XXX[1, Index] = CMDS[19 + jj];
                        break;
                    }
                }
                
                // ITP_UHF_TST lies outside the loop, so its reply leaves ii at 47. A read reply
                // with length 11 and sub-command 00 0a then fills UHF_DateTimeS from position 7.
                if(ii == ITP_UHF_TST && CMDS[5] == 0x00 && CMDS[6] == 0x0a && CMDS[2] == R_apCMD_UHF && CMDS[1] == 11)
                {
                    for (jj = 0; jj < 7; jj++) UHF_DateTimeS[jj] =CMDS[7+jj];
                }
            }
        }
        /// <summary>
        /// Turns one text line in the form WriteFileUHF writes into bytes for UHF_Judge. The line
        /// has one leading character, then a two-digit hex pair every three characters, with the
        /// closing character in the last separator slot. "{FF 05 E1 00 00 00 08 01 FE}" has 28
        /// characters and gives 9 bytes, FE included. A trailing CR LF would be read as a pair and
        /// make Convert.ToByte throw, as would any non-hex pair.
        /// </summary>
        public static void CMDS_Check(string CMDS)
        {
            byte[] Bstr = new byte[CMDS.Length / 3];

            int Lens = 0;

            string strs = "";
            byte Ds = 0;
            int ii = 1;


            for (ii = 1; ii < CMDS.Length - 1; ii += 3)
            {
                strs = CMDS.Substring(ii,2);
                Ds = Convert.ToByte(strs,16);

                Bstr[Lens++] = Ds;
            }

            UHF_Judge(Bstr, Lens);
        }

        /// <summary>
        /// Formats one tag parameter from row 1 as a text line in a layout UHF_Judge accepts.
        /// ITP_UTAG_TB and PRA use the TAG_Header form with four bytes. The 0x6b form carries one
        /// byte for G2S and G2P, or two for G2T and G2V. The 0x61, 0x67 and 0x65 forms serve
        /// antennas, the working byte and the region list. Any other offset gives an empty string.
        /// </summary>
        static string UTAG_CMD(byte Indx)
        {
            string strs = "";
            byte ShB;
            short ii = sCMD_Index[UHF_CMD[Indx, 3]];

            if (ii == PU_Tag_BaudRate || ii == PU_Tag_P_O_R_A)
            {
                // These lines carry a fixed length byte 0x17 and the TAG_Header bytes with two
                // zero status bytes inserted after position 2. UHF_Judge therefore finds the row's
                // three bytes at positions 16 to 18.
                if (ii == PU_Tag_BaudRate) strs = "{FF 17 AA 00 00 4D 6F 64 75 6C 65 74 65 63 68 AA 40 06 00 ";
                else                           strs = "{FF 17 AA 00 00 4D 6F 64 75 6C 65 74 65 63 68 AA 40 04 00 ";

                for(byte jj = 0; jj < 4; jj++)
                {
                    ShB = UHF_XXX[1,ii+jj];
                    strs = strs + Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper() + " "; 
                }
                strs += "FE}\r\n";
            }
            else if(ii == PU_Tag_G2Session || ii == PU_Tag_G2Profile)
            {
                strs = "{FF 03 6B 00 00 ";
                strs = strs + Convert.ToString(UHF_CMD[Indx, 1], 16).PadLeft(2, '0').ToUpper() + " ";
                strs = strs + Convert.ToString(UHF_CMD[Indx, 2], 16).PadLeft(2, '0').ToUpper() + " ";
                ShB = UHF_XXX[1,ii];
                strs += Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper();
                strs += " FE}\r\n";
            }
            else if (ii == PU_Tag_G2Target|| ii == PU_Tag_G2ValueQ)
            {
                strs = "{FF 04 6B 00 00 ";
                strs = strs + Convert.ToString(UHF_CMD[Indx, 1], 16).PadLeft(2, '0').ToUpper() + " ";
                strs = strs + Convert.ToString(UHF_CMD[Indx, 2], 16).PadLeft(2, '0').ToUpper() + " ";
                ShB = UHF_XXX[1, ii];
                strs = strs + Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper() + " ";
                ShB = UHF_XXX[1, ii+1];
                strs += Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper();
                strs += " FE}\r\n";
            }
            else if (ii == PU_Tag_AntennasRP)
            {
                // Antenna line: 04 01 at positions 5 and 6, the four bytes at 7 to 10, and two
                // zero bytes, matching the body of the antenna write.
                strs = "{FF 0A 61 00 00 04 01 ";

                for(byte jj = 0; jj < 4; jj++)
                {
                    ShB = UHF_XXX[1, ii+jj];
                    strs = strs + Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper() + " ";
                }
                strs += "00 00 FE}\r\n";
            }
            else if (ii == PU_Tag_Working)
            {
                strs = "{FF 03 67 00 00 ";
                ShB = UHF_XXX[1,ii];
                strs += Convert.ToString(ShB, 16).PadLeft(2, '0').ToUpper();
                strs += " FE}\r\n";
            }
            else if(ii == PU_Tag_Region)
            {
                     // Region line: the length byte is written as 00 because UHF_Judge sizes the
                     // region copy from the received byte count.
                     strs = SW_TAG_Frequency(0);

                     strs = "{FF 00 65 00 00 "+strs + "FE}\r\n";
            }
            return strs;
        }
        /// <summary>
        /// Appends 41 lines, one per UHF_CMD row from ITP_MT_VER1 to ITP_UTAG_TR, each in a reply
        /// layout UHF_Judge accepts. A line holds FF, a length, E1, two zero status bytes, the
        /// row's two sub-command bytes, the data from row 1 and FE, with no CRC. AppendAllText
        /// creates the file if missing and otherwise adds to its end, so earlier lines stay. The
        /// length is 05, 06 or 08 for one, two or four data bytes, and the data count plus 4
        /// otherwise.
        /// </summary>
        public static void WriteFileUHF(string sFilePath)
        {
            string strs = "";
            byte DTa = 0;
            int iie = ITP_EX0;
            byte jj = 0;
            byte kk = 0;
            byte ii ;


            for (ii = ITP_MT_VER1; ii < iie; ii++)
            {
                short Ix = sCMD_Index[UHF_CMD[ii,3]];

                // Version lines carry 20 bytes from PU_FW_1Ver (length 0x18) or 16 bytes from
                // PU_FW_2Ver (length 0x14). Both rows have 00 in column 1, which is written as a
                // literal.
                if (ii == ITP_MT_VER1 || ii == ITP_UHF_VER2)
                {
                    strs = "";
                    jj = 20;
                    if (ii == ITP_UHF_VER2) jj = 16;
                    for (kk = 0; kk < jj; kk++)
                    {
                        DTa = UHF_XXX[1, Ix + kk];
                        strs = strs + Convert.ToString(DTa, 16).PadLeft(2, '0').ToUpper() + " ";
                    }
                    jj = (byte)(kk + 4);
                    strs = "{FF " + Convert.ToString(jj, 16).PadLeft(2, '0').ToUpper() + " E1 00 00 00 "
                + Convert.ToString(UHF_CMD[ii, 2], 16).PadLeft(2, '0').ToUpper() + " " + strs + "FE}\r\n";

                }
                else if (ii == ITP_UHF_F1D || ii==ITP_UHF_F2D1|| ii==ITP_UHF_F2D2)
                {
                    // Same sizing as the write frame: a length byte of 5 gives 4 data bytes, so
                    // the line's length is 08.
                    jj = (byte)((UHF_XXX[1, Ix] / 2) + 1);
                    if (UHF_XXX[1, Ix] % 2 != 0) jj++;
                    strs = "";

                    for (kk = 0; kk < jj; kk++)
                    {
                        DTa = UHF_XXX[1, Ix + kk];
                        strs = strs + Convert.ToString(DTa, 16).PadLeft(2, '0').ToUpper() + " ";
                    }

                    jj = (byte)(kk + 4);
                    strs = "{FF " + Convert.ToString(jj, 16).PadLeft(2, '0').ToUpper() + " E1 00 00 "
                      + Convert.ToString(UHF_CMD[ii, 1], 16).PadLeft(2, '0').ToUpper() + " "
                      + Convert.ToString(UHF_CMD[ii, 2], 16).PadLeft(2, '0').ToUpper() + " " + strs + "FE}\r\n";

                }
                else if (ii == ITP_UHF_F1SA || ii == ITP_UHF_ERA || ii==ITP_UHF_EAP)
                {
                    strs = "";
                    for (jj = 0; jj < 4; jj++)
                    {
                        DTa = UHF_XXX[1, Ix + jj];
                        strs = strs + Convert.ToString(DTa, 16).PadLeft(2, '0').ToUpper() + " ";
                    }
                    strs = "{FF 08 E1 00 00 "
                        + Convert.ToString(UHF_CMD[ii, 1], 16).PadLeft(2, '0').ToUpper() + " "
                        + Convert.ToString(UHF_CMD[ii, 2], 16).PadLeft(2, '0').ToUpper() + " " + strs + "FE}\r\n";
                }
                else if (ii == ITP_UHF_IT || ii == ITP_UHF_F2SB1 || ii == ITP_UHF_F2SB2 || ii == ITP_UHF_ITO || ii == ITP_UHF_IMD || ii == ITP_UHF_IRT || ii == ITP_UHF_IMQ)
                {
                    strs = "";
                    for (jj = 0; jj < 2; jj++)
                    {
                        DTa = UHF_XXX[1, Ix + jj];
                        strs = strs + Convert.ToString(DTa, 16).PadLeft(2, '0').ToUpper() + " ";
                    }
                    strs = "{FF 06 E1 00 00 "
                        + Convert.ToString(UHF_CMD[ii, 1], 16).PadLeft(2, '0').ToUpper() + " "
                        + Convert.ToString(UHF_CMD[ii, 2], 16).PadLeft(2, '0').ToUpper() + " " + strs + "FE}\r\n";
                }
                else if (ii > ITP_UHF_INI)
                {
                    // Tag rows 34 to 42 are formatted by UTAG_CMD.
                    strs = UTAG_CMD(ii);
                }
                else
                {
                    DTa = UHF_XXX[1, Ix];
                    strs = "{FF 05 E1 00 00 " + Convert.ToString(UHF_CMD[ii, 1], 16).PadLeft(2, '0').ToUpper() + " "
                        + Convert.ToString(UHF_CMD[ii, 2], 16).PadLeft(2, '0').ToUpper() + " " + Convert.ToString(DTa, 16).PadLeft(2, '0').ToUpper() + " FE}\r\n";
                }

                // Each line is appended as soon as it is built, using the system default encoding.
                System.IO.File.AppendAllText(sFilePath, strs, Encoding.Default);
            }

        }
        

        /// <summary>
        /// Reports whether row PI's parameter differs between rows 0 and 1 of UHF_XXX, over the
        /// span from its sCMD_Index entry to the next one. ITP_UHF_IT (5) reads entries 4 and 5 and
        /// compares offsets 37 and 38. Rows below ITP_UHF_SI or above ITP_UTAG_TR count as changed.
        /// </summary>
        static bool IsChangeUHF(byte PI)
        {
            if (PI < ITP_UHF_SI || PI > ITP_UTAG_TR) return true;
            else
            {
                byte Max = UHF_CMD[PI, 3];
                short Ixa = sCMD_Index[Max];
                short Ixb = sCMD_Index[Max + 1];

                return ChangeP(Ixa, Ixb);
            }
        }
        /// <summary>
        /// Runs a full exchange over UHF_CMD rows 0 to 44 through one New_Communication_Obj. Mode 1
        /// sends write frames and only checks that replies arrive. Other modes send what
        /// UHF_Send_RW_CMD builds for them and store each reply through UHF_Judge, and Mode 2 also
        /// reads the ITP_UHF_TST values after ITP_UTAG_TR. IsRT_OK holds the result, and a message
        /// box appears on failure.
        /// </summary>
        public static void UHF_ReadWriteSet(byte Mode)
        {
            byte[] SSr = new byte[300];
            int RLen = 0;
            int Llen = ITP_MUHFE0 + 1;
            bool aacy = false;

            New_Communication_Obj PCm = new New_Communication_Obj();

            // The link is prepared according to the interface setting and restored the same way
            // after closing, whether or not the port opened.
            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) PCm.Obj_Thread_OnOff(true, 0);
            else PCm.Set_RepairB_S(0);

            if (Mode == 1) CommonBase.myProgress.CreateObj(Llen, "UHF-Update...");
            else CommonBase.myProgress.CreateObj(Llen, "UHF-Read...");

            PCm.Init_Interface(SSr, 1);

            // The debug window's hex display is switched on for the exchange and off again at the
            // end.
            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = true;

            if (PCm.Open_Communication() == 0)
            {
                IsRepeat = false;
                for (byte i = 0; i < Llen; i++)
                {
                    // Progress advances for every row, including those Mode 1 skips.
                    CommonBase.myProgress.ShowProgress((int)i);

                    // Mode 1 leaves out the two version rows and ITP_UTAG_TB.
                    if (Mode == 1 && (i == ITP_MT_VER1 || i == ITP_UHF_VER2 || i == ITP_UTAG_TB)) continue;

                    SSr = UHF_Send_RW_CMD(i, Mode);
                    // IsHID_CHKr is off for the two text bracket frames and on for every framed
                    // command.
                    if (i == ITP_MUHFB1 || i == ITP_MUHFE0) PCm.IsHID_CHKr = false;
                    else PCm.IsHID_CHKr = true;

                    if (PCm.Send_Communication(SSr, UHFsLen) == 0)
                    {
                        // Rows 1 to 43 are followed by a read after a 50 ms pause.
                        if (i > ITP_MUHFB1 && i < ITP_MUHFE0)
                        {
                            System.Threading.Thread.Sleep(50);

                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0)
                            {
                                // On interface 0, the tag rows 34 to 42 wait another 100 ms.
                                // Chk_UHF_Receive gets 200 for an ITP_UTAG_TA read in Mode 0, 100
                                // for ITP_UTAG_TR and 50 otherwise.
                                if (i > ITP_UHF_INI && i < ITP_EX0) System.Threading.Thread.Sleep(100);
                                if (i == ITP_UTAG_TA && Mode == 0) PCm.Chk_UHF_Receive(200);
                                else if (i == ITP_UTAG_TR) PCm.Chk_UHF_Receive(100);
                                else PCm.Chk_UHF_Receive(50);
                            }

                            SSr = PCm.Read_Communication(ref RLen);
                            if (RLen > 0)
                            {
                                // Every reply clears aacy, so the final error check reflects the
                                // last row read rather than gaps earlier in the run. That row is
                                // ITP_EX0 when its send succeeds.
                                aacy = false;
                                if (Mode != 1)
                                {
                                    UHF_Judge(SSr, RLen);
                                    // After an ITP_UTAG_TA read with no reply, this reply is also
                                    // searched from index SSr[1] for the first 0xff. The bytes
                                    // from there to the end are moved to the front, ended with 0,
                                    // and parsed as a second frame. The copy runs to RLen, so only
                                    // one extra frame is taken.
                                    if (IsRepeat)
                                    {
                                        for (byte iis = SSr[1]; iis < RLen; iis++)
                                        {
                                            if (SSr[iis] == 0xff)
                                            {
                                                byte jiis = 0;
                                                for (jiis = 0; iis < RLen; jiis++, iis++) SSr[jiis] = SSr[iis];
                                                SSr[jiis] = 0;
                                                if (jiis > 1) UHF_Judge(SSr, jiis);
                                            }
                                        }
                                        IsRepeat = false;
                                    }
                                }
                            }
                            else if(i == ITP_UTAG_TA)
                            {
                                // A missing ITP_UTAG_TA reply sets IsRepeat instead of the error
                                // flag.
                                IsRepeat = true;
                            }
                            else aacy = true;
                        }
                        else
                        {
                            // Reached for ITP_MUHFB1 and ITP_MUHFE0, which get no read.
                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) System.Threading.Thread.Sleep(150);
                        }
                    }
                    // Mode 2 only: row 47 in Mode 0 is the ITP_UHF_TST read, and its reply fills
                    // UHF_DateTimeS.
                    if(Mode==2 && i == ITP_UTAG_TR)
                    {
                            SSr=UHF_Send_RW_CMD(47, 0);
                            if (PCm.Send_Communication(SSr, UHFsLen) == 0)
                            {

                                if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0)
                                {
                                    System.Threading.Thread.Sleep(50);
                                    PCm.Chk_UHF_Receive(50);
                                }

                                SSr =PCm.Read_Communication(ref RLen);
                                if (RLen > 0) UHF_Judge(SSr, RLen);
                        }
                    }
                }

                // If aacy is still set after the last read row, the "Transmission" message appears
                // and IsRT_OK becomes false.
                if (aacy)
                {
                    System.Windows.Forms.MessageBox.Show("Transmission", "Error");
                    IsRT_OK = false;
                }
                else IsRT_OK = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Open Port", "Error");
                IsRT_OK = false;
            }

            // Closing and restoring run even when the port did not open.
            PCm.Close_Communication();

            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0)  PCm.Obj_Thread_OnOff(false, 0);
            else PCm.Set_RepairB_S(0xff);

            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = false;
        }

        /// <summary>
        /// Sends the single row DIP in the write form inside the usual sequence ITP_MUHFB1,
        /// ITP_ES1, DIP, ITP_EX0, ITP_MUHFE0. Reaching ITP_MT_VER1 jumps to DIP, and DIP's send is
        /// followed by 300 ms. Setting the index to 42 afterwards lets the loop increment continue
        /// at ITP_EX0.
        /// </summary>
        public static void UHF_TAG_Default(byte DIP)
        {
            byte[] SSr = new byte[50];
            int RLen = 0;
            byte Chks=1;

            New_Communication_Obj PCm = new New_Communication_Obj();

            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) PCm.Obj_Thread_OnOff(true, 0);
            else PCm.Set_RepairB_S(0);

            PCm.Init_Interface(SSr, Chks);

            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = true;

            if (PCm.Open_Communication() == 0)
            {
                for (byte i = 0; i <= ITP_MUHFE0; i++)
                {
                    if (i == ITP_MT_VER1) i = DIP;

                    SSr = UHF_Send_RW_CMD(i, Chks);
                    if (i == ITP_MUHFB1 || i == ITP_MUHFE0) PCm.IsHID_CHKr = false;
                    else PCm.IsHID_CHKr = true;

                    if (PCm.Send_Communication(SSr, UHFsLen) == 0)
                    {
                        if (i == DIP)  System.Threading.Thread.Sleep(300);

                        if (i == ITP_MUHFB1 || i == ITP_MUHFE0)
                        {
                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) System.Threading.Thread.Sleep(150);
                        }
                        else
                        {
                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0)
                            {
                                System.Threading.Thread.Sleep(50);
                                PCm.Chk_UHF_Receive(50);
                            }

                            SSr = PCm.Read_Communication(ref RLen);
                            // Replies are read for every framed row, but only the ITP_UHF_TST read
                            // reply is stored.
                            if (Chks == 0 && DIP == ITP_UHF_TST)
                            {
                                if (RLen > 0) UHF_Judge(SSr, RLen);
                            }
                        }
                    }

                    if(i == DIP)
                    {
                        // When DIP is ITP_UHF_TST, the first pass sends the frame built from
                        // MyParameter.SendOrder. The index then goes back to 1 and Chks to 0, so
                        // the increment returns to ITP_MT_VER1, jumps to DIP again and sends the
                        // TST read. The second time DIP is reached, Chks is 0 and the sequence
                        // ends.
                        if(Chks==1 && DIP == ITP_UHF_TST)
                        {
                            i = 1; Chks = 0;
                            System.Threading.Thread.Sleep(50);
                        }
                        else i = ITP_MUHFE0 - 2;
                    }
                }
            }

            PCm.Close_Communication();

            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) PCm.Obj_Thread_OnOff(false, 0);
            else PCm.Set_RepairB_S(0xff);

            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = false;
        }
        /// <summary>
        /// Sends ITP_MUHFB1, ITP_ES1, ITP_UTAG_TW, ITP_UTAG_TR, ITP_EX0 and ITP_MUHFE0. The working
        /// byte at PU_Tag_Working is always written in Mode 1, while ITP_UTAG_TR follows Mode. Mode
        /// 1 writes the region list from row 1, and Mode 0 reads it back, with that reply the only
        /// one stored.
        /// </summary>
        public static void UHF_TAG_SwitchChannel(byte Mode)
        {
            byte[] SSr = new byte[300];
            int RLen = 0;

            New_Communication_Obj PCm = new New_Communication_Obj();

            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) PCm.Obj_Thread_OnOff(true, 0);
            else PCm.Set_RepairB_S(0);

            PCm.Init_Interface(SSr, 1);

            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = true;

            if (PCm.Open_Communication() == 0)
            {
                for (byte i = 0; i <= ITP_MUHFE0; i++)
                {
                    // Jumping from ITP_MT_VER1 to ITP_UTAG_TW skips every parameter row before it;
                    // the loop increment then gives ITP_UTAG_TR.
                    if (i == ITP_MT_VER1)
                    {
                        i = ITP_UTAG_TW;
                        SSr = UHF_Send_RW_CMD(i, 1);

                    }
                    else SSr = UHF_Send_RW_CMD(i, Mode);
                    if (i == ITP_MUHFB1 || i == ITP_MUHFE0) PCm.IsHID_CHKr = false;
                    else PCm.IsHID_CHKr = true;

                    if (PCm.Send_Communication(SSr, UHFsLen) == 0)
                    {
                        if (i == ITP_MUHFB1 || i == ITP_MUHFE0)
                        {
                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) System.Threading.Thread.Sleep(150);
                        }
                        else
                        {
                            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0)
                            {
                                System.Threading.Thread.Sleep(50);
                                PCm.Chk_UHF_Receive(50);
                            }

                            SSr = PCm.Read_Communication(ref RLen);
                            // Only the ITP_UTAG_TR reply is parsed, refilling the region list in
                            // row 1.
                            if (i == ITP_UTAG_TR && RLen > 0) UHF_Judge(SSr, RLen);
                        }
                    }
                }
            }
            PCm.Close_Communication();

            if (BrideTo.Properties.Settings.Default.Sys_rInterface == 0) PCm.Obj_Thread_OnOff(false, 0);
            else PCm.Set_RepairB_S(0xff);

            if (MyParameter.Obj_ShowDebugWin != null && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.UHF_ShowHex = false;
        }

    }
}
