/*
 * Maps the text of a settings item under the current tree node to a byte code and a set of shared
 * editing parameters, and handles the save and exit buttons of a minute/second editor.
 * CheckTableNumber is the entry point: it resets ItemPlaceLen, DefaulfBegin, KeyInputType,
 * KeyInputMax and CheckTab_Index, then picks a checker by MyParameter.TreeItemNumber and the RFID
 * or UHF run flags. On a match, each checker writes the table number, place, length and numeric
 * bounds into MyParameter, UHF_Function and this class, then returns its code; an unmatched label
 * returns 0. The button handlers store or discard the edited time, dispose the editor controls and
 * call LVI_Place to rebuild the list and reselect the focused row.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BrideTo
{
    internal partial class OBJ_Windows
    {
        /// <summary>
        /// Resolves an item from tree node 62, which CheckTableNumber reaches only when an RFID run
        /// flag is set. Branches that leave ItemPlaceLen, KeyInputType or KeyInputMax alone rely on
        /// CheckTableNumber having reset them to 1, 0 and 0 just before.
        /// </summary>
        private byte Chk62_HFD_OutputF(string TxtStr)
        {
            // Set before any comparison, so the table number is 8 even when the text matches
            // nothing and 0 is returned.
            MyParameter.Check_Tab_Num = 8;
            // Only this label in the method opens key input: KeyInputType 2 with at most one key
            // in a one-place item, and DefaulfBegin 0 instead of the 48 used by the other labels
            // here.
            if (TxtStr == "Field Separator")
            {
                MyParameter.CheckTab_Place = 19;
                MyParameter.ItemPlaceLen = 1;
                DefaulfBegin = 0;
                KeyInputType = 2;
                KeyInputMax = 1;
                return 50;
            }
            else if (TxtStr == "Tag Name Data")
            {
                MyParameter.CheckTab_Place = 20;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "Tag Name Prefix")
            {
                MyParameter.CheckTab_Place = 21;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "AFI Data")
            {
                MyParameter.CheckTab_Place = 22;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "AFI Prefix")
            {
                MyParameter.CheckTab_Place = 23;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "DSFID Data")
            {
                MyParameter.CheckTab_Place = 24;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "DSFID Prefix")
            {
                MyParameter.CheckTab_Place = 25;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "UID Data")
            {
                // UID Data is the only label in this method with DefaulfBegin 49; every other
                // matched label except Field Separator uses 48.
                MyParameter.CheckTab_Place = 6;
                DefaulfBegin = 49;
                return 2;
            }
            else if (TxtStr == "UID Prefix")
            {
                MyParameter.CheckTab_Place = 7;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "UID Format")
            {
                // UID Format and Data Block Format share return code 116 while pointing at
                // different places, 15 and 28.
                MyParameter.CheckTab_Place = 15;
                DefaulfBegin = 48;
                return 116;
            }
            else if (TxtStr == "UID-Type")
            {
                MyParameter.CheckTab_Place = 16;
                DefaulfBegin = 48;
                return 115;
            }
            else if (TxtStr == "Data Block Output")
            {
                MyParameter.CheckTab_Place = 8;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "Total Block")
            {
                MyParameter.CheckTab_Place = 9;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "Block Number Prefix")
            {
                MyParameter.CheckTab_Place = 10;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "Data Content")
            {
                MyParameter.CheckTab_Place = 26;
                DefaulfBegin = 48;
                return 117;
            }
            else if (TxtStr == "UTF-8 Format")
            {
                MyParameter.CheckTab_Place = 27;
                DefaulfBegin = 48;
                return 2;
            }
            else if (TxtStr == "Data Block Format")
            {
                MyParameter.CheckTab_Place = 28;
                DefaulfBegin = 48;
                return 116;
            }
            else
            {
                // Unknown text returns 0, which CheckTableNumber treats as no match;
                // CheckTab_Place is not reset anywhere, so it keeps the value from the previous
                // matched item.
                return 0;
            }
        }

        /// <summary>
        /// Resolves main items from tree node 70, reached only when MyParameter.Is_Run_UHF is set.
        /// </summary>
        private byte Chk70_UHF_Main_AP_TAG(string TxtStr)
        {
            // All UHF checkers in this file use table number 9, and it is written before
            // comparing, so it stays 9 when no label matches.
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Set Sys Time")
            {
                // Set Sys Time takes typed keys: KeyInputType 1 and up to 12 keys for a six-place
                // item, twice the place length.
                MyParameter.CheckTab_Place = 47;
                MyParameter.ItemPlaceLen = 6;
                KeyInputMax = 12;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return 61;
            }
            else if (TxtStr == "Default UHF-AP")
            {
                // Both default entries return 250 and differ only in the place they point at, 45
                // or 46.
                MyParameter.CheckTab_Place = 45;
                DefaulfBegin = 0;
                return 250;
            }
            else if (TxtStr == "Default UHF-Module")
            {
                MyParameter.CheckTab_Place = 46;
                DefaulfBegin = 0;
                return 250;
            }
            else if (TxtStr == "System Idle")
            {
                MyParameter.CheckTab_Place = 36;
                DefaulfBegin = 0;
                return 1;
            }
            else if (TxtStr == "Idle Timeout")
            {
                // Code 204 marks a bounded numeric entry: every branch in this file that returns
                // 204 sets In_NUD_Min, In_NUD_Max and a place length wide enough for the maximum.
                // Here 65535 needs two places, and DefaulfBegin keeps the 0 set by
                // CheckTableNumber.
                MyParameter.CheckTab_Place = 37;
                UHF_Function.In_NUD_Min = 60;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Resolves items from tree node 71, a combined list of the filter, embedded and inventory
        /// labels that Chk75, Chk74 and Chk73 also resolve, using the same places and codes. The
        /// differences are in limits and wording: here both Filter Normal start bits accept up to
        /// 65535 rather than 496. Inventory Timeout starts at 0 rather than 20. The bank and mode
        /// items are matched as "Filter Advanced Bank" and "Filter Normal Mode" rather than the
        /// wording in Chk75.
        /// </summary>
        private byte Chk71_UHF_Appication(string TxtStr)
        {
            // Table number 9 is written before comparing, as in the other UHF checkers.
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Filter Advanced State")
            {
                MyParameter.CheckTab_Place = 39;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Filter Advanced Bank")
            {
                MyParameter.CheckTab_Place = 40;
                DefaulfBegin = 0;
                return 170;
            }
            else if (TxtStr == "Filter Advanced Rule")
            {
                MyParameter.CheckTab_Place = 41;
                DefaulfBegin = 0;
                return 171;
            }
            else if (TxtStr == "Filter Advanced Start Address")
            {
                // Code 53 marks a fixed-length entry: the branch sets only ItemPlaceLen, here 4
                // places, and no numeric bounds, so In_NUD_Min and In_NUD_Max keep whatever the
                // last numeric item left.
                MyParameter.CheckTab_Place = 42;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else if (TxtStr == "Filter Advanced Length")
            {
                // One place covers 0 to 255, the full range of a byte.
                MyParameter.CheckTab_Place = 46;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 255;
                MyParameter.ItemPlaceLen = 1;
                return 204;
            }
            else if (TxtStr == "Filter Advanced Data (Max 32 bytes)")
            {
                // The 32-place length matches the 32-byte limit stated in the label text.
                MyParameter.CheckTab_Place = 48;
                MyParameter.ItemPlaceLen = 32;
                return 53;
            }
            else if (TxtStr == "Filter Normal Mode")
            {
                MyParameter.CheckTab_Place = 80;
                DefaulfBegin = 0;
                return 176;
            }
            else if (TxtStr == "Filter Normal Conditions")
            {
                MyParameter.CheckTab_Place = 81;
                DefaulfBegin = 0;
                return 177;
            }
            else if (TxtStr == "Filter Normal Start Bit1")
            {
                // The maximum of 65535 is above 255, so two places are used.
                MyParameter.CheckTab_Place = 82;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Filter Normal Data1 (Max 62 bytes)")
            {
                // Data item for the first start bit; 62 places match the limit in the label.
                MyParameter.CheckTab_Place = 85;
                MyParameter.ItemPlaceLen = 62;
                return 53;
            }
            else if (TxtStr == "Filter Normal Start Bit2")
            {
                // Second start bit and data pair at places 147 and 150, three apart like the first
                // pair at 82 and 85, with the same limits and lengths.
                MyParameter.CheckTab_Place = 147;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Filter Normal Data2 (Max 62 bytes)")
            {
                MyParameter.CheckTab_Place = 150;
                MyParameter.ItemPlaceLen = 62;
                return 53;
            }
            else if (TxtStr == "Embedded Bank")
            {
                MyParameter.CheckTab_Place = 212;
                DefaulfBegin = 0;
                return 172;
            }
            else if (TxtStr == "Embedded Word Count")
            {
                MyParameter.CheckTab_Place = 213;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 255;
                MyParameter.ItemPlaceLen = 1;
                return 204;
            }
            else if (TxtStr == "Embedded Read Address")
            {
                MyParameter.CheckTab_Place = 214;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else if (TxtStr == "Embedded Access Password State")
            {
                MyParameter.CheckTab_Place = 218;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Embedded Data State")
            {
                MyParameter.CheckTab_Place = 219;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Embedded Access Password")
            {
                MyParameter.CheckTab_Place = 220;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else if (TxtStr == "Inventory Output State")
            {
                MyParameter.CheckTab_Place = 224;
                DefaulfBegin = 0;
                return 173;
            }
            else if (TxtStr == "Inventory Data Format Label")
            {
                MyParameter.CheckTab_Place = 225;
                DefaulfBegin = 0;
                return 1;
            }
            else if (TxtStr == "Inventory Timeout")
            {
                MyParameter.CheckTab_Place = 226;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory Reading Mode")
            {
                MyParameter.CheckTab_Place = 228;
                DefaulfBegin = 0;
                return 174;
            }
            else if (TxtStr == "Inventory Metadata")
            {
                // Both metadata items share code 205 and differ only by place, 229 or 231.
                MyParameter.CheckTab_Place = 229;
                DefaulfBegin = 0;
                return 205;
            }
            else if (TxtStr == "Inventory Metadata2")
            {
                MyParameter.CheckTab_Place = 231;
                DefaulfBegin = 0;
                return 205;
            }
            else if (TxtStr == "Inventory Reading Timeout")
            {
                MyParameter.CheckTab_Place = 232;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory Terminating Character")
            {
                MyParameter.CheckTab_Place = 234;
                DefaulfBegin = 0;
                return 175;
            }
            else if (TxtStr == "Inventory Match Quantity")
            {
                // The maximum of 256 is one more than a byte can hold, so this item takes two
                // places although its range is small.
                MyParameter.CheckTab_Place = 235;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 256;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory No Duplicates")
            {
                MyParameter.CheckTab_Place = 237;
                DefaulfBegin = 0;
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Resolves operation items from tree node 72. Most branches return a fixed code; Gen2
        /// Profile is the one label whose code depends on stored data.
        /// </summary>
        private byte Chk72_UHF_OperationTAG(string TxtStr)
        {
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Power On to Run APP")
            {
                MyParameter.CheckTab_Place = 242;
                DefaulfBegin = 0;
                return 199;
            }
            else if (TxtStr == "Gen2 Session")
            {
                MyParameter.CheckTab_Place = 246;
                DefaulfBegin = 0;
                return 169;
            }
            else if (TxtStr == "Gen2 Target")
            {
                MyParameter.CheckTab_Place = 247;
                DefaulfBegin = 0;
                return 197;
            }
            else if (TxtStr == "Gen2 Profile")
            {
                MyParameter.CheckTab_Place = 249;
                DefaulfBegin = 0;
                // The code depends on UHF_Function.UHF_XXX[1, 249], the same column as
                // CheckTab_Place, read at call time. A stored 4 gives 167, and a stored 3 or less
                // gives 168.
                if (UHF_Function.UHF_XXX[1, 249] > 3) return 167; else return 168;
            }
            else if (TxtStr == "Gen2 Q Value")
            {
                MyParameter.CheckTab_Place = 250;
                DefaulfBegin = 0;
                return 198;
            }
            else if (TxtStr == "Antenna Read Power")
            {
                // Read and write power share the range 500 to 2200; 2200 is above 255, so two
                // places are needed.
                MyParameter.CheckTab_Place = 252;
                UHF_Function.In_NUD_Min = 500;
                UHF_Function.In_NUD_Max = 2200;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Antenna Write Power")
            {
                MyParameter.CheckTab_Place = 254;
                UHF_Function.In_NUD_Min = 500;
                UHF_Function.In_NUD_Max = 2200;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Antenna Channel" || TxtStr == "Antenna Frequency")
            {
                // Both labels, Antenna Channel and Antenna Frequency, lead to the same place 256
                // and code 206.
                MyParameter.CheckTab_Place = 256;
                DefaulfBegin = 0;
                return 206;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Resolves items from tree node 73. Labels, places and codes match the inventory part of
        /// Chk71, except for the Inventory Timeout lower bound.
        /// </summary>
        private byte Chk73_UHF_Inventory(string TxtStr)
        {
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Inventory Output State")
            {
                MyParameter.CheckTab_Place = 224;
                DefaulfBegin = 0;
                return 173;
            }
            else if (TxtStr == "Inventory Data Format Label")
            {
                MyParameter.CheckTab_Place = 225;
                DefaulfBegin = 0;
                return 1;
            }
            else if (TxtStr == "Inventory Timeout")
            {
                MyParameter.CheckTab_Place = 226;
                // Lower bound 20 here, where Chk71 allows 0 for the same place 226.
                UHF_Function.In_NUD_Min = 20;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory Reading Mode")
            {
                MyParameter.CheckTab_Place = 228;
                DefaulfBegin = 0;
                return 174;
            }
            else if (TxtStr == "Inventory Metadata")
            {
                MyParameter.CheckTab_Place = 229;
                DefaulfBegin = 0;
                return 205;
            }
            else if (TxtStr == "Inventory Metadata2")
            {
                MyParameter.CheckTab_Place = 231;
                DefaulfBegin = 0;
                return 205;
            }
            else if (TxtStr == "Inventory Reading Timeout")
            {
                MyParameter.CheckTab_Place = 232;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 65535;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory Terminating Character")
            {
                MyParameter.CheckTab_Place = 234;
                DefaulfBegin = 0;
                return 175;
            }
            else if (TxtStr == "Inventory Match Quantity")
            {
                MyParameter.CheckTab_Place = 235;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 256;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Inventory No Duplicates")
            {
                MyParameter.CheckTab_Place = 237;
                DefaulfBegin = 0;
                return 2;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Resolves items from tree node 74, with the same labels, places, codes and limits as the
        /// embedded part of Chk71.
        /// </summary>
        private byte Chk74_UHF_Embedded(string TxtStr)
        {
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Embedded Bank")
            {
                MyParameter.CheckTab_Place = 212;
                DefaulfBegin = 0;
                return 172;
            }
            else if (TxtStr == "Embedded Word Count")
            {
                MyParameter.CheckTab_Place = 213;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 255;
                MyParameter.ItemPlaceLen = 1;
                return 204;
            }
            else if (TxtStr == "Embedded Read Address")
            {
                // Read address and access password both take four places as fixed-length code 53
                // entries.
                MyParameter.CheckTab_Place = 214;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else if (TxtStr == "Embedded Access Password State")
            {
                MyParameter.CheckTab_Place = 218;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Embedded Data State")
            {
                MyParameter.CheckTab_Place = 219;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Embedded Access Password")
            {
                MyParameter.CheckTab_Place = 220;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Resolves filter items from tree node 75. Places and codes follow the filter part of
        /// Chk71, but two labels are worded differently: "Filter Advanced Option" and "Filter
        /// Normal Mode (EPC)". Both start bits are also capped at 496 instead of 65535.
        /// </summary>
        private byte Chk75_UHF_Filter(string TxtStr)
        {
            MyParameter.Check_Tab_Num = 9;
            if (TxtStr == "Filter Advanced State")
            {
                MyParameter.CheckTab_Place = 39;
                DefaulfBegin = 0;
                return 2;
            }
            else if (TxtStr == "Filter Advanced Option")
            {
                MyParameter.CheckTab_Place = 40;
                DefaulfBegin = 0;
                return 170;
            }
            else if (TxtStr == "Filter Advanced Rule")
            {
                MyParameter.CheckTab_Place = 41;
                DefaulfBegin = 0;
                return 171;
            }
            else if (TxtStr == "Filter Advanced Start Address")
            {
                MyParameter.CheckTab_Place = 42;
                MyParameter.ItemPlaceLen = 4;
                return 53;
            }
            else if (TxtStr == "Filter Advanced Length")
            {
                MyParameter.CheckTab_Place = 46;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 255;
                MyParameter.ItemPlaceLen = 1;
                return 204;
            }
            else if (TxtStr == "Filter Advanced Data (Max 32 bytes)")
            {
                MyParameter.CheckTab_Place = 48;
                MyParameter.ItemPlaceLen = 32;
                return 53;
            }
            else if (TxtStr == "Filter Normal Mode (EPC)")
            {
                MyParameter.CheckTab_Place = 80;
                DefaulfBegin = 0;
                return 176;
            }
            else if (TxtStr == "Filter Normal Conditions")
            {
                MyParameter.CheckTab_Place = 81;
                DefaulfBegin = 0;
                return 177;
            }
            else if (TxtStr == "Filter Normal Start Bit1")
            {
                // The cap of 496 is still above 255, so the item keeps two places.
                MyParameter.CheckTab_Place = 82;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 496;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Filter Normal Data1 (Max 62 bytes)")
            {
                MyParameter.CheckTab_Place = 85;
                MyParameter.ItemPlaceLen = 62;
                return 53;
            }
            else if (TxtStr == "Filter Normal Start Bit2")
            {
                MyParameter.CheckTab_Place = 147;
                UHF_Function.In_NUD_Min = 0;
                UHF_Function.In_NUD_Max = 496;
                MyParameter.ItemPlaceLen = 2;
                return 204;
            }
            else if (TxtStr == "Filter Normal Data2 (Max 62 bytes)")
            {
                MyParameter.CheckTab_Place = 150;
                MyParameter.ItemPlaceLen = 62;
                return 53;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the code for TxtStr under the current tree node, with 0 meaning no match, and
        /// leaves the matched item's editing parameters in the shared fields. Nodes 1 to 3 choose
        /// between two checkers by the RFID run flags. Nodes 4 to 12 run a chain of barcode checks,
        /// and the remaining nodes are dispatched by number and flag.
        /// </summary>
        public byte CheckTableNumber(string TxtStr)
        {
            // e stays 0 on every path that does not run a barcode chain, so only nodes 4 to 12 can
            // reach the tail with a non-zero e.
            byte e = 0;

            // Defaults are reset before dispatch because checkers assign only the fields that
            // differ; without this, a value from the previous item would carry over.
            // Check_Tab_Num, CheckTab_Place and the In_NUD bounds are not reset here.
            MyParameter.ItemPlaceLen = 1;
            DefaulfBegin = 0;
            KeyInputType = 0;
            KeyInputMax = 0;
            MyParameter.CheckTab_Index = 0;

            if (MyParameter.TreeItemNumber == 1)
            {
                // Either RFID flag selects the RFID checker for node 1; otherwise the interface
                // format checker is used. Nodes 2 and 3 follow the same rule.
                if (OBJ_Parameter.IsRunRFID_Set ||
                    OBJ_Parameter.RunMH_RFID)
                    return Chk01_GeneralSet(TxtStr);
                else
                    return Chk01_InterfaceFormat(TxtStr);
            }
            else if (MyParameter.TreeItemNumber == 2)
            {
                if (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                    return Chk02_BSR_Opteration(TxtStr);
                else
                    return Chk02_ReadingMode(TxtStr);
            }
            else if (MyParameter.TreeItemNumber == 3)
            {
                if (OBJ_Parameter.IsRunRFID_Set ||
                    OBJ_Parameter.RunMH_RFID)
                    return Chk03_BSD_OutputF(TxtStr);
                else
                    return Chk03_OthersItem(TxtStr);
            }
            else
            {
                if (MyParameter.TreeItemNumber == 4)
                {
                    // Each barcode chain tries labels in order and skips the rest once one returns
                    // non-zero. Chk_BarcodeItem gets the label and an index, for example "Code 39"
                    // with 1.
                    e = Chk_BarcodeItem(TxtStr, "Code 39", 1);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Full ASCII C39", 2);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Code 32", 3);
                    // "Code32" without a space is tried only when Is2D_N1 is true, and it uses the
                    // same index 3 as "Code 32".
                    if (e == 0 && OBJ_Parameter.Is2D_N1())
                        e = Chk_BarcodeItem(TxtStr, "Code32", 3);
                }
                else if (MyParameter.TreeItemNumber == 5)
                {
                    e = Chk_BarcodeItem(TxtStr, "Codabar", 5);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ABC-Codabar", 6);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "CX-Codabar", 7);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Coupling", 8);
                }
                else if (MyParameter.TreeItemNumber == 6)
                {
                    e = Chk_BarcodeItem(TxtStr, "Interleaved 2/5", 9);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ITF-14", 10);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ITF-6", 11);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "IATA 2/5", 12);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Matrix 2/5", 13);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Industrial 2/5", 14);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Code11 2/5", 15);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "NEC 2/5", 16);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Toshiba 2/5", 17);
                }
                else if (MyParameter.TreeItemNumber == 7)
                {
                    e = Chk_BarcodeItem(TxtStr, "MSI Plessey", 18);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "UK Plessey", 19);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Telepen", 20);
                }
                else if (MyParameter.TreeItemNumber == 8)
                {
                    e = Chk_BarcodeItem(TxtStr, "EAN-13", 21);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "UPC-A", 22);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "EAN-8", 23);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "UPC-E", 24);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ISBN", 25);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ISSN", 26);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "ISMN", 27);
                }
                else if (MyParameter.TreeItemNumber == 9)
                {
                    e = Chk_BarcodeItem(TxtStr, "Code 93", 28);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Code 128", 29);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "GS1 128", 30);
                    // AIM-128 with index 35 is tried only when Is2D_N1 is true and the three
                    // labels above all returned 0.
                    if (OBJ_Parameter.Is2D_N1())
                    {
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "AIM-128", 35);
                    }
                }
                else if (MyParameter.TreeItemNumber == 10)
                {
                    e = Chk_BarcodeItem(TxtStr, "GS1 DataBar", 32);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "GS1 DataBar Limited", 33);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "GS1 DataBar Expanded", 34);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "GS1 Composite", 49);
                    // "TLC39" here and "TLC-39" under node 12 both use index 80.
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "TLC39", 80);
                }
                else if (MyParameter.TreeItemNumber == 11)
                {
                    // The postal list depends on the version string: a value longer than 8
                    // characters that starts with "MTD30-" selects the first list. The length test
                    // also keeps Substring(0, 6) from throwing on strings shorter than 6.
                    if (MyParameter.M_EzU_Vers.Length > 8 &&
                        MyParameter.M_EzU_Vers.Substring(0, 6) == "MTD30-")
                    {
                        e = Chk_BarcodeItem(TxtStr, "Pharmacode", 36);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Trioptic", 37);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "BC412(IBM)", 38);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "CC-A", 46);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "CC-B", 47);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "CC-C", 48);

                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Australian Post", 53);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Korea Post", 52);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Japanese Post", 56);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "KIX Post", 57);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Intelligent Mail Bar Code", 59);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Planet Code", 60);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Postnet Code", 62);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Royal Mail", 63);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "UPU-ID tags", 64);
                    }
                    else
                    {
                        // Every other version string uses this list, which calls
                        // Chk11_OthersPostalItem between the labels. It includes China Post,
                        // Mailmark, UK Postal Code and USPS-4CB, which the first list does not.
                        e = Chk_BarcodeItem(TxtStr, "China Post", 51);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Korea Post", 52);
                        if (e == 0)
                            e = Chk11_OthersPostalItem(TxtStr);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Australian Post", 53);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Korea Post", 52);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Japanese Post", 56);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "KIX Post", 57);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Mailmark", 58);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "UK Postal Code", 61);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Planet Code", 60);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "Postnet Code", 62);
                        if (e == 0)
                            e = Chk_BarcodeItem(TxtStr, "USPS-4CB", 64);
                    }
                }
                else if (MyParameter.TreeItemNumber == 12)
                {
                    e = Chk_BarcodeItem(TxtStr, "QR Code", 70);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Micro-QR", 71);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "PDF417", 72);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "MicroPDF417", 73);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Data Matrix", 74);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Maxicode", 75);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Han Xin Code", 76);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Codablock A", 77);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Codablock F", 78);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Aztec Code", 79);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "TLC-39", 80);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Dot-Code", 81);
                    if (e == 0)
                        e = Chk_BarcodeItem(TxtStr, "Grid Matrix", 82);
                }
                else
                {
                    // For nodes outside 1 to 12, each listed node runs its checker only when its
                    // flag is set. Otherwise control falls to the tail below, which returns 0 for
                    // these nodes because e is still 0 and none of 41 to 46 match.
                    if (MyParameter.TreeItemNumber == 40 &&
                        MyParameter.Is_SwissQR)
                    {
                        return Chk40_SwissQR_FormatSet(TxtStr);
                    } // SwissQR
                    if (MyParameter.TreeItemNumber == 61 &&
                        (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID))
                    {
                        return Chk61_HFR_Opteration(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 62 &&
                        (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID))
                    {
                        return Chk62_HFD_OutputF(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 70 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk70_UHF_Main_AP_TAG(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 71 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk71_UHF_Appication(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 72 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk72_UHF_OperationTAG(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 73 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk73_UHF_Inventory(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 74 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk74_UHF_Embedded(TxtStr);
                    }
                    if (MyParameter.TreeItemNumber == 75 &&
                        MyParameter.Is_Run_UHF)
                    {
                        return Chk75_UHF_Filter(TxtStr);
                    }
                }
                // Tail shared by the barcode nodes and nodes 41 to 46. Nodes 42, 43 and 44 are
                // passed as block numbers 1, 2 and 3 by subtracting 41.
                if (e != 0)
                    return e;
                else if (MyParameter.TreeItemNumber == 41)
                    return Chk41_ME_FormatSet(TxtStr);
                else if (MyParameter.TreeItemNumber >= 42 &&
                         MyParameter.TreeItemNumber <= 44)
                    return Chk42_ME_Block(TxtStr, (byte)(MyParameter.TreeItemNumber - 41));
                else if (MyParameter.TreeItemNumber == 45)
                    return Chk45_ME_Additional(TxtStr);
                else if (MyParameter.TreeItemNumber == 46)
                    return Chk46_ME_CodeSequence(TxtStr);
                // Reached for an unmatched barcode label or a node that no branch handles; e is 0
                // in both cases.
                return e;
            }
        }

        /// <summary>
        /// Rebuilds the list view for the current tree item, then focuses, selects and scrolls to
        /// the row at LVI_Index. The status text is saved, overwritten with "index , count", and
        /// restored only when the index is in range. For example, index 5 with 3 rows leaves "5 ,
        /// 3" on the status line and selects nothing.
        /// </summary>
        private void LVI_Place(int LVI_Index)
        {
            OBJ_T_L_View o = new OBJ_T_L_View();
            // The list is repopulated before selection, so LVI_Index refers to a row position in
            // the new list, not to an item object from before.
            o.TreeShowListView(ObjListView, MyParameter.TreeItemName);
            ObjListView.Focus();
            string s = MyParameter.LineMessage.Text;
            MyParameter.LineMessage.Text = LVI_Index.ToString() + " , " +
                                           ObjListView.Items.Count.ToString();
            // Guards the Items indexer, which throws for an index at or beyond Items.Count.
            if (LVI_Index < ObjListView.Items.Count)
            {
                ObjListView.Items[LVI_Index].Focused = true;
                ObjListView.Items[LVI_Index].Selected = true;
                MyParameter.LineMessage.Text = s;
                ObjListView.Items[LVI_Index].EnsureVisible();
            }
        }

        /// <summary>
        /// Stores the minute and second editors into OBJ_Parameter.MT_XXX row 3, columns 6 and 7,
        /// then removes the editor. Each decimal-to-byte cast throws OverflowException for a value
        /// outside 0 to 255, so the editor ranges must stay within a byte.
        /// </summary>
        private void Obj_ButtonSave_Click(object sender, EventArgs e)
        {
            OBJ_Parameter.MT_XXX[3, 6] = (byte)MyParameter.Obj_NUD_Minute.Value;
            // Seconds are kept only below 60 minutes. For example, 59 min 30 s stores 59 and 30,
            // while 60 min 30 s stores 60 and 0.
            if (MyParameter.Obj_NUD_Minute.Value < 60)
            {
                OBJ_Parameter.MT_XXX[3, 7] = (byte)MyParameter.Obj_NUD_Sec.Value;
            }
            else
                OBJ_Parameter.MT_XXX[3, 7] = 0;
            
            // Handlers are detached before the controls are disposed. The MyParameter fields still
            // refer to the disposed controls afterwards, so the editor must be created again
            // before these handlers are attached.
            MyParameter.Obj_ButtonSave.Click -= Obj_ButtonSave_Click;
            MyParameter.Obj_ButtonExit.Click -= Obj_ButtonExit_Click;
            MyParameter.Obj_NUD_Minute.Dispose();
            MyParameter.Obj_NUD_Sec.Dispose();
            MyParameter.Obj_LabelShow.Dispose();
            MyParameter.Obj_ButtonSave.Dispose();
            MyParameter.Obj_ButtonExit.Dispose();
            // FocusedItem.Index is read before LVI_Place rebuilds the list, so the same row
            // position is reselected; with no focused row, the list is not rebuilt.
            if (ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }

        /// <summary>
        /// Closes the editor without writing MT_XXX, and, unlike the save handler, resets
        /// bObj_RunType to 0. Detaching, disposal and reselection follow the same order as in the
        /// save handler.
        /// </summary>
        private void Obj_ButtonExit_Click(object sender, EventArgs e)
        {
            MyParameter.bObj_RunType = 0;
            MyParameter.Obj_ButtonSave.Click -= Obj_ButtonSave_Click;
            MyParameter.Obj_ButtonExit.Click -= Obj_ButtonExit_Click;
            MyParameter.Obj_NUD_Minute.Dispose();
            MyParameter.Obj_NUD_Sec.Dispose();
            MyParameter.Obj_LabelShow.Dispose();
            MyParameter.Obj_ButtonSave.Dispose();
            MyParameter.Obj_ButtonExit.Dispose();
            if (ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }
    }
}
