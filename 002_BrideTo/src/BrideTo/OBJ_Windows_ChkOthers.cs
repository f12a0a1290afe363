/*
 * Maps a settings item's text label to a byte code and fills in shared fields that place and shape
 * that item: MyParameter.Check_Tab_Num, CheckTab_Place, CheckTab_Index and ItemPlaceLen, plus this
 * class's DefaulfBegin, KeyInputType, KeyInputMax, NUD_Min and NUD_Max. Each Chk method compares
 * the label with fixed strings, some built from a caller-supplied name (BarTxt) or from
 * MyParameter.EditFormatStr, and returns 0 when none match. A matching branch writes only the
 * fields it needs; the rest keep whatever an earlier call left, and the next call overwrites them.
 * Several methods write fields before any comparison, so even a 0 return can change shared state.
 * The edit-format methods return 0 early while MyParameter.EditFormatShow is 0.
 */
using System;

namespace BrideTo
{
    internal partial class OBJ_Windows
    {
        /// <summary>
        /// Other設定的幾個字串判斷
        /// </summary>
        /// <param name="TxtStr"></param>
        /// <returns></returns>
        private byte Chk03_OthersItem(string TxtStr)
        {
            //預設為指令送出
            MyParameter.Check_Tab_Num = 3;
            //前後綴
            if (TxtStr == "Preamble")
            {
                // Preamble and Postamble replace the default 3 with 1 and set ItemPlaceLen 16,
                // returning 51 at places 56 and 89. They return before DefaulfBegin is assigned
                // below, so DefaulfBegin keeps the value from an earlier call.
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 56;
                MyParameter.ItemPlaceLen = 16;
                return 51;
            }
            else if (TxtStr == "Postamble")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 89;
                MyParameter.ItemPlaceLen = 16;
                return 51;
            }

            // Every label other than Preamble and Postamble reaches this line, matched or not. An
            // unknown label therefore still leaves Check_Tab_Num 3 and DefaulfBegin 48 before
            // returning 0. Branches below that need another starting value overwrite it: 30 for
            // the pause time and 0 for the typed numeric items.
            DefaulfBegin = 48;//DefaultBegin=>Set Checkbox Checked String Value(Found in MT_CmdLock list)
            if (TxtStr == "Command Receipt")
            {
                // Command Receipt and Beep Tone both use place 0 but differ in Check_Tab_Num: 5
                // here versus the default 3 for Beep Tone.
                MyParameter.Check_Tab_Num = 5;
                MyParameter.CheckTab_Place = 0;
                return 3;
            }
            else if (TxtStr == "HID Output Pause(0x81)")
            {
                MyParameter.CheckTab_Place = 45;
                return 1;
            }
            else if (TxtStr == "Output Pause(0x81) Time")
            {
                // The pause time is typed, with KeyInputType 1 and at most 3 keys, which is the
                // digit count of the upper bound 255. The range is 1..255, and DefaulfBegin moves
                // from 48 to 30.
                MyParameter.CheckTab_Place = 46;
                DefaulfBegin = 30;
                KeyInputType = 1;
                KeyInputMax = 3;
                NUD_Min = 1;
                NUD_Max = 255;
                return 27;
            }
            else if (TxtStr == "HID OS-Type")
            {
                // Uses the same place 43 and return 126 as the HID OS-Type branch of
                // Chk03_BSD_OutputF. That branch sets Check_Tab_Num 3 itself, while here the
                // default from the top gives the same 3.
                MyParameter.CheckTab_Place = 43;
                return 126;
            }
            else if (TxtStr == "Beep Tone")
            {
                // Place numbers run from 0 to 14 but skip 7 and 10. Those are the numbers after
                // the two items that set ItemPlaceLen 2: Power-off Timeout at 6 and Temporary
                // Capacity at 9.
                MyParameter.CheckTab_Place = 0;
                return 131;
            }
            else if (TxtStr == "Beep Mode")
            {
                MyParameter.CheckTab_Place = 1;
                return 122;
            }
            else if (TxtStr == "Good Read Beep Duration")
            {
                // The bounds are not literals. ReturnRange reads entry 2 of
                // OBJ_Parameter.Range_MT_XXX; the call with 0 feeds NUD_Min and the call with 1
                // feeds NUD_Max, so editing that table entry changes this range. KeyInputMax stays
                // fixed at 2 whatever the range is.
                MyParameter.CheckTab_Place = 2;
                DefaulfBegin = 0;
                KeyInputType = 1;
                KeyInputMax = 2;
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MT_XXX[2], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MT_XXX[2], 1);
                return 27;
            }
            else if (TxtStr == "Good Read LED Indicator")
            {
                MyParameter.CheckTab_Place = 3;
                return 1;
            }
            else if (TxtStr == "Anti-Sunlight")
            {
                MyParameter.CheckTab_Place = 4;
                return 2;
            }
            else if (TxtStr == "Vibration")
            {
                MyParameter.CheckTab_Place = 5;
                return 2;
            }
            else if (TxtStr == "Power-off Timeout (mm:ss)")
            {
                // Power-off Timeout sets ItemPlaceLen 2, KeyInputMax 2 and KeyInputType 1 and
                // returns 180. It does not touch NUD_Min or NUD_Max, so those keep their values
                // from the previous call.
                MyParameter.CheckTab_Place = 6;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 2;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return 180;
            }
            else if (TxtStr == "Wait Timeout")
            {
                // Wait Timeout sets only the 0..255 bounds and DefaulfBegin 0, then returns 23.
                // KeyInputType, KeyInputMax and ItemPlaceLen are left as earlier calls set them.
                MyParameter.CheckTab_Place = 8;
                DefaulfBegin = 0;
                NUD_Min = 0;
                NUD_Max = 255;
                return 23;
            }
            else if (TxtStr == "Temporary Capacity")
            {
                // KeyInputMax 4 equals the digit count of the upper bound 2048. ItemPlaceLen is 2,
                // as for the power-off timeout.
                MyParameter.CheckTab_Place = 9;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 4;
                KeyInputType = 1;
                DefaulfBegin = 0;
                NUD_Min = 0;
                NUD_Max = 2048;
                return 100;
            }
            else if (TxtStr == "Negative Barcode")
            {
                MyParameter.CheckTab_Place = 11;
                return 103;
            }
            else if (TxtStr == "Inverse Barcode")
            {
                MyParameter.CheckTab_Place = 12;
                return 104;
            }
            else if (TxtStr == "LED Illumination")
            {
                MyParameter.CheckTab_Place = 13;
                return 2;
            }
            else if (TxtStr == "Date & Time")
            {
                // Date & Time allows 12 typed keys against an ItemPlaceLen of 6 and returns 61. No
                // NUD bounds are set here.
                MyParameter.CheckTab_Place = 14;
                MyParameter.ItemPlaceLen = 6;
                KeyInputMax = 12;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return 61;
            }
            else if (TxtStr == "iOS Hotkey")
            {
                MyParameter.CheckTab_Place = 26;
                return 2;
            }
            else if (TxtStr == "Setup Code")
            {
                MyParameter.CheckTab_Place = 27;
                return 2;
            }
            else if (TxtStr == "Bypass Mode Timeout")
            {
                // Same shape as Wait Timeout, with range 0..255 and DefaulfBegin 0, but at place
                // 28 and returning 24 instead of 23.
                MyParameter.CheckTab_Place = 28;
                DefaulfBegin = 0;
                NUD_Min = 0;
                NUD_Max = 255;
                return 24;
            }
            else if (TxtStr == "Touch Mode")
            {
                MyParameter.CheckTab_Place = 31;
                return 128;
            }
            else if (TxtStr == "Code Page CMD")
            {
                MyParameter.CheckTab_Place = 48;
                return 2;
            }
            else if (TxtStr == "Command settings")
            {
                MyParameter.CheckTab_Place = 49;
                return 2;
            }
            else if (TxtStr == "Scan Type" || TxtStr == "Scan Mode")
            {
                // Scan Type and Scan Mode share one entry: Check_Tab_Num 2, place 76, return 80.
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 76;
                return 80;
            }
            else return 0;
        }

        /// <summary>
        /// BSD_OutputF設定的幾個字串判斷
        /// </summary>
        /// <param name="TxtStr"></param>
        /// <returns></returns>
        private byte Chk03_BSD_OutputF(string TxtStr)
        {
            // Nothing is written before a label matches, so an unknown label returns 0 with every
            // shared field untouched, unlike Chk03_OthersItem. Most branches set Check_Tab_Num 1
            // and DefaulfBegin 48 themselves. HID OS-Type instead uses Check_Tab_Num 3, matching
            // the Others table.
            if (TxtStr == "Code ID")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 52;
                return 130;
            }
            else if (TxtStr == "Send Data Length")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 53;
                DefaulfBegin = 48;
                return 1;
            }
            else if (TxtStr == "Data Length Digits")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 54;
                DefaulfBegin = 48;
                return 102;
            }
            else if (TxtStr == "Capital Lock Mode")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 8;
                DefaulfBegin = 48;
                return 121;
            }
            else if (TxtStr == "Numeric Keypad Output")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 9;
                DefaulfBegin = 48;
                return 1;
            }
            else if (TxtStr == "Function Code")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 10;
                DefaulfBegin = 48;
                return 1;
            }
            else if (TxtStr == "TAB/Enter/Escape Converts")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 11;
                DefaulfBegin = 48;
                return 124;
            }
            else if (TxtStr == "Country Code Page")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 131;
                DefaulfBegin = 48;
                return 149;
            }
            else if (TxtStr == "UTF-8 to Unicode")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 132;
                DefaulfBegin = 48;
                return 138;
            }
            else if (TxtStr == "HID OS-Type")
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 43;
                DefaulfBegin = 48;
                return 126;
            }
            else if (TxtStr == "BCC Character")
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 128;
                DefaulfBegin = 48;
                return 3;
            }
            else if (TxtStr == "ACK / NAK")
            {
                // ACK / NAK, Flow Control Timeout and Code Page CMD do not set Check_Tab_Num, so
                // it stays at whatever the previous call left. Flow Control Timeout also leaves
                // DefaulfBegin untouched.
                MyParameter.CheckTab_Place = 129;
                DefaulfBegin = 48;
                return 1;
            }
            else if (TxtStr == "Flow Control Timeout")
            {
                // The range is 1..254 with at most 3 keys, the digit count of 254. It returns 23,
                // the same code as Wait Timeout in the Others table.
                MyParameter.CheckTab_Place = 130;
                NUD_Min = 1;
                NUD_Max = 254;
                KeyInputType = 1;
                KeyInputMax = 3;
                return 23;
            }
            else if (TxtStr == "Code Page CMD")
            {
                // Same place 48 and return 2 as Code Page CMD in Chk03_OthersItem.
                MyParameter.CheckTab_Place = 48;
                return 2;
            }
            else return 0;
        }

        /// <summary>
        /// Resolves a symbology setting. Many labels are BarTxt plus a suffix, for example BarTxt,
        /// BarTxt + " State" or BarTxt + " CDV", and those use B_Place as their place. Fixed labels
        /// such as "UPC/EAN Version" carry their own place, and CheckTab_Index picks the entry
        /// within the place. Because the chain is if/else, an earlier fixed label wins over a later
        /// BarTxt-based label that spells the same string.
        /// </summary>
        private byte Chk_BarcodeItem(string TxtStr, string BarTxt, short B_Place)
        {
            // These four writes happen on every call, matched or not. A 0 return therefore still
            // leaves Check_Tab_Num 4, DefaulfBegin 48 and the 1..99 range. Only the length and
            // Code ID branches change DefaulfBegin afterwards.
            MyParameter.Check_Tab_Num = 4;
            DefaulfBegin = 48;//DefaultBegin=>Set Checkbox Checked String Value(Found in MT_CmdLock list)
            NUD_Min = 1;
            NUD_Max = 99;

            // The bare name and the name plus " State" both select index 0 of B_Place. B_Place 10
            // or 11 with Is2D_N1() true returns 10. With Is2D_N1() false, or with any other
            // B_Place, it returns 2.
            if (TxtStr == BarTxt + " State" || TxtStr == BarTxt)
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 0;
                if ((B_Place == 10 || B_Place == 11) && OBJ_Parameter.Is2D_N1()) return 10;//此處背景改為灰色
                else return 2;//若此項目被設定為灰色，改動父項時，也一定要一併調整灰色程式碼！
            }
            else if (TxtStr == "ISBT Concatenation")
            {
                MyParameter.CheckTab_Place = 31;
                MyParameter.CheckTab_Index = 0;
                return 2;
            }
            else if (TxtStr == BarTxt + " CDV")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 7;
                return 10;
            }
            else if (TxtStr == BarTxt + " Check Digit")
            {
                // Check Digit and Checksum share index 7 but differ in their return value. Check
                // Digit gives 3 only for B_Place 15 with Is2D_N1() true, otherwise 9. Checksum
                // gives 3 or 9 for B_Place 18 by the same test, and 8 for every other place.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 7;
                if (B_Place == 15 && OBJ_Parameter.Is2D_N1()) return 3;
                else return 9;
            }
            else if (TxtStr == BarTxt + " Checksum")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 7;
                if (18 == B_Place)
                {
                    if (OBJ_Parameter.Is2D_N1()) return 3;
                    else return 9;
                }
                else return 8;
            }
            else if (TxtStr == "UPC/EAN Version")
            {
                MyParameter.CheckTab_Place = 49;
                MyParameter.CheckTab_Index = 7;
                return 2;
            }
            else if (TxtStr == BarTxt + " Start - Stop" || TxtStr == "Coupon GS1 DataBar Output" || TxtStr == BarTxt + " Lead digit(Number System)" || TxtStr == BarTxt + " Prefix number")
            {
                // Four labels share index 9 and return 3. Only the coupon label has a fixed place
                // (49); the three name-based labels use B_Place.
                if (TxtStr == "Coupon GS1 DataBar Output") MyParameter.CheckTab_Place = 49;
                else MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 9;
                return 3;
            }
            else if (TxtStr == "Code 32 Leading - Tailing")
            {
                // The Code 32 labels all sit on place 3. The combined Leading - Tailing label uses
                // index 9 and returns 132. Leading and Tailing alone use indexes 10 and 11 and
                // return 3.
                MyParameter.CheckTab_Place = 3;
                MyParameter.CheckTab_Index = 9;
                return 132;
            }
            else if (TxtStr == "Code32 Leading" || TxtStr == "Code32 Tailing")
            {
                MyParameter.CheckTab_Place = 3;
                if (TxtStr == "Code32 Leading") MyParameter.CheckTab_Index = 10;
                else MyParameter.CheckTab_Index = 11;
                return 3;
            }
            else if (TxtStr == "First / Last digit suppressed")
            {
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 9;
                return 123;
            }
            else if (TxtStr == BarTxt + " CD Mode" || TxtStr == BarTxt + " Stacked / Omnidiectional" || TxtStr == BarTxt + " Stacked")
            {
                // These three suffixes use index 8, and the return depends on the place: 15 gives
                // 112, 18 gives 186, and any other place gives 2.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 8;
                if (B_Place == 15) return 112;
                else if (B_Place == 18) return 186;//MacroPDF417 含 MicroPDF417
                else return 2;
            }
            else if (TxtStr == "Symbol Concatenation")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 8;
                return 11;
            }
            else if (TxtStr == "UPC-A and EAN-13 with Extended Coupon Code")
            {
                MyParameter.CheckTab_Place = 49;
                MyParameter.CheckTab_Index = 8;
                return 12;
            }
            else if (TxtStr == "Codabar Start-Stop TYPE")
            {
                // Codabar Start-Stop TYPE shares place 5 and index 8 with Symbol Concatenation but
                // returns 141 instead of 11.
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 8;
                return 141;
            }
            else if (TxtStr == "UPC-E Mode")
            {
                MyParameter.CheckTab_Place = 24;
                MyParameter.CheckTab_Index = 8;
                return 133;
            }
            else if (TxtStr == "Codabar CLSI Format" || TxtStr == "UPC-A expand to EAN-13" || TxtStr == "ISBN-10 expand to ISBN-13" || TxtStr == "UPC-E expand to UPC-A" || TxtStr == "EAN-8 Zero extend (Expand to EAN-13)" || TxtStr == "Expand ISBN-10")
            {
                // Six expand and format labels share index 10 and return 1, and the label picks
                // the place. EAN-8 zero extend uses 23, UPC-A to EAN-13 uses 22, UPC-E to UPC-A
                // uses 24, both ISBN-10 labels use 25, and Codabar CLSI uses 5.
                if (TxtStr == "EAN-8 Zero extend (Expand to EAN-13)") MyParameter.CheckTab_Place = 23;
                else if (TxtStr == "UPC-A expand to EAN-13") MyParameter.CheckTab_Place = 22;
                else if (TxtStr == "UPC-E expand to UPC-A") MyParameter.CheckTab_Place = 24;
                else if (TxtStr == "ISBN-10 expand to ISBN-13" || TxtStr == "Expand ISBN-10") MyParameter.CheckTab_Place = 25;
                else if (TxtStr == "Codabar CLSI Format") MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 10;
                return 1;
            }
            else if (TxtStr == "Telepen Code Output")
            {
                MyParameter.CheckTab_Place = 20;
                MyParameter.CheckTab_Index = 10;
                return 105;
            }
            else if (TxtStr == "AIM-128 (Code ID)")
            {
                MyParameter.CheckTab_Place = 30;
                MyParameter.CheckTab_Index = 10;
                return 2;
            }
            else if (TxtStr == "GS1 Emulation State")
            {
                // Place 49 recurs for several fixed labels with different indexes: 7 for UPC/EAN
                // Version, 8 for the extended coupon code, 9 for the coupon output and 10 here.
                MyParameter.CheckTab_Place = 49;
                MyParameter.CheckTab_Index = 10;
                return 142;
            }
            else if (TxtStr == BarTxt + " Addenda Required")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 11;
                return 1;
            }
            else if (TxtStr == "ABC / CX / Coupling - Codabar Adjacent required")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 11;
                return 1;
            }
            //註：此段設定的α含數字中間嵌有字母，在下邊最先判斷含int.TryParse(TxtStr,out aa)的地方要跳下介面判定(目前介面判定處會檢查是否為是數字開頭，因為這個index是用數字表示，所以必須分開設定index)
            else if (TxtStr == BarTxt + " insert data" || TxtStr == "EAN-128 FUNC1" || TxtStr == "GS1 Composite FUNC1" || TxtStr == "MicroPDF417 FUNC1")
            {
                // Index 12 with return 1 pairs with index 13 with return 51 in the next branch.
                // Both map the same three fixed labels to places 30, 49 and 73, and any
                // BarTxt-based label to B_Place.
                if (TxtStr == "EAN-128 FUNC1") MyParameter.CheckTab_Place = 30;
                else if (TxtStr == "GS1 Composite FUNC1") MyParameter.CheckTab_Place = 49;
                else if (TxtStr == "MicroPDF417 FUNC1") MyParameter.CheckTab_Place = 73;
                else MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 12;
                return 1;
            }
            else if (TxtStr == BarTxt + " insert character" || TxtStr == "EAN-128 Customized FUNC1 character" || TxtStr == "GS1 Composite Customized FUNC1 character" || TxtStr == "MicroPDF417 Customized FUNC1 character")
            {
                if (TxtStr == "EAN-128 Customized FUNC1 character") MyParameter.CheckTab_Place = 30;
                else if (TxtStr == "GS1 Composite Customized FUNC1 character") MyParameter.CheckTab_Place = 49;
                else if (TxtStr == "MicroPDF417 Customized FUNC1 character") MyParameter.CheckTab_Place = 73;
                else MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 13;
                return 51;
            }
            else if (TxtStr == "EAN-13 Beginning xxx required affixation")
            {
                // This fixed label reuses index 13, the index of the insert-character entries
                // above, but on place 21, and returns 63.
                MyParameter.CheckTab_Place = 21;
                MyParameter.CheckTab_Index = 13;
                return 63;
            }
            else if (TxtStr == "EAN-UPC with Supplementals")
            {
                // This is the only label that moves Check_Tab_Num from 4 to 5, with place 1 and
                // index 0; it returns 16.
                MyParameter.Check_Tab_Num = 5;
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 0;
                return 16;
            }
            else if (TxtStr == BarTxt + " Number System")
            {
                // Number System uses index 9 and returns 14. The earlier Lead digit(Number System)
                // label, also on index 9, returns 3; the strings differ, so each reaches its own
                // branch.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 9;
                return 14;
            }
            else if (TxtStr == BarTxt + " Add a space")
            {
                // Add a space, Supplement-5 and Supplement-2 take consecutive indexes 14, 15 and
                // 16 on B_Place, and each returns 1.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 14;
                return 1;
            }
            else if (TxtStr == BarTxt + " Supplement-5")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 15;
                return 1;
            }
            else if (TxtStr == BarTxt + " Supplement-2")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 16;
                return 1;
            }
            else if (TxtStr == "GS1 128 AIP")
            {
                // GS1 128 AIP shares place 30 and index 10 with AIM-128 (Code ID) above but
                // returns 3 instead of 2.
                MyParameter.CheckTab_Place = 30;
                MyParameter.CheckTab_Index = 10;
                return 3;
            }
            else if (TxtStr == BarTxt + " FUNC")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 11;
                return 3;
            }
            else if (TxtStr == BarTxt + " Scan")
            {
                // Scan, REC, ECI and Coding take indexes 8, 9, 10 and 11 on B_Place, returning 13,
                // 2, 3 and 7.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 8;
                return 13;
            }
            else if (TxtStr == BarTxt + " REC")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 9;
                return 2;
            }
            else if (TxtStr == BarTxt + " ECI")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 10;
                return 3;
            }
            else if (TxtStr == BarTxt + " Coding")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 11;
                return 7;
            }
            else if (TxtStr == BarTxt + " Length Min")
            {
                // Min and Max length use indexes 1 and 3 on B_Place, and both return 100.
                // Check_Len_Min_Max(1, 99) runs first, then DefaulfBegin is reset from 48 to 0.
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 1;
                Check_Len_Min_Max(1, 99);
                DefaulfBegin = 0;
                return 100;
            }
            else if (TxtStr == BarTxt + " Length Max")
            {
                MyParameter.CheckTab_Place = B_Place;
                MyParameter.CheckTab_Index = 3;
                Check_Len_Min_Max(1, 99);
                DefaulfBegin = 0;
                return 100;
            }
            else if (TxtStr == "Set Code ID (" + BarTxt + ")")
            {
                //CodeID不能為空，因為送給CTV裡的Code ID如果為0的話，常常會錯，並且CodeID在CTV裡也是爲空白“”，目前MT會給0
                MyParameter.CheckTab_Place = B_Place;
                // The Code ID entry uses index 5 and ItemPlaceLen 2, with KeyInputType 2 and at
                // most 2 keys, and returns 50.
                MyParameter.CheckTab_Index = 5;
                MyParameter.ItemPlaceLen = 2;
                DefaulfBegin = 0;
                KeyInputType = 2;
                KeyInputMax = 2;
                return 50;
            }
            else return 0;
        }

        /// <summary>
        /// Resolves postal symbology labels. This method never writes Check_Tab_Num, so the value
        /// from an earlier call stays in place. Nothing else is written before a label matches.
        /// </summary>
        private byte Chk11_OthersPostalItem(string TxtStr)
        {
            // Other Postal Codes is the base entry: place 50, index 0, DefaulfBegin 0, return 187.
            if (TxtStr == "Other Postal Codes")
            {
                MyParameter.CheckTab_Place = 50;
                MyParameter.CheckTab_Index = 0;
                DefaulfBegin = 0;
                return 187;
            }
            else if (TxtStr == "Australian Post Interpretation")
            {
                MyParameter.CheckTab_Place = 53;
                MyParameter.CheckTab_Index = 8;
                return 134;
            }
            else if (TxtStr == "Planet Check Digit" || TxtStr == "Postnet Check Digit")
            {
                // Planet and Postnet check digits both use index 7 and return 9, the same index
                // and value Chk_BarcodeItem gives a plain Check Digit. Their places are 60 and 62.
                if (TxtStr == "Planet Check Digit") MyParameter.CheckTab_Place = 60;
                else if (TxtStr == "Postnet Check Digit") MyParameter.CheckTab_Place = 62;
                MyParameter.CheckTab_Index = 7;
                return 9;
            }
            else if (TxtStr.Length > 13 && TxtStr.Substring(0, 13) == "Set Code ID (")
            {
                // The Length > 13 test keeps Substring(0, 13) in range. The inner Substring drops
                // the 13-character prefix and the last character. For example, "Set Code ID
                // (Planet)" has 20 characters, so Substring(13, 6) gives "Planet" and place 60. A
                // name not in this list leaves CheckTab_Place as it was, while the fields below
                // are still set and 50 is returned.
                string TempTxt = TxtStr.Substring(13, TxtStr.Length - 14);
                if (TempTxt == "Australian") MyParameter.CheckTab_Place = 53;
                else if (TempTxt == "Japanese") MyParameter.CheckTab_Place = 56;
                else if (TempTxt == "Netherlands") MyParameter.CheckTab_Place = 57;
                else if (TempTxt == "British") MyParameter.CheckTab_Place = 54;
                else if (TempTxt == "Canadian") MyParameter.CheckTab_Place = 55;
                else if (TempTxt == "Planet") MyParameter.CheckTab_Place = 60;
                else if (TempTxt == "Postnet") MyParameter.CheckTab_Place = 62;
                else if (TempTxt == "InfoMail") MyParameter.CheckTab_Place = 58;
                else if (TempTxt == "Postal-4i") MyParameter.CheckTab_Place = 61;
                else if (TempTxt == "Intelligent Mail") MyParameter.CheckTab_Place = 59;

                // These are the same index 5, ItemPlaceLen 2 and two-key KeyInputType 2 values as
                // the Set Code ID branch of Chk_BarcodeItem.
                MyParameter.CheckTab_Index = 5;
                MyParameter.ItemPlaceLen = 2;
                DefaulfBegin = 0;
                KeyInputType = 2;
                KeyInputMax = 2;
                return 50;
            }
            else return 0;
        }

        /// <summary>
        /// 檢查是不是SwissQRCode_FormatSet的項目
        /// </summary>
        /// <param name="TxtStr"></param>
        /// <returns></returns>
        private byte Chk40_SwissQR_FormatSet(string TxtStr)
        {
            // Check_Tab_Num 7 and DefaulfBegin 48 are written on every call, even when 0 is
            // returned. Place 0 holds the three general items, place 7 the replacement characters,
            // and places 1 to 6 the groups G1 to G6.
            MyParameter.Check_Tab_Num = 7;
            DefaulfBegin = 48;
            if (TxtStr == "Edit Format")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 3;
                return 202;
            }
            else if (TxtStr == "Boot Group 1")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 0;
                return 1;
            }
            else if (TxtStr == "Use Group")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 1;
                return 144;
            }
            else if (TxtStr.Substring(0, TxtStr.Length - 1) == "Replace character ")
            {
                // Any label whose text minus its last character is "Replace character " lands
                // here. The last character is parsed with byte.Parse and reduced by one, so
                // "Replace character 3" gives index 2. Labels reaching this test need at least one
                // character for Substring(0, Length - 1), and a last character that byte.Parse
                // accepts.
                MyParameter.CheckTab_Place = 7;
                MyParameter.CheckTab_Index = (byte)(byte.Parse(TxtStr.Substring(TxtStr.Length - 1, 1)) - 1);
                return 203;
            }
            else if (TxtStr == "G1:L32-11(Empty) Insert")
            {
                // Each group Gn, for n = 1 to 6, uses place n with three entries. Index 1 is the
                // 15-Char item (return 2), index 2 the Insert item (return 2) and index 3 its
                // insert character (return 51).
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G1:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G1:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else if (TxtStr == "G2:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 2;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G2:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 2;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G2:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 2;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else if (TxtStr == "G3:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 3;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G3:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 3;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G3:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 3;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else if (TxtStr == "G4:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 4;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G4:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 4;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G4:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 4;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else if (TxtStr == "G5:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G5:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G5:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else if (TxtStr == "G6:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 6;
                MyParameter.CheckTab_Index = 2;
                return 2;
            }
            else if (TxtStr == "G6:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 6;
                MyParameter.CheckTab_Index = 3;
                return 51;
            }
            else if (TxtStr == "G6:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 6;
                MyParameter.CheckTab_Index = 1;
                return 2;
            }
            else return 0;
        }

        /// <summary>
        /// 檢查是不是格式編輯的特殊項目
        /// </summary>
        /// <param name="TxtStr"></param>
        private byte Chk41_ME_FormatSet(string TxtStr)
        {
            // Check_Tab_Num 6 is written on every call. The first four labels are fixed and are
            // answered whatever EditFormatShow holds. The rest are built from
            // MyParameter.EditFormatStr and are only tested when EditFormatShow is nonzero.
            MyParameter.Check_Tab_Num = 6;
            if (TxtStr == "Format On / Off")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 0;
                return 135;
            }
            else if (TxtStr == "Data Edit Content-1")
            {
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 2;//由0開始算第3個
                MyParameter.ItemPlaceLen = 200;
                KeyInputType = 3;
                KeyInputMax = 200;
                return 201;
            }
            else if (TxtStr == "Data Edit Content-2")
            {
                // Content-2 and Content-3 continue Content-1's layout with place and index each
                // 201 further on (place 1, 202, 403; index 2, 203, 404). Each allows up to 200
                // characters with KeyInputType 3 and returns 201.
                MyParameter.CheckTab_Place = 202;
                MyParameter.CheckTab_Index = 203;
                MyParameter.ItemPlaceLen = 200;
                KeyInputType = 3;
                KeyInputMax = 200;
                return 201;
            }
            else if (TxtStr == "Data Edit Content-3")
            {
                MyParameter.CheckTab_Place = 403;
                MyParameter.CheckTab_Index = 404;
                MyParameter.ItemPlaceLen = 200;
                KeyInputType = 3;
                KeyInputMax = 200;
                return 201;
            }
            else if (TxtStr == "Data Edit check")
            {
                // Data Edit check shares place 0 with Format On / Off, at index 1. It is the only
                // one of the four fixed labels that sets DefaulfBegin (48).
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 1;
                DefaulfBegin = 48;
                return 106;
            }
            else if (MyParameter.EditFormatShow == 0) return 0;//參數=0則不需往下判斷
            else//若為1~5,則可繼續往下判斷
            {
                // From here CheckTab_Place holds EditFormatShow even if no label matches, so a 0
                // return from this part still changes it. For example, with EditFormatStr P and
                // EditFormatShow 2, the label P + " Min Length" gives place 2 and index 2.
                MyParameter.CheckTab_Place = MyParameter.EditFormatShow;
                if (TxtStr == MyParameter.EditFormatStr + " Clear Format")
                {
                    // Clear Format is bounded 0..81 and returns 200. It leaves DefaulfBegin and
                    // the key input fields as earlier calls set them.
                    MyParameter.CheckTab_Index = 0;
                    NUD_Min = 0;
                    NUD_Max = 81;
                    return 200;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Min Length")
                {
                    // Min Length, Max Length and Find String Position all call
                    // Check_Len_Min_Max(0, 99) and return 100, at indexes 2, 4 and 16.
                    MyParameter.CheckTab_Index = 2;
                    Check_Len_Min_Max(0, 99);
                    return 100;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Max Length")
                {
                    MyParameter.CheckTab_Index = 4;
                    Check_Len_Min_Max(0, 99);
                    return 100;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Find String Position")
                {
                    MyParameter.CheckTab_Index = 16;
                    Check_Len_Min_Max(0, 99);
                    return 100;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Find String Data")
                {
                    // Find String Data allows up to 5 characters with KeyInputType 2 at index 19,
                    // and returns 50 like the Code ID entries.
                    MyParameter.CheckTab_Index = 19;
                    MyParameter.ItemPlaceLen = 5;
                    KeyInputType = 2;
                    KeyInputMax = 5;
                    return 50;
                }
                else return 0;
            }

        }

        /// <summary>
        /// 塊狀設定
        /// </summary>
        /// <param name="TxtStr">判斷字串</param>
        /// <param name="Block">1,2,3</param>
        /// <returns></returns>
        private byte Chk42_ME_Block(string TxtStr, byte Block)
        {
            // Nothing is written while EditFormatShow is 0. Otherwise Check_Tab_Num 6 and
            // CheckTab_Place are set before any label is compared, so they change even on a 0
            // return.
            if (MyParameter.EditFormatShow == 0) return 0;
            else
            {
                MyParameter.Check_Tab_Num = 6;
                MyParameter.CheckTab_Place = MyParameter.EditFormatShow;
                string TempFStr = MyParameter.EditFormatStr + " Block " + Block.ToString();
                //以下是更改index長度
                byte TempByte = 0;
                // The block bases are 6 apart: 24, 30 and 36. Within a block, Data Length sits at
                // +0, Find String Data at +2 and Find String at +4, so Block 2 Find String gives
                // 30 + 4 = 34. A Block outside 1..3 keeps base 0, and its labels still carry that
                // block number.
                if (Block == 1) TempByte = 24;
                else if (Block == 2) TempByte = 30;
                else if (Block == 3) TempByte = 36;

                if (TxtStr == TempFStr + " Data Length")
                {
                    // Data Length calls Check_Len_Min_Max(0, 99) and returns 100, as the
                    // format-level length items do.
                    MyParameter.CheckTab_Index = TempByte;
                    Check_Len_Min_Max(0, 99);
                    return 100;
                }
                else if (TxtStr == TempFStr + " Find String Data")
                {
                    MyParameter.CheckTab_Index = (byte)(TempByte + 2);
                    MyParameter.ItemPlaceLen = 2;
                    KeyInputType = 2;
                    KeyInputMax = 2;
                    return 50;
                }
                else if (TxtStr == TempFStr + " Find String")
                {
                    // Find String returns 3 with DefaulfBegin 48, while Find String Data above
                    // takes typed input and returns 50.
                    MyParameter.CheckTab_Index = (byte)(TempByte + 4);
                    DefaulfBegin = 48;
                    return 3;
                }
                else return 0;
            }
        }

        /// <summary>
        /// Additional設定
        /// </summary>
        /// <param name="TxtStr">判斷字串</param>
        /// <returns></returns>
        private byte Chk45_ME_Additional(string TxtStr)
        {
            // Same EditFormatShow gate as Chk42_ME_Block: a 0 there means no writes and a 0
            // return.
            if (MyParameter.EditFormatShow == 0) return 0;
            else
            {
                MyParameter.Check_Tab_Num = 6;
                MyParameter.CheckTab_Place = MyParameter.EditFormatShow;
                string TempFStr = MyParameter.EditFormatStr + " Additional ";
                //以下是更改index長度
                for (byte i = 1; i < 6; i++)
                {
                    if (TxtStr == TempFStr + i.ToString())
                    {
                        // The index is 43 + (i - 1) * 5, plus one when i is above 1. So i = 1
                        // gives 43, i = 2 gives 49, i = 3 gives 54, then 59 and 64; the first gap
                        // is 6 and the others 5. Only labels ending in 1 to 5 match, and any other
                        // label falls out of the loop to 0.
                        byte TempByte = (byte)(43 + (i - 1) * 5);
                        if (i > 1) TempByte++;
                        MyParameter.CheckTab_Index = TempByte;//data也要轉換
                        MyParameter.ItemPlaceLen = 5;
                        KeyInputType = 2;
                        KeyInputMax = 5;
                        return 50;
                    }
                }
                return 0;
            }
        }
        /// <summary>
        /// 設定模式 或者條碼編碼 Code Type設定
        /// </summary>
        private byte Chk46_ME_CodeSequence(string TxtStr)
        {
            // Same EditFormatShow gate as the block and additional methods; Check_Tab_Num and
            // CheckTab_Place are written before matching.
            if (MyParameter.EditFormatShow == 0) return 0;
            else
            {
                MyParameter.Check_Tab_Num = 6;
                MyParameter.CheckTab_Place = MyParameter.EditFormatShow;
                if (TxtStr == MyParameter.EditFormatStr + " Code Type")
                {
                    // Code Type uses index 6 and ItemPlaceLen 3 and returns 62. No key input
                    // fields or DefaulfBegin are set.
                    MyParameter.CheckTab_Index = 6;
                    MyParameter.ItemPlaceLen = 3;
                    return 62;
                }
                else
                {
                    string TempFStr = MyParameter.EditFormatStr + " Output Sequence ";
                    //以下是更改index長度
                    for (byte i = 1; i < 9; i++)
                    {
                        // Output Sequence n, for n = 1 to 8, maps to index 72 + n, so 1 gives 73
                        // and 8 gives 80. Each returns 143 with DefaulfBegin 48, and a label
                        // ending in any other number returns 0.
                        if (TxtStr == TempFStr + i.ToString())
                        {
                            MyParameter.CheckTab_Index = (byte)(73 + i - 1);
                            DefaulfBegin = 48;
                            return 143;
                        }
                    }
                    return 0;
                }
            }
        }


        /// <summary>
        /// 判斷是否為HF-RFID項目
        /// </summary>
        /// <param name="TxtStr">字串</param>
        /// <returns>0則否,>0則為對應的Cmd index</returns>
        private byte Chk61_HFR_Opteration(string TxtStr)
        {
            // Check_Tab_Num 8 is written on every call, even when nothing matches. The four
            // Tag-... labels at places 2 to 5 all return 2 and are the only items here with
            // DefaulfBegin 49. The mode and info selections use 48, and the numeric fields use 0.
            MyParameter.Check_Tab_Num = 8;
            if (TxtStr == "Operation Mode")
            {
                MyParameter.CheckTab_Place = 0;
                DefaulfBegin = 48;
                return 119;
            }
            else if (TxtStr == "Tag-14443A")
            {
                MyParameter.CheckTab_Place = 2;
                DefaulfBegin = 49;
                return 2;
            }
            else if (TxtStr == "Tag-15693")
            {
                MyParameter.CheckTab_Place = 3;
                DefaulfBegin = 49;
                return 2;
            }
            else if (TxtStr == "Tag-14443B")
            {
                MyParameter.CheckTab_Place = 4;
                DefaulfBegin = 49;
                return 2;
            }
            else if (TxtStr == "Tag-Other")
            {
                MyParameter.CheckTab_Place = 5;
                DefaulfBegin = 49;
                return 2;
            }
            else if (TxtStr == "Tag Info")
            {
                MyParameter.CheckTab_Place = 1;
                DefaulfBegin = 48;
                return 118;
            }
            else if (TxtStr == "Starting Pointer (byte)")
            {
                // Starting Pointer (0..1023) and Data Length (1..1024), at places 11 and 13, both
                // allow four keys, matching the four digits of their upper bounds. Both set
                // ItemPlaceLen 2 and return 100.
                MyParameter.CheckTab_Place = 11;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 4;
                KeyInputType = 1;
                DefaulfBegin = 0;
                NUD_Min = 0;
                NUD_Max = 1023;
                return 100;
            }
            else if (TxtStr == "Data Length (byte)")
            {
                MyParameter.CheckTab_Place = 13;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 4;
                KeyInputType = 1;
                DefaulfBegin = 0;
                NUD_Min = 1;
                NUD_Max = 1024;
                return 100;
            }
            else if (TxtStr == "Scan Period (sec)")
            {
                // Scan Period and Delay Time differ only in place (17 and 18): each is 0..255,
                // typed with up to three keys, and returns 22.
                MyParameter.CheckTab_Place = 17;
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputMax = 3;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return 22;
            }
            else if (TxtStr == "Delay Time (ms)")
            {
                MyParameter.CheckTab_Place = 18;
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputMax = 3;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return 22;
            }

            else return 0;
        }
    }
}
