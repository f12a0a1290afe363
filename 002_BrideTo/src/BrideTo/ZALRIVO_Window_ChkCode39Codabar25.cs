/*
 * Translates a setting label, matched by exact and case-sensitive text, into a byte code. Each
 * match also writes where and how that setting is placed into shared state:
 * MyParameter.CheckTab_Place and CheckTab_Index, plus the window fields DefaultIndex, ItemIndex
 * and, for range settings, BarCode_MinLen and BarCode_MaxLen. Each Chk method covers one group of
 * labels and first resets ItemIndex to 1. When a label is not one of its own, it returns 0 and
 * leaves the other fields as they were. A caller has to read those fields right after a matching
 * call, because the next matching call overwrites them. Several defaults and bounds depend on
 * Properties.Settings.Default.Run_LineType, MyParameter.ScannerNumbers_Tab and the pattern strings
 * passed to MyParameter.Check_RunLineType.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.IO.Compression;


namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        /// <summary>
        /// Handles the labels that are not tied to one symbology, such as output, beep, LED, idle
        /// and keyboard settings. The first block recognises ten labels, and only when Run_LineType
        /// is 0 and ScannerNumbers_Tab is 54. On any other line type or scanner tab those ten
        /// labels, for example 'Output Format' or 'Beep Volume', fall through to the general chain,
        /// which does not list them, so the method returns 0. A null TxtStr equals none of the
        /// labels and also returns 0.
        /// </summary>
        byte Chk05CommonOthers(string TxtStr)
        {
            // Reset on every call so that a 2 left by an earlier label, such as 'Output Format'
            // below, does not leak into the next lookup. Only the branches that need 2 set it
            // again.
            ItemIndex = 1;
            if (
                   Properties.Settings.Default.Run_LineType == 0 &&
                   MyParameter.ScannerNumbers_Tab == 54
               )
            {
                // This is the only entry in this method that raises ItemIndex to 2.
                if (TxtStr == "Output Format")
                {
                    MyParameter.CheckTab_Place = 180;
                    MyParameter.CheckTab_Index = 1;
                    DefaultIndex = 4;
                    ItemIndex = 2;
                    return 60;
                }
                if (TxtStr == "FJ Specified Mode")
                {
                    MyParameter.CheckTab_Place = 180;
                    MyParameter.CheckTab_Index = 2;
                    DefaultIndex = 2;
                    return 61;
                }
                if (TxtStr == "PDC-70 Start")
                {
                    // BarCode_MinLen and BarCode_MaxLen are written only by the range entries
                    // (return 10, and 97 for the pause time). All other entries leave them at
                    // whatever an earlier call stored, so a caller should use them only together
                    // with those codes.
                    MyParameter.CheckTab_Place = 186;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                    return 10;
                }
                if (TxtStr == "PDC-70 Length")
                {
                    // Same bounds (1..99) as 'PDC-70 Start', but Place 187 instead of 186 and a
                    // default of 99, which puts the length default at the top of its range.
                    MyParameter.CheckTab_Place = 187;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 99;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                    return 10;
                }
                if (TxtStr == "Code ID")
                {
                    // Code ID returns 15 at Place 104 with default 1, while the general 'Set Code
                    // ID' entries elsewhere return 152.
                    MyParameter.CheckTab_Place = 104;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 1;
                    return 15;
                }
                if (TxtStr == "Code ID Position")
                {
                    MyParameter.CheckTab_Place = 180;
                    MyParameter.CheckTab_Index = 5;
                    DefaultIndex = 1;
                    return 62;
                }
                if (TxtStr == "Send Data Length")
                {
                    // 'Send Data Length' and 'Data Length Type' both use Place 149, at Indexes 3
                    // and 7. 'Negative Barcode' below uses Index 4 of that same Place.
                    MyParameter.CheckTab_Place = 149;
                    MyParameter.CheckTab_Index = 3;
                    DefaultIndex = 1;
                    return 1;
                }
                if (TxtStr == "Data Length Type")
                {
                    MyParameter.CheckTab_Place = 149;
                    MyParameter.CheckTab_Index = 7;
                    DefaultIndex = 1;
                    return 63;
                }
                if (TxtStr == "Beep Sequence")
                {
                    MyParameter.CheckTab_Place = 180;
                    MyParameter.CheckTab_Index = 6;
                    DefaultIndex = 1;
                    return 64;
                }
                if (TxtStr == "Beep Volume")
                {
                    // Uses Place 159 Index 2, the same pair 'Good Read LED' uses in the general
                    // chain, but with default 1 and return 65 instead of 2 and 4.
                    MyParameter.CheckTab_Place = 159;
                    MyParameter.CheckTab_Index = 2;
                    DefaultIndex = 1;
                    return 65;
                }
            }

            // The general chain starts here. It is reached for every line type and scanner tab,
            // including when the gated block above found no match.
            if (TxtStr == "HID Output Pause(0x81)")
            {
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Output Pause(0x81) Time")
            {
                // This is the only entry in the file that returns 97, and its bounds of 1..256 are
                // the widest here. The default is 1, so it starts at the bottom of that range.
                MyParameter.CheckTab_Place = 170;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 256;
                return 97;
            }
            else if (TxtStr == "Preamble")
            {
                // Preamble and Postamble both use Index 16, default 0 and return 166. They differ
                // only in Place, 106 here and 123 for Postamble.
                MyParameter.CheckTab_Place = 106;
                MyParameter.CheckTab_Index = 16;
                DefaultIndex = 0;
                return 166;
            }
            else if (TxtStr == "Postamble")
            {
                MyParameter.CheckTab_Place = 123;
                MyParameter.CheckTab_Index = 16;
                DefaultIndex = 0;
                return 166;
            }
            else if (TxtStr == "Negative Barcode")
            {
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Setup Code")
            {
                // The order of the next steps matters. DefaultIndex gets 2 first and is replaced
                // by 1 only when Run_LineType is 5. Moving the override above that assignment
                // would lose it.
                MyParameter.CheckTab_Place = 153;
                DefaultIndex = 2;
                // Index 9 when Check_RunLineType accepts the pattern '1111100000', otherwise Index
                // 0. Place 153 stays the same either way.
                if (MyParameter.Check_RunLineType("1111100000")) MyParameter.CheckTab_Index = 9;
                else MyParameter.CheckTab_Index = 0;
                if (Properties.Settings.Default.Run_LineType == 5) DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Beep Tone")
            {
                // 'Beep Tone' and 'Beep Mode' both return 16, at different Places (152 and 164).
                MyParameter.CheckTab_Place = 152;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 5;
                return 16;
            }
            else if (TxtStr == "Beep Mode")
            {
                MyParameter.CheckTab_Place = 164;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 2;
                return 16;
            }
            else if (TxtStr == "Good Read Beep Duration")
            {
                MyParameter.CheckTab_Place = 177;
                MyParameter.CheckTab_Index = 9;
                // Run_LineType 6 gives a default of 15 and every other line type gives 4. Both
                // values fall inside the 4..20 bounds set just below.
                if (Properties.Settings.Default.Run_LineType == 6) DefaultIndex = 15;
                else DefaultIndex = 4;
                BarCode_MinLen = 4;
                BarCode_MaxLen = 20;
                return 10;
            }
            else if (TxtStr == "Vibration")
            {
                MyParameter.CheckTab_Place = 159;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 0;
                return 4;
            }
            else if (TxtStr == "Anti-Sunlight" || TxtStr == "Anti-Sunlight (Toshiba CCD 1254)")
            {
                // Both spellings of the label map to the same slot, Place 164 Index 4, the same
                // Place as 'Beep Mode' at Index 6.
                MyParameter.CheckTab_Place = 164;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Idle Mode")
            {
                // 'Idle Mode' takes Index 0 of Place 159. Its timeout below lives at its own Place
                // 161 with bounds 1..9.
                MyParameter.CheckTab_Place = 159;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Idle Mode Timeout")
            {
                MyParameter.CheckTab_Place = 161;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 9;
                return 10;
            }
            else if (TxtStr == "LED Illumination")
            {
                // 'LED Illumination' returns 40. The three Place 176 entries that follow return
                // 41, 42 and 43, at Indexes 0, 3 and 6.
                MyParameter.CheckTab_Place = 170;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 2;
                return 40;
            }
            else if (TxtStr == "Laser Intensity")
            {
                MyParameter.CheckTab_Place = 176;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 41;
            }
            else if (TxtStr == "Ambient Sensitivity")
            {
                MyParameter.CheckTab_Place = 176;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 42;
            }
            else if (TxtStr == "Good Read LED Indicator")
            {
                MyParameter.CheckTab_Place = 176;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 0;
                return 43;
            }
            else if (TxtStr == "Good Read LED")
            {
                // Same Place 159 Index 2 as 'Beep Volume' in the gated block, but default 2 and
                // return 4.
                MyParameter.CheckTab_Place = 159;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 4;
            }
            else if (TxtStr == "No-Read Status")
            {
                // 'No-Read Status' takes Index 3 of Place 159. The message text below has its own
                // Place 178.
                MyParameter.CheckTab_Place = 159;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 3;
            }
            else if (TxtStr == "No-Read Message")
            {
                MyParameter.CheckTab_Place = 178;
                // The Index depends on the scanner tab: 10 when ScannerNumbers_Tab is 51, and 7
                // for every other tab.
                if (MyParameter.ScannerNumbers_Tab==51) MyParameter.CheckTab_Index = 10;
                else MyParameter.CheckTab_Index = 7;
                DefaultIndex = 0;
                return 157;
            }
            else if (TxtStr == "Timing - New Trigger")
            {
                // Returns 1 like 'Send Data Length', at Place 173 Index 5 with default 1.
                MyParameter.CheckTab_Place = 173;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Bypass Mode Timeout")
            {
                // Range entry with bounds 1..60 and default 2, stored at Place 379.
                MyParameter.CheckTab_Place = 379;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 2;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 60;
                return 10;
            }
            else if (TxtStr == "HID OS-Type")
            {
                // Shares Place 153 with 'Setup Code' but at Index 3, which is distinct from the 9
                // or 0 that 'Setup Code' picks.
                MyParameter.CheckTab_Place = 153;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 0;
                return 11;
            }
            else if (TxtStr == "Keyboard-Type")
            {
                // 'Keyboard-Type' returns 29 at Place 189 Index 3 with default 0. After this
                // branch, any unmatched label gives 0.
                MyParameter.CheckTab_Place = 189;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 0;
                return 29;
            }
            else return 0;
        }

        /// <summary>
        /// Maps the NEC 2/5 labels to Places 23 to 26, the same Places Chk14Toshiba writes for its
        /// labels. Nothing here depends on line type or scanner tab, and an unknown or null label
        /// returns 0.
        /// </summary>
        byte Chk10NEC(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "NEC 2/5 State")
            {
                MyParameter.CheckTab_Place = 23;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "NEC 2/5 CDV")
            {
                // Unlike the CDV entries of the other symbologies, this one does not check a
                // pattern. It always uses Index 2 with ItemIndex 2, default 0 and return 5.
                MyParameter.CheckTab_Place = 23;
                MyParameter.CheckTab_Index = 2;
                ItemIndex = 2;
                DefaultIndex = 0;
                return 5;
            }

            else if (TxtStr == "NEC 2/5 Length Min")
            {
                // Min and Max share bounds 2..80. Min defaults to 4 and Max to 80, so Max starts
                // at the top of its range.
                MyParameter.CheckTab_Place = 24;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 4;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;
                return 10;
            }

            else if (TxtStr == "NEC 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 25;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 80;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;
                return 10;
            }

            else if (TxtStr == "Set Code ID (NEC 2/5)")
            {
                // Every 'Set Code ID' entry in this file uses Index 2, default 0 and return 152,
                // and only the Place differs (26 here, and 3, 5, 7, 13, 21, 26, 31, 36 elsewhere).
                MyParameter.CheckTab_Place = 26;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else return 0;
        }

        /// <summary>
        /// Covers the Code 39, Full ASCII Code 39 and Code 32 labels. The switches share Place 0 at
        /// Indexes 0 to 7, while the lengths use Places 1 and 2 and the code IDs use Places 3, 5
        /// and 7. Defaults and bounds for CDV and lengths vary with the patterns given to
        /// Check_RunLineType. An unknown or null label returns 0.
        /// </summary>
        byte Chk11Code39(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Code39 State")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "Code39 CDV")
            {
                MyParameter.CheckTab_Place = 0;
                // When Check_RunLineType accepts '0000000110', CDV moves to Index 2 with ItemIndex
                // 2, default 0 and return 5. Index 2 is the slot 'Code39 Check digit' also uses.
                // Otherwise CDV stays at Index 1 with default 1 and return 4.
                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Index = 2;
                    ItemIndex = 2;
                    DefaultIndex = 0;
                    return 5;
                }
                else
                {
                    MyParameter.CheckTab_Index = 1;
                    DefaultIndex = 1;
                    return 4;
                }
            }

            else if (TxtStr == "Code39 Check digit")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "Code39 Start - Stop")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 3;
            }

            else if (TxtStr == "Set Code ID (Code 39)")
            {
                MyParameter.CheckTab_Place = 3;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else if (TxtStr == "Code 39 Length Min")
            {
                MyParameter.CheckTab_Place = 1;
                MyParameter.CheckTab_Index = 9;
                // The pattern '0000011000' is tested before '0000000110', so if both were accepted
                // the first branch would win. For example, with only '0000000110' accepted the
                // result is default 1, bounds 1..48 and return 10.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 2;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 48;
                }
                else
                {
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Code 39 Length Max")
            {
                MyParameter.CheckTab_Place = 2;
                MyParameter.CheckTab_Index = 9;
                // The default stays at 48 in all three branches and only the bounds change: 2..99,
                // 1..48 or 1..99. Under '0000000110' the default of 48 sits exactly at the upper
                // bound.
                DefaultIndex = 48;
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 48;
                }
                else
                {
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Full ASCII C39")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 4;
                // This is the same gate as the first block of Chk05CommonOthers. It gives a
                // default of 1 when Run_LineType is 0 and ScannerNumbers_Tab is 54, and 2
                // otherwise.
                if (
                    Properties.Settings.Default.Run_LineType==0 && 
                    MyParameter.ScannerNumbers_Tab==54
                    ) DefaultIndex = 1;
                else DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "Set Code ID (Full ASCII C39)")
            {
                MyParameter.CheckTab_Place = 5;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }
            else if (TxtStr == "Code32 State")
            {
                // The three Code 32 switches continue at Place 0 with Indexes 5, 6 and 7. Leading
                // and Tailing return 3 like 'Code39 Start - Stop'.
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Code32 Leading")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 2;
                return 3;
            }
            else if (TxtStr == "Code32 Tailing")
            {
                MyParameter.CheckTab_Place = 0;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 2;
                return 3;
            }
            else if (TxtStr == "Set Code ID (Code 32)")
            {
                MyParameter.CheckTab_Place = 7;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }
            else return 0;
        }

        /// <summary>
        /// Covers the Codabar labels plus the ABC, CX and Coupling variants. Place 9 holds the
        /// basic switches and Place 10 holds the variant switches and CDV-MOD. Places 11 to 17 hold
        /// lengths, code ID and insert characters. An unknown or null label returns 0.
        /// </summary>
        byte Chk12Codabar(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Codabar State")
            {
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "Codabar CDV-MOD")
            {
                // CDV-MOD returns 66 and sits at Place 10 Index 7, next to the variant switches at
                // Indexes 0 to 6, not with the Place 9 CDV entry.
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 1;
                return 66;
            }

            else if (TxtStr == "Codabar CDV")
            {
                MyParameter.CheckTab_Place = 9;
                // Same rule as for Code 39: the pattern '0000000110' switches CDV to Index 2,
                // ItemIndex 2 and return 5. Otherwise it stays at Index 1 and returns 4.
                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Index = 2;
                    ItemIndex = 2;
                    DefaultIndex = 0;
                    return 5;
                }
                else
                {
                    MyParameter.CheckTab_Index = 1;
                    DefaultIndex = 1;
                    return 4;
                }
            }

            else if (TxtStr == "Codabar Check digit")
            {
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "Codabar Start-Stop Check")
            {
                // This label differs from 'Codabar Start - Stop' only in spacing and the word
                // 'Check', and it maps to Index 7 instead of 3. Since matching is exact, each
                // spelling reaches only its own branch.
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 1;
                return 1;
            }

            else if (TxtStr == "Codabar Start - Stop")
            {
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 3;
                if (
                    Properties.Settings.Default.Run_LineType == 0 &&
                    MyParameter.ScannerNumbers_Tab == 54
                    ) DefaultIndex = 1;
                else DefaultIndex = 2;
                return 3;
            }
            else if (TxtStr == "Symbol Concatenation")
            {
                // 'Symbol Concatenation' and 'Codabar Start - Stop TYPE' share Place 9 Index 5,
                // ItemIndex 2 and return 32. They differ only in their defaults.
                ItemIndex = 2;
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 0;
                return 32;
            }

            else if (TxtStr == "Codabar Start - Stop TYPE")
            {
                ItemIndex = 2;
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 5;
                // The defaults here are the reverse of 'Codabar Start - Stop' above: 2 under the
                // Run_LineType 0 and tab 54 gate, and 1 otherwise.
                if (
                    Properties.Settings.Default.Run_LineType == 0 &&
                    MyParameter.ScannerNumbers_Tab == 54
                    ) DefaultIndex = 2;
                else DefaultIndex = 1;
                return 32;
            }
            else if (TxtStr == "Codabar CLSI Format")
            {
                MyParameter.CheckTab_Place = 9;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Set Code ID (Codabar)")
            {
                MyParameter.CheckTab_Place = 13;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }
            else if (TxtStr == "Codabar Length Min")
            {
                MyParameter.CheckTab_Place = 11;
                MyParameter.CheckTab_Index = 9;
                // The default and bounds are chosen in three steps. '0000011000' gives default 2
                // with bounds 2..99, and '0000000110' gives 4 with 2..60. Any other case gives
                // 1..99, with default 3 under the Run_LineType 0 and tab 54 gate and 6 otherwise.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 2;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 4;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 60;
                }
                else
                {
                    if (
                    Properties.Settings.Default.Run_LineType == 0 &&
                    MyParameter.ScannerNumbers_Tab == 54
                    ) DefaultIndex = 3;
                    else DefaultIndex = 6;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Codabar Length Max")
            {
                MyParameter.CheckTab_Place = 12;
                MyParameter.CheckTab_Index = 9;
                // The defaults are 60, 60 and 48. Under '0000000110' the default of 60 equals the
                // upper bound, while the other two branches stay below 99.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 60;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 60;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 60;
                }
                else
                {
                    DefaultIndex = 48;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "ABC / CX / Coupling - Codabar Adjacent required")
            {
                // Adjacent-required is Index 6 of Place 10, between the variant switches at
                // Indexes 0 to 5 and CDV-MOD at 7.
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 1;
            }

            else if (TxtStr == "ABC-Codabar")
            {
                // Each variant follows one layout: on/off at an even Index (0, 2, 4), insert data
                // at the next odd Index (1, 3, 5), and insert character at its own Place (15, 16,
                // 17) with Index 1, default 0 and return 151.
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "ABC-Codabar insert data")
            {
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "ABC-Codabar insert character")
            {
                MyParameter.CheckTab_Place = 15;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 151;
            }
            else if (TxtStr == "CX-Codabar")
            {
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "CX-Codabar insert data")
            {
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "CX-Codabar insert character")
            {
                MyParameter.CheckTab_Place = 16;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 151;
            }
            else if (TxtStr == "Codabar-Coupling")
            {
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Codabar-Coupling insert data")
            {
                MyParameter.CheckTab_Place = 10;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Codabar-Coupling insert character")
            {
                MyParameter.CheckTab_Place = 17;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 151;
            }
            else return 0;
        }

        /// <summary>
        /// Maps the Interleaved 2/5, ITF-14 and ITF-6 labels. The switches share Place 18 and the
        /// lengths and code ID use Places 19 to 21. An unknown or null label returns 0.
        /// </summary>
        byte Chk13Interleaved(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Interleaved 2/5 State")
            {
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "Interleaved 2/5 CDV")
            {
                MyParameter.CheckTab_Place = 18;
                // Uses the same '0000000110' rule as the other CDV entries: Index 2, ItemIndex 2,
                // default 0 and return 5 when the pattern is accepted, otherwise Index 1 and
                // return 4.
                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Index = 2;
                    ItemIndex = 2;
                    DefaultIndex = 0;
                    return 5;
                }
                else
                {
                    MyParameter.CheckTab_Index = 1;
                    DefaultIndex = 1;
                    return 4;
                }
            }

            else if (TxtStr == "Interleaved 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "First / Last digit suppressed")
            {
                // Uses Place 18 Index 4, the same slot 'ITF-14 Check digit' uses, but with default
                // 1 and return 33 instead of 2 and 2.
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 33;
            }
            else if (TxtStr == "ITF-14 State")
            {
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "ITF-14 Check digit")
            {
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 2;
                return 2;
            }
            else if (TxtStr == "ITF-6 State")
            {
                // The ITF-6 switches take Indexes 5 and 6. Unlike the ITF-14 check digit default
                // of 2, the ITF-6 check digit default is 1.
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "ITF-6 Check digit")
            {
                MyParameter.CheckTab_Place = 18;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 2;
            }
            else if (TxtStr == "Interleaved 2/5 Length Min")
            {
                MyParameter.CheckTab_Place = 19;
                MyParameter.CheckTab_Index = 9;
                // Example: with '0000011000' accepted the result is default 6 and bounds 4..99.
                // With '0000000110' it is 4 and 2..80. Otherwise the bounds are 1..99, with
                // default 2 under the Run_LineType 0 and tab 54 gate and 6 otherwise.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 4;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 80;
                }
                else
                {
                    if (
                    Properties.Settings.Default.Run_LineType == 0 &&
                    MyParameter.ScannerNumbers_Tab == 54
                    ) DefaultIndex = 2;
                    else DefaultIndex = 6;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Interleaved 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 20;
                MyParameter.CheckTab_Index = 9;
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 80;
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 80;
                    BarCode_MinLen = 2;
                    BarCode_MaxLen = 80;
                }
                else
                {
                    // The fallback default is 62 under the same gate and 48 otherwise. The pattern
                    // branches above both default to 80.
                    if (
                    Properties.Settings.Default.Run_LineType == 0 &&
                    MyParameter.ScannerNumbers_Tab == 54
                    ) DefaultIndex = 62;
                    else DefaultIndex = 48;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Set Code ID (Interleaved 2/5)")
            {
                MyParameter.CheckTab_Place = 21;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else return 0;
        }

        /// <summary>
        /// Maps the Toshiba 2/5 labels to Places 23 to 26, the same Places Chk10NEC writes. No
        /// branch here depends on line type, scanner tab or a pattern. An unknown or null label
        /// returns 0.
        /// </summary>
        byte Chk14Toshiba(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Toshiba 2/5 State")
            {
                MyParameter.CheckTab_Place = 23;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 4;
            }

            else if (TxtStr == "Toshiba 2/5 CDV")
            {
                // CDV is fixed at Index 1 with return 4, while NEC's CDV uses Index 2 and return 5
                // at the same Place.
                MyParameter.CheckTab_Place = 23;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Toshiba 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 23;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "Toshiba 2/5 Length Min")
            {
                MyParameter.CheckTab_Place = 24;
                MyParameter.CheckTab_Index = 9;
                // Both lengths have bounds 1..99, with Min defaulting to 11 and Max below
                // defaulting to 48.
                DefaultIndex = 11;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 99;
                return 10;
            }

            else if (TxtStr == "Toshiba 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 25;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 48;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 99;
                return 10;
            }

            else if (TxtStr == "Set Code ID (Toshiba 2/5)")
            {
                MyParameter.CheckTab_Place = 26;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else return 0;
        }

        /// <summary>
        /// Every entry accepts both the 'Standard 2/5' and the 'IATA 2/5' spelling, so the two
        /// label families write identical values to Places 28 to 31. An unknown or null label
        /// returns 0.
        /// </summary>
        byte Chk15Standard(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Standard 2/5 State" || TxtStr == "IATA 2/5 State")
            {
                MyParameter.CheckTab_Place = 28;
                MyParameter.CheckTab_Index = 0;
                // The State default is 2 when Check_RunLineType accepts '0000011000', and 1 for
                // every other line type.
                if (MyParameter.Check_RunLineType("0000011000")) DefaultIndex = 2;
                else DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Standard 2/5 CDV" || TxtStr == "IATA 2/5 CDV")
            {
                MyParameter.CheckTab_Place = 28;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Standard 2/5 Check digit" || TxtStr == "IATA 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 28;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "Standard 2/5 Length Min" || TxtStr == "IATA 2/5 Length Min")
            {
                MyParameter.CheckTab_Place = 29;
                MyParameter.CheckTab_Index = 9;
                // The three branches give default 6 with bounds 3..99, default 4 with 1..48, or
                // default 6 with 1..99, checked in that order.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 4;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 48;
                }
                else
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (
                TxtStr == "Standard 2/5 Length Max" || 
                TxtStr == "IATA 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 30;
                MyParameter.CheckTab_Index = 9;
                // The default stays fixed at 48 while the bounds vary. Under '0000000110' the
                // bounds 1..48 put the default at their top.
                DefaultIndex = 48;
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 48;
                }
                else
                {
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (
                TxtStr == "Set Code ID (Standard 2/5)" || 
                TxtStr == "Set Code ID (IATA 2/5)")
            {
                MyParameter.CheckTab_Place = 31;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else return 0;
        }

        /// <summary>
        /// Maps the Matrix 2/5 labels to Places 33 to 36. CDV and Check digit defaults depend on
        /// the pattern '0000011110', and the lengths depend on the same two patterns used elsewhere
        /// in the file. An unknown or null label returns 0.
        /// </summary>
        byte Chk16Matrix(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Matrix 2/5 State")
            {
                MyParameter.CheckTab_Place = 33;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Matrix 2/5 CDV")
            {
                MyParameter.CheckTab_Place = 33;
                MyParameter.CheckTab_Index = 1;
                // When Check_RunLineType accepts '0000011110', CDV defaults to 2 and, in the next
                // entry, Check digit defaults to 1. Otherwise these two defaults are swapped.
                if (MyParameter.Check_RunLineType("0000011110")) DefaultIndex = 2;
                else DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Matrix 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 33;
                MyParameter.CheckTab_Index = 2;
                if (MyParameter.Check_RunLineType("0000011110")) DefaultIndex = 1;
                else DefaultIndex = 2;
                return 2;
            }

            else if (TxtStr == "Matrix 2/5 Length Min")
            {
                MyParameter.CheckTab_Place = 34;
                MyParameter.CheckTab_Index = 9;
                // The three branches give default 6 with bounds 3..99, default 4 with 1..80, or
                // default 6 with 1..99, with '0000011000' tested first.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 4;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 80;
                }
                else
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Matrix 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 35;
                MyParameter.CheckTab_Index = 9;
                // The defaults are 80, 80 and 48. Under '0000000110' the default of 80 sits at the
                // upper bound of 1..80.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 80;
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 80;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 80;
                }
                else
                {
                    DefaultIndex = 48;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;
            }

            else if (TxtStr == "Set Code ID (Matrix 2/5)")
            {
                MyParameter.CheckTab_Place = 36;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 152;
            }

            else return 0;
        }
    }
    
}
