/*
 * Maps a barcode setting's display label to a place and index pair in MyParameter and to that
 * setting's default choice, with one method for each group of symbologies. Each ChkNN method
 * compares its string against fixed labels using exact, case-sensitive equality. On a match it
 * writes MyParameter.CheckTab_Place and CheckTab_Index and the shared DefaultIndex field, and for
 * length settings also BarCode_MinLen and BarCode_MaxLen, then returns a nonzero byte. On no match
 * it returns 0. Many defaults depend on MyParameter.Check_RunLineType with a pattern string, or on
 * Run_LineType being 0 while ScannerNumbers_Tab is 54. Results land in shared fields, so they must
 * be read after a call and before the next call overwrites them.
 */
using System;
using System.Windows.Forms;



namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        #region Check Nth. Code
        /// <summary>
        /// Handles the Industrial 2/5 labels at places 38 to 41. Every return value is a
        /// compile-time constant that fits a byte; the largest in this file is 2 * 76 = 152.
        /// </summary>
        private byte Chk17Industrial(string TxtStr)
        {
            // ItemIndex is reset to 1 before any comparison. An unmatched label, including null
            // (which equals none of the literals), therefore leaves ItemIndex at 1.
            // CheckTab_Place, CheckTab_Index, DefaultIndex and the length bounds keep whatever an
            // earlier call set.
            ItemIndex = 1;
            if (TxtStr == "Industrial 2/5 State")
            {
                MyParameter.CheckTab_Place = 38;
                MyParameter.CheckTab_Index = 0;

                // The pattern test runs first, so when it holds, DefaultIndex is 2 whatever the
                // settings say. Only when it fails can Run_LineType 0 with ScannerNumbers_Tab 54
                // still give 2; every other case gives 1.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                // Matched branches return 2 * 2 = 4 here. Every matched branch in this file
                // returns a nonzero value, so the final 0 is the only "not recognized" result.
                return 2 * 2;
            }
            else if (TxtStr == "Industrial 2/5 CDV")
            {
                // CDV shares place 38 with State and Check digit, which take indexes 0 to 2 in
                // label order. Its default is fixed at 1 and does not depend on the run line type.
                MyParameter.CheckTab_Place = 38;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 2 * 2;
            }
            else if (TxtStr == "Industrial 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 38;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "Industrial 2/5 Length Min")
            {
                // Length Min and Length Max both use CheckTab_Index 9, at consecutive places 39
                // and 40. Both branches set BarCode_MinLen and BarCode_MaxLen, so the allowed
                // range arrives together with the default.
                MyParameter.CheckTab_Place = 39;
                MyParameter.CheckTab_Index = 9;

                // The "0000011000" pattern is tested before "0000000110", so if both were accepted
                // the first branch wins. Example: if only the second holds, DefaultIndex = 4, the
                // range is 1..48, and the method returns 2 * 5 = 10.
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
                    // This fallback decides only DefaultIndex (1 or 6). The range is 1..99 either
                    // way.
                    if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                        DefaultIndex = 1;
                    else 
                        DefaultIndex = 6;

                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "Industrial 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 40;
                MyParameter.CheckTab_Index = 9;
                // DefaultIndex is fixed at 48 before the branches, and 48 lies inside every range
                // chosen below. With the 1..48 range it is exactly the upper bound.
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

                return 2 * 5;
            }
            else if (TxtStr == "Set Code ID (Industrial 2/5)")
            {
                // Set Code ID uses index 2 and is the only branch in this method with DefaultIndex
                // 0. It returns 2 * 76 = 152.
                MyParameter.CheckTab_Place = 41;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            // This line is reached only when no literal matched. Nothing in MyParameter is written
            // on this path.
            return 0;
        }

        /// <summary>
        /// Handles the Code11 labels at places 43 to 46. It follows the same pattern as
        /// Chk17Industrial, but its Length Max default depends on the run line type.
        /// </summary>
        private byte Chk18Code11(string TxtStr)
        {
            // As in every ChkNN method, ItemIndex is set to 1 up front, so an unmatched label
            // leaves only this field changed.
            ItemIndex = 1;
            if (TxtStr == "Code11 2/5 State")
            {
                MyParameter.CheckTab_Place = 43;
                MyParameter.CheckTab_Index = 0;

                // State and CDV use the same test with the same outcome: 2 when "0000011110" is
                // accepted, otherwise 1.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 2 * 2;
            }
            else if (TxtStr == "Code11 2/5 CDV")
            {
                MyParameter.CheckTab_Place = 43;
                MyParameter.CheckTab_Index = 1;

                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                return 2 * 2;
            }
            else if (TxtStr == "Code11 2/5 Check digit")
            {
                MyParameter.CheckTab_Place = 43;
                MyParameter.CheckTab_Index = 2;

                // The sense is inverted from State and CDV: an accepted "0000011000" gives 1, and
                // anything else gives 2.
                if (MyParameter.Check_RunLineType("0000011000"))
                    DefaultIndex = 1;
                else 
                    DefaultIndex = 2;

                // 1 * 2 equals 2, the same value the other methods write as 2 * 1 for their Check
                // digit entries.
                return 1 * 2;
            }
            else if (TxtStr == "Code11 2/5 digits CD")
            {
                MyParameter.CheckTab_Place = 43;
                MyParameter.CheckTab_Index = 3;

                // The digits CD entry takes index 3 at place 43 and returns 17 * 2 = 34, a value
                // no other branch in this file returns.
                if (MyParameter.Check_RunLineType("0000011000"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 17 * 2;
            }
            else if (TxtStr == "Code11 2/5 Length Min")
            {
                MyParameter.CheckTab_Place = 44;
                MyParameter.CheckTab_Index = 9;

                // The "0000011000" branch sets the lower bound to 2, not 1, which is the only time
                // this method's minimum rises above 1.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 2;
                    BarCode_MinLen = 2;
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

                return 2 * 5;
            }
            else if (TxtStr == "Code11 2/5 Length Max")
            {
                MyParameter.CheckTab_Place = 45;
                MyParameter.CheckTab_Index = 9;

                // Unlike Industrial, the default here follows the branch. With "0000000110"
                // accepted, DefaultIndex = 80 equals BarCode_MaxLen = 80. With no pattern
                // accepted, the default is 32 in a 1..99 range.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 48;
                    BarCode_MinLen = 2;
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
                    DefaultIndex = 32;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 2 * 5;
            }
            else if (TxtStr == "Set Code ID (Code11 2/5)")
            {
                // Set Code ID uses index 2 with default 0 and returns 152, matching the Set Code
                // ID branches of the other methods.
                MyParameter.CheckTab_Place = 46;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            return 0;
        }

        /// <summary>
        /// Handles two symbologies in one else-if chain: MSI Plessey at places 48 to 51 and UK
        /// Plessey at places 53 to 56. An unmatched label falls through both groups to the final 0.
        /// </summary>
        private byte Chk19Plessey(string TxtStr)
        {
            ItemIndex = 1;

            // Unlike Industrial, State here has no Run_LineType/ScannerNumbers_Tab fallback; only
            // the pattern picks 2 over 1.
            if (TxtStr == "MSI Plessey State")
            {
                MyParameter.CheckTab_Place = 48;
                MyParameter.CheckTab_Index = 0;

                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                return 2 * 2;
            }
            else if (TxtStr == "MSI Plessey Check digit")
            {
                MyParameter.CheckTab_Place = 48;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 2 * 1;
            }
            else if (TxtStr == "MSI Plessey CDV mod10")
            {
                // CDV mod10 and CDV both write place 48, index 3, and return 35. They differ only
                // in ItemIndex (2 versus 3) and DefaultIndex (2 versus 1). This is the one place
                // in the file where the ItemIndex = 1 set on entry is overridden.
                ItemIndex = 2;
                MyParameter.CheckTab_Place = 48;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 2;
                return 35;
            }
            else if (TxtStr == "MSI Plessey CDV")
            {
                // ItemIndex 3 is the largest value it takes in this file.
                ItemIndex = 3;
                MyParameter.CheckTab_Place = 48;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 35;
            }
            else if (TxtStr == "MSI Plessey Length Min")
            {
                MyParameter.CheckTab_Place = 49;
                MyParameter.CheckTab_Index = 9;

                // Here the "0000000110" branch starts the range at 4. Example: with only that
                // pattern accepted, DefaultIndex = 4 sits at the lower bound of 4..48, and the
                // method returns 10.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    DefaultIndex = 3;
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 4;
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 48;
                }
                else 
                {
                    DefaultIndex = 6;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "MSI Plessey Length Max")
            {
                MyParameter.CheckTab_Place = 50;
                MyParameter.CheckTab_Index = 9;
                // The shared default of 48 again equals the upper bound when the 4..48 range is
                // chosen.
                DefaultIndex = 48;

                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    BarCode_MinLen = 3;
                    BarCode_MaxLen = 99;
                }
                else if (MyParameter.Check_RunLineType("0000000110"))
                {
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 48;
                }
                else 
                {
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "Set Code ID (MSI Plessey)")
            {
                MyParameter.CheckTab_Place = 51;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }



            else if (TxtStr == "UK Plessey State")
            {
                // UK Plessey State repeats the MSI State rule at its own place, 53.
                MyParameter.CheckTab_Place = 53;
                MyParameter.CheckTab_Index = 0;

                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                return 2 * 2;
            }
            else if (TxtStr == "UK Plessey Length Min")
            {
                // UK Plessey lengths do not depend on the run line type. The range is always
                // 2..99, with defaults 2 for the minimum and 48 for the maximum.
                MyParameter.CheckTab_Place = 54;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 2;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 99;
                return 2 * 5;
            }
            else if (TxtStr == "UK Plessey Length Max")
            {
                MyParameter.CheckTab_Place = 55;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 48;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 99;
                return 2 * 5;
            }
            else if (TxtStr == "UK Plessey Check digit")
            {
                // Check digit returns to place 53 at index 2, next to State's index 0. Its chain
                // position after the length entries has no effect, because each label matches only
                // one branch.
                MyParameter.CheckTab_Place = 53;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 2 * 1;
            }
            else if (TxtStr == "Set Code ID (UK Plessey)")
            {
                // Set Code ID for UK Plessey is at place 56, directly after its two length places.
                MyParameter.CheckTab_Place = 56;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }



            return 0;
        }

        /// <summary>
        /// Handles three Telepen labels at places 58 and 61. None of them depends on the run line
        /// type.
        /// </summary>
        private byte Chk20Telepen(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "Telepen State")
            {
                MyParameter.CheckTab_Place = 58;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 2 * 2;
            }
            else if (TxtStr == "Telepen Code Output")
            {
                // Code Output returns 18 * 2 = 36 with a fixed default of 2.
                MyParameter.CheckTab_Place = 58;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 18 * 2;
            }
            else if (TxtStr == "Set Code ID (Telepen)")
            {
                // Set Code ID for Telepen is at place 61 with index 2 and default 0, like every
                // other Set Code ID branch.
                MyParameter.CheckTab_Place = 61;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }



            return 0;
        }

        /// <summary>
        /// Handles EAN-13 labels. Base options use place 63 at indexes 0 to 6, supplement and
        /// addenda options use place 64 at indexes 0 to 3, and the Set Code ID uses place 65.
        /// </summary>
        private byte Chk21EAN13(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "EAN-13 State")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "EAN-13 Lead digit")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                // Return values differ by kind of entry: Lead digit gives 3, Check digit gives 2,
                // and the ISBN, ISSN and ISMN flags give 1.
                return 3 * 1;
            }
            else if (TxtStr == "EAN-13 Check digit")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "EAN-13 ISBN")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 3;

                // Only the ISBN flag switches its default with the run line type: 2 when
                // "0000011000" is accepted, otherwise 1. ISSN and ISMN stay at 1.
                if (MyParameter.Check_RunLineType("0000011000"))
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                return 1 * 1;
            }
            else if (TxtStr == "EAN-13 ISSN")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-13 ISMN")
            {
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "ISBN Format")
            {
                // ISBN Format sits at index 6 of place 63 and returns 31, a value used only here.
                MyParameter.CheckTab_Place = 63;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 2;
                return 31;
            }
            else if (TxtStr == "EAN-13 Supplement_5")
            {
                MyParameter.CheckTab_Place = 64;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-13 Supplement_2")
            {
                MyParameter.CheckTab_Place = 64;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-13 Add_a_space")
            {
                MyParameter.CheckTab_Place = 64;
                MyParameter.CheckTab_Index = 2;

                // Add_a_space defaults to 2 only when "0000000110" is accepted.
                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 1 * 1;
            }
            else if (TxtStr == "EAN-13 Addenda_required")
            {
                MyParameter.CheckTab_Place = 64;
                MyParameter.CheckTab_Index = 3;

                // Addenda_required is inverted relative to the State defaults. Either the
                // "0000011110" pattern or the Run_LineType 0 / ScannerNumbers_Tab 54 fallback
                // gives 1; otherwise the default is 2.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 1;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 1;
                else 
                    DefaultIndex = 2;

                return 1 * 1;
            }
            else if (TxtStr == "Set Code ID (EAN-13)")
            {
                MyParameter.CheckTab_Place = 65;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }



            return 0;
        }

        /// <summary>
        /// Handles UPC-A labels at places 67 to 69. Its one entry whose index changes with the run
        /// line type is the expand-to-EAN-13 option.
        /// </summary>
        private byte Chk22UPCA(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "UPC-A State")
            {
                MyParameter.CheckTab_Place = 67;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "UPC-A Lead digit")
            {
                MyParameter.CheckTab_Place = 67;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 3 * 1;
            }
            else if (TxtStr == "UPC-A Check digit")
            {
                MyParameter.CheckTab_Place = 67;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "UPC-A expand to EAN-13")
            {
                // Only the place is fixed here. The index is 5 with default 2 when "0000000110" is
                // accepted. Otherwise it is 3, and the settings fallback picks the default.
                MyParameter.CheckTab_Place = 67;

                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Index = 5;
                    DefaultIndex = 2;
                }
                else
                {
                    MyParameter.CheckTab_Index = 3;

                    // This fallback is checked only in the index-3 branch, so it never affects the
                    // "0000000110" case.
                    if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                        DefaultIndex = 2;
                    else 
                        DefaultIndex = 1;
                }
                // The branch returns a plain 1, the same value as the 1 * 1 used by the other flag
                // entries.
                return 1;
            }
            else if (TxtStr == "UPC-A Supplement_5")
            {
                MyParameter.CheckTab_Place = 68;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-A Supplement_2")
            {
                MyParameter.CheckTab_Place = 68;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-A Add_a_space")
            {
                MyParameter.CheckTab_Place = 68;
                MyParameter.CheckTab_Index = 2;

                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else 
                    DefaultIndex = 1;

                return 1 * 1;
            }
            else if (TxtStr == "UPC-A Addenda_required")
            {
                MyParameter.CheckTab_Place = 68;
                MyParameter.CheckTab_Index = 3;

                // The rule matches EAN-13 Addenda_required, here applied at place 68, index 3.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 1;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 1;
                else
                    DefaultIndex = 2;

                return 1 * 1;
            }
            else if (TxtStr == "UPC-A Number System")
            {
                // Number System returns to place 67 at index 6, after the place-68 entries in the
                // chain.
                MyParameter.CheckTab_Place = 67;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 2;
                return 1 * 1;
            }
            else if (TxtStr == "Set Code ID (UPC-A)")
            {
                MyParameter.CheckTab_Place = 69;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            return 0;
        }

        /// <summary>
        /// Handles EAN-8 labels at places 71 to 73, in the same layout as EAN-13 but without
        /// ISBN-style entries.
        /// </summary>
        private byte Chk23EAN8(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "EAN-8 State")
            {
                MyParameter.CheckTab_Place = 71;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "EAN-8 Lead digit")
            {
                MyParameter.CheckTab_Place = 71;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 3 * 1;
            }
            else if (TxtStr == "EAN-8 Check digit")
            {
                MyParameter.CheckTab_Place = 71;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "EAN-8 Zero Extend")
            {
                // Zero Extend and Convert to EAN-13 both write place 71, index 3, with default 1.
                // They can be told apart only by their return values, 2 * 2 = 4 and 1 * 1 = 1.
                MyParameter.CheckTab_Place = 71;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 2 * 2;
            }
            else if (TxtStr == "EAN-8 Convert to EAN-13")
            {
                MyParameter.CheckTab_Place = 71;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-8 Supplement_5")
            {
                // Supplement, add-space and addenda entries take place 72, indexes 0 to 3, the
                // same order as places 64 and 68.
                MyParameter.CheckTab_Place = 72;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-8 Supplement_2")
            {
                MyParameter.CheckTab_Place = 72;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "EAN-8 Add_a_space")
            {
                MyParameter.CheckTab_Place = 72;
                MyParameter.CheckTab_Index = 2;

                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 1 * 1;
            }
            else if (TxtStr == "EAN-8 Addenda_required")
            {
                MyParameter.CheckTab_Place = 72;
                MyParameter.CheckTab_Index = 3;

                // Addenda_required follows the same rule as EAN-13 and UPC-A: the pattern or the
                // settings fallback gives 1, otherwise 2.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 1;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 1;
                else 
                    DefaultIndex = 2;

                return 1 * 1;
            }
            else if (TxtStr == "Set Code ID (EAN-8)")
            {
                // Set Code ID for EAN-8 is at place 73.
                MyParameter.CheckTab_Place = 73;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            return 0;
        }

        /// <summary>
        /// Handles UPC-E labels at places 75 to 77. Base options use place 75 at indexes 0 to 6,
        /// and supplement and addenda options use place 76.
        /// </summary>
        private byte Chk24UPCE(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "UPC-E State")
            {
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "UPC-E Lead digit")
            {
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 3 * 1;
            }
            else if (TxtStr == "UPC-E Check digit")
            {
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "UPC-E0")
            {
                // UPC-E0 defaults to 2, while UPC-E1 at index 4 defaults to 1.
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 2;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-E1")
            {
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-E expand to UPC-A")
            {
                // Unlike UPC-A's expand option, this index is fixed at 5 whatever the run line
                // type.
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-E Supplement_5")
            {
                MyParameter.CheckTab_Place = 76;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-E Supplement_2")
            {
                MyParameter.CheckTab_Place = 76;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 1 * 1;
            }
            else if (TxtStr == "UPC-E Add_a_space")
            {
                MyParameter.CheckTab_Place = 76;
                MyParameter.CheckTab_Index = 2;

                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 1 * 1;
            }
            else if (TxtStr == "UPC-E Addenda_required")
            {
                MyParameter.CheckTab_Place = 76;
                MyParameter.CheckTab_Index = 3;

                // Same two-step rule as the other addenda entries.
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 1;
                else if (Properties.Settings.Default.Run_LineType == 0 &&  MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 1;
                else 
                    DefaultIndex = 2;

                return 1 * 1;
            }
            else if (TxtStr == "UPC-E Number System")
            {
                // Number System uses index 6 of place 75, mirroring UPC-A at place 67.
                MyParameter.CheckTab_Place = 75;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 2;
                return 1 * 1;
            }
            else if (TxtStr == "Set Code ID (UPC-E)")
            {
                MyParameter.CheckTab_Place = 77;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            return 0;
        }

        /// <summary>
        /// Handles Code93 labels at places 79 to 82. In the check-digit branch the label alone is
        /// not enough to match.
        /// </summary>
        private byte Chk25Code93(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "Code93 State")
            {
                MyParameter.CheckTab_Place = 79;
                MyParameter.CheckTab_Index = 0;

                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 2 * 2;
            }
            else if (TxtStr == "Code93 Check digit" && MyParameter.Check_RunLineType("0000011000"))
            {
                // This branch needs both the label and an accepted "0000011000". Otherwise no
                // later branch has this text, so the method returns 0 and only ItemIndex is
                // changed.
                MyParameter.CheckTab_Place = 79;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 2;
                return 2 * 1;
            }
            else if (TxtStr == "Code93 Length Min")
            {
                MyParameter.CheckTab_Place = 80;
                MyParameter.CheckTab_Index = 9;

                // Here "0000000110" is tested first, the reverse of the Industrial, Code11 and MSI
                // order. It fixes the range at 1..80 with default 1.
                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 80;
                }
                else 
                {
                    // Example: with neither pattern accepted, Run_LineType 0 and
                    // ScannerNumbers_Tab 54, DefaultIndex = 1 and the range is 1..99. Without that
                    // fallback the default is 6.
                    if (MyParameter.Check_RunLineType("0000011000"))
                        DefaultIndex = 3;
                    else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                        DefaultIndex = 1;
                    else 
                        DefaultIndex = 6;

                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "Code93 Length Max")
            {
                MyParameter.CheckTab_Place = 81;
                MyParameter.CheckTab_Index = 9;

                // As with the minimum, "0000000110" yields a default of 80 at the top of a 1..80
                // range. Otherwise the default is 48 within 1..99.
                if (MyParameter.Check_RunLineType("0000000110"))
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

                return 2 * 5;
            }
            else if (TxtStr == "Set Code ID (Code93)")
            {
                MyParameter.CheckTab_Place = 82;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }


            return 0;
        }

        /// <summary>
        /// Handles Code128 together with its GS1 128 and EAN-128 variants. Most Code128 and EAN-128
        /// options use place 84 at different indexes. The GS1 128 places depend on the run line
        /// type.
        /// </summary>
        private byte Chk26Code128(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "Code128 State")
            {
                MyParameter.CheckTab_Place = 84;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "ISBT Concatenation")
            {
                // ISBT Concatenation uses index 7 of place 84, leaving indexes 1 to 3 for the
                // EAN-128 entries further down.
                MyParameter.CheckTab_Place = 84;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 1;
                return 2 * 2;
            }
            else if (TxtStr == "Code128 Length Min")
            {
                MyParameter.CheckTab_Place = 86;
                MyParameter.CheckTab_Index = 9;

                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 80;
                }
                else 
                {
                    // All three non-"0000000110" paths share the 1..99 range. Only a run line type
                    // with neither pattern and no fallback gets default 5 instead of 1.
                    if (MyParameter.Check_RunLineType("0000011000"))
                        DefaultIndex = 1;
                    else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                        DefaultIndex = 1;
                    else 
                        DefaultIndex = 5;

                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "Code128 Length Max")
            {
                MyParameter.CheckTab_Place = 87;
                MyParameter.CheckTab_Index = 9;

                // Same split as Code93 Length Max: 80 within 1..80, or 48 within 1..99.
                if (MyParameter.Check_RunLineType("0000000110"))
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

                return 2 * 5;
            }
            else if (TxtStr == "Set Code ID (Code128)")
            {
                MyParameter.CheckTab_Place = 88;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }





            else if (TxtStr == "GS1 128 State")
            {
                // GS1 128 State is the one State entry whose place switches: 15 when "0000011000"
                // is accepted, otherwise 85. Its index is 0 either way.
                if (MyParameter.Check_RunLineType("0000011000"))
                    MyParameter.CheckTab_Place = 15;
                else
                    MyParameter.CheckTab_Place = 85;

                MyParameter.CheckTab_Index = 0;

                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "GS1 128 Length Min")
            {
                // The index and default are set before the branch, so only the place and the upper
                // bound differ. With "0000000110" the place is 58, otherwise 16. Place 58 also
                // appears in Chk20Telepen, at indexes 0 and 1.
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;

                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Place = 58;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 80;
                }
                else 
                {
                    MyParameter.CheckTab_Place = 16;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "GS1 128 Length Max")
            {
                // The minimum is set before the branch. DefaultIndex always equals BarCode_MaxLen
                // here: 80 at place 59, or 99 at place 17.
                MyParameter.CheckTab_Index = 9;
                BarCode_MinLen = 1;

                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    MyParameter.CheckTab_Place = 59;
                    DefaultIndex = 80;
                    BarCode_MaxLen = 80;
                }
                else 
                {
                    MyParameter.CheckTab_Place = 17;
                    DefaultIndex = 99;
                    BarCode_MaxLen = 99;
                }

                return 2 * 5;
            }
            else if (TxtStr == "EAN-128 State")
            {
                // EAN-128 State, code_id and FUNC1 use place 84 at indexes 1 to 3, between Code128
                // State at index 0 and ISBT at index 7.
                MyParameter.CheckTab_Place = 84;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 2 * 2;
            }
            else if (TxtStr == "EAN-128 code_id")
            {
                MyParameter.CheckTab_Place = 84;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 2 * 2;
            }
            else if (TxtStr == "EAN-128 FUNC1")
            {
                // FUNC1 returns 3, unlike the 2 * 2 returned by its place-84 neighbours.
                MyParameter.CheckTab_Place = 84;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 3;
            }
            else if (TxtStr == "Set Code ID (EAN-128)" || TxtStr == "Set Code ID (GS1 128)")
            {
                // Two labels share this branch, so the EAN-128 and GS1 128 Set Code ID options
                // both resolve to place 90, index 2.
                MyParameter.CheckTab_Place = 90;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;
                return 2 * 76;
            }
            else if (TxtStr == "EAN-128 Customized FUNC1 character")
            {
                // The customized FUNC1 character is at place 92, index 1, with default 0, and
                // returns 151.
                MyParameter.CheckTab_Place = 92;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 151;
            }


            // As in the other methods, falling through here leaves everything but ItemIndex as a
            // previous call set it.
            return 0;
        }
        #endregion
    }



}
