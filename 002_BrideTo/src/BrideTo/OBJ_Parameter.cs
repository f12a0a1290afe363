using System;

namespace BrideTo
{
    /// <summary>
    /// Store of the "New" line's setting tables (Run_LineType 200). Each table is indexed
    /// [row, item], or [row, group, field] for MS_XXX and SQR_XXX. Row 0 holds the defaults, 1 the
    /// scanner read, 2 a loaded file, 3 the working copy that is shown and edited, and row 4 marks
    /// whether the scanner has the item (equal to MyParameter.RunIsEnable). The Range_ texts hold
    /// "min~max" for each item; TP_ rows 2 and 3 hold the minimum and maximum as numbers.
    /// </summary>
    public static class OBJ_Parameter
    {
        public static byte[,] MG_XXX = new byte[5, 137];
        public static byte[,] MR_XXX = new byte[5, 86];
        public static byte[,] MT_XXX = new byte[5, 50];
        public static byte[,] MH_XXX = new byte[5, 29];
        public static byte[,] MQ_XXX = new byte[5, 2];
        public static byte[,] ME_XXX = new byte[5, 604];
        public static byte[, ,] MS_XXX = new byte[5, 84, 17];
        /// <summary>Swiss QR: group 0 boot/use group, 1-6 groups G1-G6, 7 and 8 the replace
        /// characters (from, to).</summary>
        public static byte[, ,] SQR_XXX = new byte[5, 9, 8];

        public static byte[,] TP_MG_XXX = new byte[4, 137];
        public static byte[,] TP_MR_XXX = new byte[4, 86];

        public static string[] Range_MG_XXX = new string[137];
        public static string[] Range_MR_XXX = new string[86];
        public static string[] Range_MT_XXX = new string[50];
        public static string[] Range_MH_XXX = new string[29];
        public static string[] Range_MQ_XXX = new string[2];
        public static string[] Range_ME_XXX = new string[604];
        public static string[,] Range_MS_XXX = new string[84, 17];
        public static string[,] Range_SQR_XXX = new string[9, 8];

        /// <summary>The scanner has the RFID settings, the HF-RFID table and the data-edit table.</summary>
        public static bool IsRunRFID_Set = false;
        public static bool RunMH_RFID = false;
        public static bool RunMTE = false;
        /// <summary>Group rows still expected after an "M ALL" header.</summary>
        public static int RunCommandTotal = 0;
        /// <summary>Order-table positions (1 = M ALL, 2..84 the groups) the scanner or file has
        /// answered; only these are written back.</summary>
        public static byte[] RunOMT = new byte[85];

        /// <summary>
        /// Forgets which items and groups the scanner has, before a read or a file load fills
        /// them again.
        /// </summary>
        public static void Clear_RunTMx()
        {
            Array.Clear(RunOMT, 0, RunOMT.Length);
            int i, j;
            for (i = 0; i < 137; i++) MG_XXX[4, i] = 0;
            for (i = 0; i < 86; i++) MR_XXX[4, i] = 0;
            for (i = 0; i < 50; i++) MT_XXX[4, i] = 0;
            for (i = 0; i < 29; i++) MH_XXX[4, i] = 0;
            for (i = 0; i < 2; i++) MQ_XXX[4, i] = 0;
            for (i = 0; i < 604; i++) ME_XXX[4, i] = 0;
            for (i = 0; i < 84; i++) for (j = 0; j < 17; j++) MS_XXX[4, i, j] = 0;
            for (i = 0; i < 9; i++) for (j = 0; j < 8; j++) SQR_XXX[4, i, j] = 0;
            IsRunRFID_Set = false;
            RunMH_RFID = false;
            RunMTE = false;
        }

        /// <summary>Nonzero when order-table position Place is in use.</summary>
        public static byte Check_Run_OMT(short Place)
        {
            if (Place < 0 || Place >= RunOMT.Length) return 0;
            return RunOMT[Place];
        }

        /// <summary>
        /// One end of a "min~max" range text: Part 0 the minimum, 1 the maximum. "#hh" is a hex
        /// byte; an empty or missing text gives 0.
        /// </summary>
        public static ushort ReturnRange(string RangeStr, byte Part)
        {
            if (RangeStr == null) return 0;
            string[] Parts = RangeStr.Split('~');
            if (Part >= Parts.Length) return 0;
            string Str = Parts[Part].Trim();
            if (Str.Length == 0) return 0;
            if (Str.Substring(0, 1) == "#") return Convert.ToUInt16(Str.Substring(1), 16);
            return Convert.ToUInt16(Str, 10);
        }

        /// <summary>The scanner has the Swiss QR replace-character group (MEQ08, rows 7 and 8).</summary>
        public static bool IsMEQ08()
        {
            return SQR_XXX[4, 8, 0] == MyParameter.RunIsEnable;
        }

        /// <summary>The scanner runs the N1 2D engine, named in its firmware version.</summary>
        public static bool Is2D_N1()
        {
            return MyParameter.M_EzU_Vers.IndexOf("N1") >= 0;
        }

        /// <summary>
        /// Working Swiss QR settings back to their defaults: boot group 1 off, group 1 in use,
        /// each group's 15-char and insert off, no replace characters.
        /// </summary>
        public static void SwissQR_Default()
        {
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 8; j++)
                {
                    if (i == 0 && j == 1) SQR_XXX[0, i, j] = 49;
                    else if (i < 7 && j < 3) SQR_XXX[0, i, j] = 48;
                    else SQR_XXX[0, i, j] = 0;
                    SQR_XXX[3, i, j] = SQR_XXX[0, i, j];
                }
        }
    }
}
