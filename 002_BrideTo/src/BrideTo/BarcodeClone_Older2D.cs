/*
 * Builds a change report for barcode symbology settings by comparing row 3 of the working table
 * MyParameter.BarcodeSetTable with the LoadCheck snapshot, with one Clone_ method per symbology
 * group. Each method turns a byte into an 8-character binary string so that single bits can be
 * compared with Substring. For each difference it reports, it appends a labelled line to the
 * shared TextClone string and passes the changed index to CloneDataB. Lengths and code IDs are
 * checked only while the working table has the group's enable bit set, and line-type or run-type
 * masks decide which items apply. The small predicates at the end classify the model code in
 * OBJ_Parameter.MG_XXX or test groups of settings through ShowOrder.MatchParameter.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;


namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Reports and clones the Code128, EAN-128/ISBT and GS1-128 settings. Byte 84 holds several
        /// flags, so the method compares single bits. It then uses the enable bits of the working
        /// table, not those of LoadCheck, to decide whether the length and code-ID items are
        /// examined at all.
        /// </summary>
        private void Clone_Code128_EAN()
        {
            string aT1, bT1;
            bool Color_bool;

            // For a value up to 255, PadLeft(8,'0') puts the highest bit at string position 0 and
            // the lowest at position 7, so Substring(7,1) is bit 0 and Substring(6,1) is bit 1.
            // For example, 5 gives "00000101": bit 0 is "1" and bit 1 is "0". The second argument
            // passed to ConversionBinary below matches that bit number.
            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 84], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[84], 2).PadLeft(8, '0');
            // Color_bool records whether any reported bit of byte 84 differs. CloneDataB(84) then
            // runs at most once even when several bits changed, and not at all when only
            // unreported bits differ.
            Color_bool = false;
            // The whole-byte test only skips the unchanged case; the per-bit tests inside decide
            // what is reported.
            if (MyParameter.BarcodeSetTable[3, 84] != LoadCheck[84])
            {


                // Bit 0 is the Code128 enable flag and is reported for every line type.
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   Code128 State : " + MyObj_Show.ConversionBinary(84, 0, 3) + "\r\n";
                    Color_bool = true;
                }
                // On this line type, bit 7 of the same byte is read as ISBT concatenation, and the
                // EAN-128 bits are not examined.
                if (MyParameter.Check_RunLineType("0000000110"))
                {//Code128_EAN
                    if (aT1.Substring(0, 1) != bT1.Substring(0, 1))
                    {
                        TextClone += "   ISBT Concatenation : " + MyObj_Show.ConversionBinary(84, 7, 3) + "\r\n";
                        Color_bool = true;
                    }
                }
                else
                {
                    if (aT1.Substring(6, 1) != bT1.Substring(6, 1))
                    {
                        TextClone += "   EAN-128 State : " + MyObj_Show.ConversionBinary(84, 1, 3) + "\r\n";
                        Color_bool = true;
                    }
                    //==============================開始設定項目=============================
                    if ((aT1.Substring(6, 1) == "1") && MyParameter.Check_RunLineType("1111100000"))
                    {//選擇必須為EAN-128  index9.4.3.16, 4.5, 4.6.2 ,4.6.3  / Intermec3.28.5,3.283
                        if (aT1.Substring(5, 1) != bT1.Substring(5, 1))
                        {//Code_ID啟動flag
                            TextClone += "   EAN-128 code_id : " + MyObj_Show.ConversionBinary(84, 2, 3) + "\r\n";
                            Color_bool = true;
                        }
                        if (aT1.Substring(4, 1) != bT1.Substring(4, 1))
                        {//EAN-128功能
                            TextClone += "   EAN-128 FUNC1 : " + MyObj_Show.ConversionBinary(84, 3, 2) + "\r\n";
                            Color_bool = true;
                        }
                    }
                }
                // The whole byte is cloned, so bits that differ but were not reported go along
                // with it.
                if (Color_bool) CloneDataB(84);
            }
            // This reads the working table's enable bit whether or not it changed. Length and
            // code-ID differences are therefore reported both when Code128 was just enabled and
            // when it stayed enabled, and they are skipped whenever it is disabled.
            if (aT1.Substring(7, 1) == "1")
            {//Code128啟動
                // The minimum and maximum lengths are single-byte values at 86 and 87, printed as
                // plain numbers.
                if (MyParameter.BarcodeSetTable[3, 86] != LoadCheck[86])
                {
                    CloneDataB(86);
                    TextClone += "   Code128 Length Min : " + MyParameter.BarcodeSetTable[3, 86].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 87] != LoadCheck[87])
                {
                    CloneDataB(87);
                    TextClone += "   Code128 Length Max : " + MyParameter.BarcodeSetTable[3, 87].ToString() + "\r\n";
                }
                // The code ID spans two entries, 88 and 89. When MatchParameter(88, 2) returns
                // true, both are cloned together so the pair stays consistent.
                if (MatchParameter(88, 2))
                {
                    CloneDataB(88);
                    CloneDataB(89);
                    TextClone += "   Set Code ID (Code128) : " + MyObj_Show.ListStrShow(88, 2) + "\r\n";
                }
            }
            // This is the same line-type mask as above. Here the GS1-128 settings come from byte
            // 85; otherwise the EAN-128 follow-up items are checked.
            if (MyParameter.Check_RunLineType("0000000110"))
            {//Code128
				//========================================================================
				//==================GS1_128,EAN128參數
				//========================================================================
                {//GS1-128
                    // aT1 and bT1 are reused for byte 85, which overwrites byte 84's bits. The
                    // else branch below relies on this overwrite not happening there.
                    aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 85], 2).PadLeft(8, '0');
                    bT1 = Convert.ToString(LoadCheck[85], 2).PadLeft(8, '0');
                    // Byte 85 has no whole-byte guard, unlike byte 84. Only bit 0 is compared, and
                    // a difference in any other bit neither reports nor clones 85.
                    if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                    {
                        CloneDataB(85);
                        TextClone += "   GS1 128 State : " + MyObj_Show.ConversionBinary(85, 0, 3) + "\r\n";
                    }
                    if (aT1.Substring(7, 1) == "1")
                    {

                        // The GS1-128 lengths live at 58 and 59, not next to the code-ID pair at
                        // 90 and 91.
                        if (MyParameter.BarcodeSetTable[3, 58] != LoadCheck[58])
                        {
                            CloneDataB(58);
                            TextClone += "   GS1 128 Length Min : " + MyParameter.BarcodeSetTable[3, 58].ToString() + "\r\n";
                        }
                        if (MyParameter.BarcodeSetTable[3, 59] != LoadCheck[59])
                        {
                            CloneDataB(59);
                            TextClone += "   GS1 128 Length Max : " + MyParameter.BarcodeSetTable[3, 59].ToString() + "\r\n";
                        }
                        if (MatchParameter(90, 2))
                        {
                            CloneDataB(90);
                            CloneDataB(91);
                            TextClone += "   Set Code ID (GS1 128) : " + MyObj_Show.ListStrShow(90, 2) + "\r\n";
                        }
                    }
                }
            }
            else
            {
                // aT1 here still holds byte 84 from the top of the method, so this reads bit 1,
                // the EAN-128 enable flag.
                if (aT1.Substring(6, 1) == "1")
                {//EAN128啟動
                    // EAN-128 uses the same code-ID pair 90/91 as GS1-128 on the other line type;
                    // only the label differs.
                    if (MatchParameter(90, 2))
                    {
                        CloneDataB(90);
                        CloneDataB(91);
                        TextClone += "   Set Code ID (EAN-128) : " + MyObj_Show.ListStrShow(90, 2) + "\r\n";
                    }
                    // Substring(4,1) is bit 3 of byte 84, the FUNC1 flag reported above. The
                    // custom FUNC1 character at 92 is checked only when FUNC1 is on and the line
                    // type passes the wider mask.
                    if ((aT1.Substring(4, 1) == "1") && MyParameter.Check_RunLineType("1111100000"))
                    {
                        if (MyParameter.BarcodeSetTable[3, 92] != LoadCheck[92])
                        {
                            CloneDataB(92);
                            TextClone += "   EAN-128 Customized FUNC1 character : " + MyObj_Show.ListStrShow(92, 1) + "\r\n";
                        }
                    }
                }
            }
        }//Function End主程式
        /// <summary>
        /// Reports the GS1 DataBar, DataBar Limited and DataBar Expanded settings from bytes 93, 96
        /// and 99 and their follow-up entries. Reported differences for each state byte are
        /// gathered in DataTxt first, so the byte is cloned and the text appended only when
        /// something was actually reported.
        /// </summary>
        private void Clone_GS1Databar()
        {
            string aT1, bT1;
            string DataTxt;

            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 93], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[93], 2).PadLeft(8, '0');
            // The length of DataTxt serves as the "changed" flag tested later, so it must be reset
            // before each state byte.
            DataTxt = "";
            if (MyParameter.BarcodeSetTable[3, 93] != LoadCheck[93])
            {
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    DataTxt += "   GS1 DataBar State : " + MyObj_Show.ConversionBinary(93, 0, 3) + "\r\n";
                }
                // The sub-flags are examined only when DataBar is enabled in the working table and
                // the line type passes the first mask.
                if ((aT1.Substring(7, 1) == "1") && MyParameter.Check_RunLineType("1111111000"))
                {
                    // For line types in this narrower mask, only the prefix bit (bit 2) is
                    // reported; the check-digit and stacked bits are not compared.
                    if (MyParameter.Check_RunLineType("0000011000"))
                    {
                        //==============Prefix
                        if (aT1.Substring(5, 1) != bT1.Substring(5, 1))   //Prefix number
                            DataTxt += "   GS1 DataBar Prefix number : " + MyObj_Show.ConversionBinary(93, 2, 2) + "\r\n";
                    }
                    else
                    {
                        if (aT1.Substring(6, 1) != bT1.Substring(6, 1))   //Check digit
                            DataTxt += "   GS1 DataBar Check digit : " + MyObj_Show.ConversionBinary(93, 1, 1) + "\r\n";
                        if (aT1.Substring(5, 1) != bT1.Substring(5, 1))   //Prefix number
                            DataTxt += "   GS1 DataBar Prefix number : " + MyObj_Show.ConversionBinary(93, 2, 2) + "\r\n";
                        if (aT1.Substring(4, 1) != bT1.Substring(4, 1))   //Stacked / Omnidiectional
                            DataTxt += "   GS1 DataBar Stacked / Omnidiectional : " + MyObj_Show.ConversionBinary(93, 3, 3) + "\r\n";
                    }
                }
                // When only unreported bits differ, DataTxt stays empty and byte 93 is not cloned.
                if (DataTxt.Length > 0)
                {
                    CloneDataB(93);
                    TextClone += DataTxt;
                }
            }
            // aT1 still holds byte 93, so the code-ID pair 94/95 is checked whenever DataBar is
            // enabled, whether or not it changed.
            if (aT1.Substring(7, 1) == "1")
            {
                if (MatchParameter(94, 2))
                {
                    CloneDataB(94);
                    CloneDataB(95);
                    TextClone += "   Set Code ID (GS1 DataBar) : " + MyObj_Show.ListStrShow(94, 2) + "\r\n";
                }
            }
            //================================================================================
            if (MyParameter.Check_RunLineType("1111100110"))
            {
                // This repeats the gather-then-clone pattern of byte 93, now for the Limited byte
                // 96.
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 96], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[96], 2).PadLeft(8, '0');
                DataTxt = "";
                if (MyParameter.BarcodeSetTable[3, 96] != LoadCheck[96])
                {
                    if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                        DataTxt += "   GS1 DataBar Limited : " + MyObj_Show.ConversionBinary(96, 0, 3) + "\r\n";
                    // The Limited check-digit and prefix bits are compared only under the wider
                    // line-type mask.
                    if ((aT1.Substring(7, 1) == "1") && MyParameter.Check_RunLineType("1111100000"))
                    {
                        if (aT1.Substring(6, 1) != bT1.Substring(6, 1))   //Check digit
                            DataTxt += "   GS1 DataBar Limited Check digit : " + MyObj_Show.ConversionBinary(96, 1, 1) + "\r\n";
                        if (aT1.Substring(5, 1) != bT1.Substring(5, 1))   //Prefix number
                            DataTxt += "   GS1 DataBar Limited Prefix number : " + MyObj_Show.ConversionBinary(96, 2, 2) + "\r\n";
                    }
                    if (DataTxt.Length > 0)
                    {
                        CloneDataB(96);
                        TextClone += DataTxt;
                    }
                }
                // aT1 holds byte 96 here, so this is the Limited enable bit, which gates the
                // code-ID pair 97/98.
                if (aT1.Substring(7, 1) == "1")
                {
                    if (MatchParameter(97, 2))
                    {
                        CloneDataB(97);
                        CloneDataB(98);
                        TextClone += "   Set Code ID (GS1 DataBar Limited) : " + MyObj_Show.ListStrShow(97, 2) + "\r\n";
                    }
                }

                //===================================================
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 99], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[99], 2).PadLeft(8, '0');
                DataTxt = "";
                // For the Expanded byte 99, only bit 0 is compared, plus the stacked bit 3 under
                // the wider mask.
                if (MyParameter.BarcodeSetTable[3, 99] != LoadCheck[99])
                {
                    if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                        DataTxt += "   GS1 DataBar Expanded : " + MyObj_Show.ConversionBinary(99, 0, 3) + "\r\n";
                    if ((aT1.Substring(7, 1) == "1") && MyParameter.Check_RunLineType("1111100000"))
                    {
                        if (aT1.Substring(4, 1) != bT1.Substring(4, 1))   //Stacked / Omnidiectional
                            DataTxt += "   GS1 DataBar Expanded Stacked : " + MyObj_Show.ConversionBinary(99, 3, 3) + "\r\n";
                    }
                    if (DataTxt.Length > 0)
                    {
                        CloneDataB(99);
                        TextClone += DataTxt;
                    }
                }
                // The Expanded length limits (100, 101) and code ID (102/103) depend on its own
                // enable bit, which aT1 now holds.
                if (aT1.Substring(7, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 100] != LoadCheck[100])
                    {
                        CloneDataB(100);
                        TextClone += "   GS1 DataBar Expanded Length Min : " + MyParameter.BarcodeSetTable[3, 100].ToString() + "\r\n";
                    }
                    if (MyParameter.BarcodeSetTable[3, 101] != LoadCheck[101])
                    {
                        CloneDataB(101);
                        TextClone += "   GS1 DataBar Expanded Length Max : " + MyParameter.BarcodeSetTable[3, 101].ToString() + "\r\n";
                    }
                    if (MatchParameter(102, 2))
                    {
                        CloneDataB(102);
                        CloneDataB(103);
                        TextClone += "   Set Code ID (GS1 DataBar Expanded) : " + MyObj_Show.ListStrShow(102, 2) + "\r\n";
                    }
                }
            }
        }//Function End主程式
        /// <summary>
        /// Reports the PDF417 enable state at byte 156 and the code-ID pair 157/158. Byte 156 is
        /// cloned only when bit 0 differs, so its other bits are neither compared nor cloned here.
        /// </summary>
        private void Clone_PDF417()
        {
            string aT1, bT1;

            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 156], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[156], 2).PadLeft(8, '0');

            if (MyParameter.BarcodeSetTable[3, 156] != LoadCheck[156])
            {
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   PDF417 State : " + MyObj_Show.ConversionBinary(156, 0, 3) + "\r\n";
                    CloneDataB(156);
                }
            }
            // The code ID is checked while PDF417 is enabled in the working table, whether or not
            // the state changed.
            if (aT1.Substring(7, 1) == "1")
            {
                //==========================================
            
                if (MatchParameter(157, 2))
                {
                    CloneDataB(157);
                    CloneDataB(158);
                    TextClone += "   Set Code ID (PDF417) : " + MyObj_Show.ListStrShow(157, 2) + "\r\n";
                }
            }
        }
        /// <summary>
        /// Reports the PDF417, QR/Micro-QR and Data Matrix settings. Here 85 is the Data Matrix
        /// state, 58/59 the QR code ID, and 96 to 103 the QR and Data Matrix lengths, although
        /// Clone_Code128_EAN and Clone_GS1Databar label these same indices as GS1-128 and GS1
        /// DataBar items. Lengths are two-entry values that pass through Swap_Len for display.
        /// </summary>
        private void Clone_2D_Item()
        {
            string aT1, bT1;

            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 156], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[156], 2).PadLeft(8, '0');

            if (MyParameter.BarcodeSetTable[3, 156] != LoadCheck[156])
            {
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   PDF417 State : " + MyObj_Show.ConversionBinary(156, 0, 3) + "\r\n";
                    CloneDataB(156);
                }
            }
            if (aT1.Substring(7, 1) == "1")
            {//PDF417
                // The PDF417 lengths are two-entry values (24/25 and 26/27), and both entries of a
                // pair are cloned together.
                if (MatchParameter(24, 2))
                {
                    CloneDataB(24);
                    CloneDataB(25);
                    TextClone += "   PDF417 Length Min : " + MyObj_Show.Swap_Len(24, 2) + "\r\n";
                }
                if (MatchParameter(26, 2))
                {
                    CloneDataB(26);
                    CloneDataB(27);
                    TextClone += "   PDF417 Length Max : " + MyObj_Show.Swap_Len(26, 2) + "\r\n";
                }
                if (MatchParameter(157, 2))
                {
                    CloneDataB(157);
                    CloneDataB(158);
                    TextClone += "   Set Code ID (PDF417) : " + MyObj_Show.ListStrShow(157, 2) + "\r\n";
                }
            }

            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 62], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[62], 2).PadLeft(8, '0');
            // Byte 62 holds two flags: bit 1 for Micro-QR and bit 0 for QR. boolTXT makes the byte
            // clone once if either of them differs.
            if (MyParameter.BarcodeSetTable[3, 62] != LoadCheck[62])
            {
                bool boolTXT;
                boolTXT = false;
                if (aT1.Substring(6, 1) != bT1.Substring(6, 1))
                {
                    TextClone += "   Micro-QR State : " + MyObj_Show.ConversionBinary(62, 1, 3) + "\r\n";
                    boolTXT = true;
                }
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   QR Code State : " + MyObj_Show.ConversionBinary(62, 0, 3) + "\r\n";
                    boolTXT = true;
                }
                if (boolTXT) CloneDataB(62);
            }
            // Only the QR bit (bit 0) gates the QR lengths and code ID; Micro-QR being on does
            // not.
            if (aT1.Substring(7, 1) == "1")
            {
            
                if (MatchParameter(96, 2))
                {
                    CloneDataB(96);
                    CloneDataB(97);
                    TextClone += "   QR Code Length Min : " + MyObj_Show.Swap_Len(96, 2) + "\r\n";
                }
                if (MatchParameter(98, 2))
                {
                    CloneDataB(98);
                    CloneDataB(99);
                    TextClone += "   QR Code Length Max : " + MyObj_Show.Swap_Len(98, 2) + "\r\n";
                }
                if (MatchParameter(58, 2))
                {
                    CloneDataB(58);
                    CloneDataB(59);
                    TextClone += "   Set Code ID (QR Code) : " + MyObj_Show.ListStrShow(58, 2) + "\r\n";
                }
            }

            // For the Data Matrix state, only bit 0 of byte 85 is compared, and only a change in
            // that bit clones 85.
            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 85], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[85], 2).PadLeft(8, '0');
            if (MyParameter.BarcodeSetTable[3, 85] != LoadCheck[85])
            {
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   Data Matrix State : " + MyObj_Show.ConversionBinary(85, 0, 3) + "\r\n";
                    CloneDataB(85);
                }
            }
            // aT1 holds byte 85 here, so the Data Matrix lengths (100 to 103) and code ID (60/61)
            // follow its enable bit.
            if (aT1.Substring(7, 1) == "1")
            {
                if (MatchParameter(100, 2))
                {
                    CloneDataB(100);
                    CloneDataB(101);
                    TextClone += "   Data Matrix Length Min : " + MyObj_Show.Swap_Len(100, 2) + "\r\n";
                }
                if (MatchParameter(102, 2))
                {
                    CloneDataB(102);
                    CloneDataB(103);
                    TextClone += "   Data Matrix Length Max : " + MyObj_Show.Swap_Len(102, 2) + "\r\n";
                }
                if (MatchParameter(60, 2))
                {
                    CloneDataB(60);
                    CloneDataB(61);
                    TextClone += "   Set Code ID (Data Matrix) : " + MyObj_Show.ListStrShow(60, 2) + "\r\n";
                }
            }
        }

        /// <summary>
        /// Reports the postal symbology selection at 280 and the settings that depend on it.
        /// Several follow-up items are checked only when the working value at 280 equals a
        /// particular number (1, 3, 4 or 30); the others are gated by a Show07Check_RunType mask
        /// instead.
        /// </summary>
        private void Clone_OtherPostal()
        {
            string aT1, bT1;

            // 280 is a selector, not a bit field, so it is compared and cloned as a single value.
            if (MyParameter.BarcodeSetTable[3, 280] != LoadCheck[280])
            {//SelectPostal
                CloneDataB(280);
                TextClone += "   Other Postal : " + MyObj_Show.Show07SelectPostal() + "\r\n";
            }
            // Substring(6, 2) takes bits 1 and 0 together as a two-bit field. For example, 2 gives
            // "10" and 3 gives "11", which differ.
            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 283], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[283], 2).PadLeft(8, '0');
            // This check runs even when 280 did not change; it only needs the working selection to
            // be 1. Differences in the upper six bits of 283 are ignored.
            if ((aT1.Substring(6, 2) != bT1.Substring(6, 2)) && (MyParameter.BarcodeSetTable[3, 280] == 1))
            {//Australian Post Interpretation
                TextClone += "   Australian Post Interpretation : " + MyObj_Show.Show07Australian(0) + "\r\n";
                CloneDataB(283);
            }
            // Byte 284 is a pair of flags: bit 0 for Planet CDV and bit 1 for Postnet CDV, each
            // reported only for the run types its mask allows. bCloneDataB ensures a single clone
            // of 284 when either one is reported.
            if (MyParameter.BarcodeSetTable[3, 284] != LoadCheck[284])
            {//Planet CDV,Postnet CDV
                bool bCloneDataB;
                bCloneDataB = false;
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 284], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[284], 2).PadLeft(8, '0');
                // The masks used here are the same strings as those used for the Planet and
                // Postnet code IDs further down, so the CDV items and the code-ID items apply to
                // the same run types.
                if ((aT1.Substring(7, 1) != bT1.Substring(7, 1))
                    && (MyObj_Show.Show07Check_RunType("00001000000110100100111011011")))
                {//Planet CDV
                    TextClone += "   Planet CDV : " + MyObj_Show.ConversionBinary(284, 0, 1) + "\r\n";
                    bCloneDataB = true;
                }
                if ((aT1.Substring(6, 1) != bT1.Substring(6, 1))
                    && (MyObj_Show.Show07Check_RunType("00000100001001010001110111111")))
                {//Postnet CDV
                    TextClone += "   Postnet CDV : " + MyObj_Show.ConversionBinary(284, 1, 1) + "\r\n";
                    bCloneDataB = true;
                }
                if (bCloneDataB) CloneDataB(284);
            }

            // Each code ID is the entry at the given index plus the next one. The pair is cloned
            // together when MatchParameter returns true and the selector value or mask admits that
            // postal type.
            if (MatchParameter(286, 2) && (MyParameter.BarcodeSetTable[3, 280] == 1))
            {//Australian
                CloneDataB(286);
                CloneDataB(287);
                TextClone += "   Set Code ID (Australian) : " + MyObj_Show.ListStrShow(286, 2) + "\r\n";
            }
            // British, InfoMail, Intelligent Mail, Planet, Postal-4i and Postnet use run-type
            // masks rather than a selector value.
            if (MatchParameter(288, 2) && MyObj_Show.Show07Check_RunType("00000001100000000000000000000"))
            {//British
                CloneDataB(288);
                CloneDataB(289);
                TextClone += "   Set Code ID (British) : " + MyObj_Show.ListStrShow(288, 2) + "\r\n";
            }
            if (MatchParameter(290, 2) && (MyParameter.BarcodeSetTable[3, 280] == 30))
            {//Canadian
                CloneDataB(290);
                CloneDataB(291);
                TextClone += "   Set Code ID (Canadian) : " + MyObj_Show.ListStrShow(290, 2) + "\r\n";
            }
            if (MatchParameter(292, 2) && (MyParameter.BarcodeSetTable[3, 280] == 3))
            {//Japanese
                CloneDataB(292);
                CloneDataB(293);
                TextClone += "   Set Code ID (Japanese) : " + MyObj_Show.ListStrShow(292, 2) + "\r\n";
            }
            if (MatchParameter(294, 2) && (MyParameter.BarcodeSetTable[3, 280] == 4))
            {//Netherlands
                CloneDataB(294);
                CloneDataB(295);
                TextClone += "   Set Code ID (Netherlands) : " + MyObj_Show.ListStrShow(294, 2) + "\r\n";
            }
            if (MatchParameter(296, 2) && MyObj_Show.Show07Check_RunType("01000001000000000000000000000"))
            {//InfoMail
                CloneDataB(296);
                CloneDataB(297);
                TextClone += "   Set Code ID (InfoMail) : " + MyObj_Show.ListStrShow(296, 2) + "\r\n";
            }
            if (MatchParameter(298, 2) && MyObj_Show.Show07Check_RunType("00000000010000111001011101111"))
            {//Intelligent Mail
                CloneDataB(298);
                CloneDataB(299);
                TextClone += "   Set Code ID (Intelligent Mail) : " + MyObj_Show.ListStrShow(298, 2) + "\r\n";
            }
            if (MatchParameter(300, 2) && MyObj_Show.Show07Check_RunType("00001000000110100100111011011"))
            {//Planet
                CloneDataB(300);
                CloneDataB(301);
                TextClone += "   Set Code ID (Planet) : " + MyObj_Show.ListStrShow(300, 2) + "\r\n";
            }
            if (MatchParameter(302, 2) && MyObj_Show.Show07Check_RunType("00000000100011001010101110111"))
            {//Postal-4i
                CloneDataB(302);
                CloneDataB(303);
                TextClone += "   Set Code ID (Postal-4i) : " + MyObj_Show.ListStrShow(302, 2) + "\r\n";
            }
            if (MatchParameter(304, 2) && MyObj_Show.Show07Check_RunType("00000100001001010001110111111"))
            {//Postnet
                CloneDataB(304);
                CloneDataB(305);
                TextClone += "   Set Code ID (Postnet) : " + MyObj_Show.ListStrShow(304, 2) + "\r\n";
            }
        }//OtherPostal End
        /// <summary>
        /// Reports the bypass-mode timeout, GS1 Composite, extended coupon code and GS1 emulation
        /// settings. Composite byte 256 is cloned on any bit difference, while bytes 263 and 264
        /// are cloned only when a reported field differs.
        /// </summary>
        private void Clone_2D_Other()
        {
            string aT1, bT1;

            // Byte 379 is a plain number, shown with a minute unit.
            if (MyParameter.BarcodeSetTable[3, 379] != LoadCheck[379])
            {//GS1_RefreshBypassMode
                CloneDataB(379);
                TextClone += "   Bypass Mode Timeout : " + MyParameter.BarcodeSetTable[3, 379].ToString() + " min\r\n";
            }
            //============================================================新算法開始:GS1_CompositeStatus
            aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 256], 2).PadLeft(8, '0');
            bT1 = Convert.ToString(LoadCheck[256], 2).PadLeft(8, '0');
            // Comparing the full strings amounts to comparing the values. Unlike most bytes in
            // this file, 256 is cloned whenever any bit differs, including bits that produce no
            // text.
            if (aT1 != bT1)
            {
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                    TextClone += "   GS1 Composite State : " + MyObj_Show.ConversionBinary(256, 0, 3) + "\r\n";
                // The UPC/EAN version (bit 1) and required (bit 2) flags are reported only while
                // Composite is enabled in the working table. If they differ while it is disabled,
                // the byte is still cloned below.
                if (aT1.Substring(7, 1) == "1")
                {
                    if (aT1.Substring(6, 1) != bT1.Substring(6, 1))   //UPC/EAN Version
                        TextClone += "   UPC/EAN Version (Composite) : " + MyObj_Show.ConversionBinary(256, 1, 0) + "\r\n";
                    if (aT1.Substring(5, 1) != bT1.Substring(5, 1))   //Required
                        TextClone += "   Required (Composite) : " + MyObj_Show.ConversionBinary(256, 2, 0) + "\r\n";
                }
                CloneDataB(256);
            }
            // aT1 still holds byte 256, so the lengths at 257/258 and 259/260 and the code ID at
            // 261/262 follow the Composite enable bit.
            if (aT1.Substring(7, 1) == "1")
            {
                if (MatchParameter(257, 2))
                {
                    CloneDataB(257);
                    CloneDataB(258);
                    TextClone += "   GS1 Composite Length Min : " + MyObj_Show.Swap_Len(257, 2) + "\r\n";
                }
                if (MatchParameter(259, 2))
                {
                    CloneDataB(259);
                    CloneDataB(260);
                    TextClone += "   GS1 Composite Length Max : " + MyObj_Show.Swap_Len(259, 2) + "\r\n";
                }
                if (MatchParameter(261, 2))
                {
                    CloneDataB(261);
                    CloneDataB(262);
                    TextClone += "   Set Code ID (GS1 Composite) : " + MyObj_Show.ListStrShow(261, 2) + "\r\n";
                }
            }
            //============================================================新算法開始:商品卷碼_GS1_CouponExtendedCode
            if (MyParameter.BarcodeSetTable[3, 263] != LoadCheck[263])
            {
                // aT1 and bT1 are rebuilt for 263 only inside this guard; outside it they still
                // hold byte 256, but nothing after the guard reads them.
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 263], 2).PadLeft(8, '0');
                bool bCloneDataB;
                bCloneDataB = false;
                bT1 = Convert.ToString(LoadCheck[263], 2).PadLeft(8, '0');
                // Bits 1 and 0 form a two-bit coupon-code field that is compared as a pair; bit 2
                // is the DataBar output flag.
                if (aT1.Substring(6, 2) != bT1.Substring(6, 2))
                {
                    TextClone += "   UPC-A and EAN-13 with Extended Coupon Code : " + MyObj_Show.Show29ExtendedCouponCode(0) + "\r\n";
                    bCloneDataB = true;
                }
                if (aT1.Substring(5, 1) != bT1.Substring(5, 1))
                {
                    TextClone += "   Coupon GS1 DataBar Output : " + MyObj_Show.ConversionBinary(263, 2, 3) + "\r\n";
                    bCloneDataB = true;
                }
                if (bCloneDataB) CloneDataB(263);
            }

            //===========================================================新算法開始:GS1_EmulationMode
            if (MyParameter.BarcodeSetTable[3, 264] != LoadCheck[264])
            {//GS1_EmulationMode
                // Byte 264 is a single selector, compared and cloned as a whole value.
                CloneDataB(264);
                TextClone += "   GS1 Emulation State : " + MyObj_Show.Show29GS1_EmulationState() + "\r\n";
            }
        }//2D_Other End
        /// <summary>
        /// Reports the TLC39, DotCode and Grid Matrix states and code IDs, except for scanner
        /// numbers 56 and 156. For IsMT820x(2) devices it then reports the replacement characters
        /// and the per-group insert-character settings in bytes 499 and 498.
        /// </summary>
        private void Clone_2Dx_Others()
        {
            string aT1, bT1;

            // For ScannerNumbers_Tab 56 or 156, none of the TLC39, DotCode or Grid Matrix items is
            // checked.
            if ((MyParameter.ScannerNumbers_Tab != 56) && (MyParameter.ScannerNumbers_Tab != 156))
            {
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 380], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[380], 2).PadLeft(8, '0');
                // There is no whole-byte guard: only bit 0 of 380 is compared, and only a change
                // in it clones 380. The same holds for 383 and 386 below.
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   TLC39 State : " + MyObj_Show.ConversionBinary(380, 0, 3) + "\r\n";
                    CloneDataB(380);
                }
                if (aT1.Substring(7, 1) == "1")
                {
                    //=========================
                    if (MatchParameter(381, 2))
                    {
                        CloneDataB(381);
                        CloneDataB(382);
                        TextClone += "   Set Code ID (TLC39) : " + MyObj_Show.ListStrShow(381, 2) + "\r\n";
                    }
                }
                //=============================================================================
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 383], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[383], 2).PadLeft(8, '0');
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   DotCode State : " + MyObj_Show.ConversionBinary(383, 0, 3) + "\r\n";
                    CloneDataB(383);
                }
                if (aT1.Substring(7, 1) == "1")
                {
                    //=========================
                    if (MatchParameter(384, 2))
                    {
                        CloneDataB(384);
                        CloneDataB(385);
                        TextClone += "   Set Code ID (DotCode) : " + MyObj_Show.ListStrShow(384, 2) + "\r\n";
                    }
                }
                //============================================================================
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 386], 2).PadLeft(8, '0');
                bT1 = Convert.ToString(LoadCheck[386], 2).PadLeft(8, '0');
                if (aT1.Substring(7, 1) != bT1.Substring(7, 1))
                {
                    TextClone += "   Grid Matrix State : " + MyObj_Show.ConversionBinary(386, 0, 3) + "\r\n";
                    CloneDataB(386);
                }
                if (aT1.Substring(7, 1) == "1")
                {
                    //=========================
                    if (MatchParameter(387, 2))
                    {
                        CloneDataB(387);
                        CloneDataB(388);
                        TextClone += "   Set Code ID (Grid Matrix) : " + MyObj_Show.ListStrShow(387, 2) + "\r\n";
                    }
                }

            }
            if (MyParameter.IsMT820x(2))
            {//只有MT820 , 432模式有此功能
                aT1 = "";
                //===================================G10_L17_29_16_32  KeBooBoard_G10_NewOutput_Item
                if (MyParameter.IsDT_MEQ > 1)
                {//G-10
                    // The replace characters are two-entry values checked in descending index
                    // order: character 1 at 496/497, character 2 at 494/495 and character 3 at
                    // 492/493. They are checked only when IsDT_MEQ is greater than 1.
                    if (MatchParameter(496, 2))
                    {
                        CloneDataB(496);
                        CloneDataB(497);
                        TextClone += "   Replace character 1 : " + MyObj_Show.Show40TabReplace(496) + "\r\n";
                    }
                    if (MatchParameter(494, 2))
                    {
                        CloneDataB(494);
                        CloneDataB(495);
                        TextClone += "   Replace character 2 : " + MyObj_Show.Show40TabReplace(494) + "\r\n";
                    }
                    if (MatchParameter(492, 2))
                    {
                        CloneDataB(492);
                        CloneDataB(493);
                        TextClone += "   Replace character 3 : " + MyObj_Show.Show40TabReplace(492) + "\r\n";
                    }
                }
                //==========================================================
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 499], 2).PadLeft(8, '0');

                // Byte 499 is a set of per-group enable bits. Each set bit names a group whose
                // insert character is stored at 499 plus the group number.
                if (MyParameter.BarcodeSetTable[3, 499] != LoadCheck[499])
                {//G-L32_11  15_Char:Enable
                    int iT1;
                    int jT1;
                    iT1 = 0;
                    // The loop walks string positions 7 down to 2, which are bits 0 to 5, so bits
                    // 6 and 7 are never examined. Once the byte differs at all, every set bit is
                    // reported, not only the changed ones.
                    for (jT1 = 7; jT1 > 1; jT1--)
                    {
                        if (aT1.Substring(jT1, 1) == "1")
                        {
                            // The group number is 8 minus the position: position 7 (bit 0) is G1
                            // and position 2 (bit 5) is G6. For example, a value of 5 is
                            // "00000101", so positions 7 and 5 give G1 and G3, and the insert
                            // characters at 500 and 502 are shown and cloned.
                            iT1 = 8 - jT1;
                            TextClone += "   G" + iT1.ToString() + "-L32-11(Empty) insert character : Enable , ";
                            iT1 += 499;
                            TextClone += MyObj_Show.ListStrShow((short)iT1, 1) + "\r\n";
                            CloneDataB(iT1);
                        }
                    }//End For jT1
                }
                // 499 is cloned on every call for IsMT820x(2) devices, even when it matches
                // LoadCheck.
                CloneDataB(499);
                //==========================================================
                aT1 = Convert.ToString(MyParameter.BarcodeSetTable[3, 498], 2).PadLeft(8, '0');
                // Byte 498 uses the same bit-to-group mapping but only prints which groups are
                // enabled; no other entry is cloned for it.
                if (MyParameter.BarcodeSetTable[3, 498] != LoadCheck[498])
                {//G-10_L32_32 15_Char:Enable
                    int iT1;
                    int jT1;
                    iT1 = 0;
                    for (jT1 = 7; jT1 > 1; jT1--)
                    {
                        if (aT1.Substring(jT1, 1) == "1")
                        {
                            iT1 = 8 - jT1;
                            TextClone += "   G" + iT1.ToString() + "-L32-10  15-Char : Enable\r\n";
                        }
                    }//End For jT1
                }
                // Like 499, byte 498 is cloned unconditionally within this block.
                CloneDataB(498);
            }
        }//End Null Function Others
        /// <summary>
        /// Returns true for model codes 6, 7, 10, 11, 12 and 14 in OBJ_Parameter.MG_XXX[3, 0].
        /// Codes 6, 7, 10, 11, 12 and 14 also appear in the other two predicates, so a model can
        /// satisfy more than one of them.
        /// </summary>
        private bool IsBluetooth()
        {
            if (OBJ_Parameter.MG_XXX[3, 0] == 6) return true; //G-15
            else if (OBJ_Parameter.MG_XXX[3, 0] == 7) return true; //G-10
            else if (OBJ_Parameter.MG_XXX[3, 0] == 10) return true; //MT820
            else if (OBJ_Parameter.MG_XXX[3, 0] == 11) return true; //IT4XXX
            else if (OBJ_Parameter.MG_XXX[3, 0] == 12) return true; //MT900
            else if (OBJ_Parameter.MG_XXX[3, 0] == 14) return true; //MX500
            else return false;
        }
        /// <summary>
        /// Returns true for model codes 3, 5, 6, 10, 11 and 12; codes 6, 10, 11 and 12 are shared
        /// with IsBluetooth.
        /// </summary>
        private bool IsHID_Keyboard()
        {
            if (OBJ_Parameter.MG_XXX[3, 0] == 3) return true; //MG200 
            else if (OBJ_Parameter.MG_XXX[3, 0] == 5) return true; //MG300
            else if (OBJ_Parameter.MG_XXX[3, 0] == 6) return true; //G-15
            else if (OBJ_Parameter.MG_XXX[3, 0] == 10) return true; //MT820
            else if (OBJ_Parameter.MG_XXX[3, 0] == 11) return true; //IT4XXX
            else if (OBJ_Parameter.MG_XXX[3, 0] == 12) return true; //MT900
            else return false;
        }
        /// <summary>
        /// Returns true for model codes 1, 4, 7 and 14; codes 7 and 14 are shared with IsBluetooth.
        /// </summary>
        private bool IsVCP_UART()
        {
            if (OBJ_Parameter.MG_XXX[3, 0] == 1) return true; //G-100
            else if (OBJ_Parameter.MG_XXX[3, 0] == 4) return true; //G-20
            else if (OBJ_Parameter.MG_XXX[3, 0] == 7) return true; //G-10
            else if (OBJ_Parameter.MG_XXX[3, 0] == 14) return true; //MX500
            else return false;
        }
        /// <summary>
        /// Returns true as soon as one ShowOrder.MatchParameter call, with first argument 1 and
        /// second argument 39 to 42, returns true, and the remaining calls are skipped. The last
        /// call passes 8 as its final argument where the others pass 1.
        /// </summary>
        private bool Check_MG009()
        {

            if (ShowOrder.MatchParameter(1, 39, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 40, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 41, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 42, 0, 8)) return true;
            else return false;
        }
        /// <summary>
        /// Uses the same short-circuit pattern over second arguments 1 to 4.
        /// </summary>
        private bool Check_MG002()
        {//Code 39

            if (ShowOrder.MatchParameter(1, 1, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 2, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 3, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 4, 0, 1)) return true;
            else return false;
        }
        /// <summary>
        /// Uses the same pattern over second arguments 7 to 11, and returns false only if all five
        /// calls return false.
        /// </summary>
        private bool Check_MG005()
        {//Interleaved-2 of 5

            if (ShowOrder.MatchParameter(1, 7, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 8, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 9, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 10, 0, 1)) return true;
            else if (ShowOrder.MatchParameter(1, 11, 0, 1)) return true;
            else return false;
        }
    }
}
