/*
 * Fills the window's combo box with the option strings for a setting picked by a numeric mode, and
 * runs an in-place text editor over a ListView cell backed by bytes in
 * MyParameter.BarcodeSetTable. Each Add_ method answers only its own band of modes (11–15, 16–19,
 * 20–30, 31–39, 40–49, 50–51, 60–67) and adds nothing for other values, and many lists vary with
 * Run_LineType, ScannerNumbers_Tab and Check_RunLineType patterns. CreateObjTextBox loads the
 * field into a new TextBox, Enter stores it through WriteObjTextBox, and Enter, Escape or focus
 * loss all end in ObjTextBox_Leave, which detaches and disposes the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Net.Sockets;
using System.Threading;

using mtAPIu;

namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        /// <summary>
        /// Handles modes 11 to 15. Branches are tested in order, so a combination such as
        /// Run_LineType 0 with ScannerNumbers_Tab 54 takes its own short list first and skips every
        /// pattern test below it. Some entries carry a leading asterisk, which reaches
        /// ComboBoxAddTxt as part of the text.
        /// </summary>
        private void Add_ModeInterface(byte Mode)
        {
            if (Mode == 11)       //PC - AT
            {
                // For Run_LineType 8 when IsMT820x(2) holds, the host choices are three operating
                // systems instead of the two PC types, so the two lists differ in length as well
                // as wording.
                if(Properties.Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2))
                {
                    ComboBoxAddTxt("*Windows");
                    ComboBoxAddTxt("Linux");
                    ComboBoxAddTxt("Mac");
                }
                else
                {
                    ComboBoxAddTxt("*PC - AT");
                    ComboBoxAddTxt("Notebook PC");
                }
            }
            else if (Mode == 12)        //Select Interface
            {
                // Run_LineType 0 with ScannerNumbers_Tab 54 gets only the two USB choices, with
                // USB (HID) carrying the asterisk; every other combination falls through to the
                // pattern-driven build below.
                if(Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    ComboBoxAddTxt("USB (COM)");
                    ComboBoxAddTxt(@"*USB (HID)");
                }
                else
                {
                    if (Properties.Settings.Default.Run_LineType == 0)
                        ComboBoxAddTxt("Keyboard");

                    // RS-232 appears only when this pattern passes. ScannerNumbers_Tab 50 or 9
                    // then adds nothing at all, Run_LineType 2 adds it with the asterisk, and any
                    // other case adds it plain.
                    if (MyParameter.Check_RunLineType("1111010010"))
                    {
                        if (MyParameter.ScannerNumbers_Tab == 50 || MyParameter.ScannerNumbers_Tab == 9)
                        {

                        }
                        else if (Properties.Settings.Default.Run_LineType == 2)
                            ComboBoxAddTxt("*RS-232");
                        else
                            ComboBoxAddTxt("RS-232");
                    }

                    if (MyParameter.Check_RunLineType("0111111110"))
                        ComboBoxAddTxt("USB (COM)");

                    // The keyboard-only HID entry needs either ScannerNumbers_Tab 51 together with
                    // VersionNumber(6, 2) above 2, or IsMT820x(1). The two conditions are joined
                    // with OR, so the version check does not apply to the IsMT820x case.
                    if ((MyParameter.ScannerNumbers_Tab == 51 && MyParameter.VersionNumber(6, 2) > 2) || MyParameter.IsMT820x(1))
                        ComboBoxAddTxt("HID (Only Keyboard)");

                    // When this pattern passes, USB (HID) is followed by the optional wireless
                    // entries. When it fails, the else branch adds USB (HID) alone, starred except
                    // for Run_LineType 2.
                    if (MyParameter.Check_RunLineType("0000101110"))
                    {
                        if (MyParameter.ScannerNumbers_Tab == 0 || MyParameter.IsMT820x(1))
                            ComboBoxAddTxt("*USB (HID)");
                        else
                            ComboBoxAddTxt("USB (HID)");

                        // The Bluetooth group is added when RunBTset is set or the second pattern
                        // passes. Inside it, Bluetooth (HID) is starred for every
                        // ScannerNumbers_Tab except 0, which is the tab that starred USB (HID)
                        // above.
                        if (MyParameter.RunBTset || MyParameter.Check_RunLineType("0000101100"))
                        {
                            if (MyParameter.ScannerNumbers_Tab == 0)
                                ComboBoxAddTxt("Bluetooth (HID)");
                            else
                                ComboBoxAddTxt("*Bluetooth (HID)");

                            // SPP is left out only for ScannerNumbers_Tab 52. Tabs below 52 then
                            // get one more entry: BLE-GATT when CHK_Verson(1) returns 1, and
                            // Wireless Dongle for any other return value.
                            if(!(MyParameter.ScannerNumbers_Tab == 52))
                                ComboBoxAddTxt("Bluetooth (SPP)");

                            if (MyParameter.ScannerNumbers_Tab < 52)
                            {

                                if (MyParameter.CHK_Verson(1) == 1)
                                    ComboBoxAddTxt("BLE-GATT");
                                else
                                    ComboBoxAddTxt("Wireless Dongle");
                            }
                        }

                        // Memory Mode depends only on the pattern, not on RunBTset. With RunBTset
                        // set and the pattern failing, the Bluetooth entries appear without it.
                        if (MyParameter.Check_RunLineType("0000101100"))
                            ComboBoxAddTxt("Memory Mode");

                        // IsBT_3680(1) appends the SPP-NAR entry last, after any Bluetooth group.
                        if (MyParameter.IsBT_3680(1))
                            ComboBoxAddTxt("Bluetooth (SPP-NAR)");
                    }
                    else
                    {
                        if (Properties.Settings.Default.Run_LineType == 2)
                            ComboBoxAddTxt("USB (HID)");
                        else
                            ComboBoxAddTxt("*USB (HID)");
                    }
                }
            }
            else if (Mode == 13)      //Trigger Mode
            {
                // For this combination the length of the trigger list is decided by bits of
                // BarcodeSetTable[3, 180] rather than by pattern tests.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    // The byte is turned into a binary string and padded to eight characters, so
                    // Substring(6, 2) is always valid and holds its two lowest bits. For example,
                    // 7 gives "111", then "00000111", and "11" selects the full list. A value of 5
                    // gives "00000101", and "01" leaves only the ELREREN Auto-Off entry before the
                    // shared tail.
                    string Output = Convert.ToString(MyParameter.BarcodeSetTable[3, 180], 2);
                    Output = Output.PadLeft(8, '0'); //左邊補0                                                            
                    // In the full list Toggle Mode holds the asterisk; otherwise ELREREN Auto-Off
                    // Mode is starred. Either way, the four ELREREN entries below are appended.
                    if (Output.Substring(6, 2) == "11")
                    {
                        ComboBoxAddTxt("Flash Mode");
                        ComboBoxAddTxt("Trigger Mode");
                        ComboBoxAddTxt("*Toggle Mode");
                        ComboBoxAddTxt("Test Mode");
                        ComboBoxAddTxt("Continuous Mode");
                        ComboBoxAddTxt("Continuous Auto Off Mode");
                        ComboBoxAddTxt("ELREREN Auto-Off Mode");
                    }
                    else
                        ComboBoxAddTxt("*ELREREN Auto-Off Mode");

                    ComboBoxAddTxt("ELREREN Continuous Mode");
                    ComboBoxAddTxt("ELREREN Momentary Switching Mode");
                    ComboBoxAddTxt("ELREREN Repeat Mode");
                    ComboBoxAddTxt("ELREREN Alternate Switching Mode");
                }
                else
                {
                    // Each entry of the general trigger list is gated by its own pattern test, so
                    // the list holds whichever tests pass, always in this fixed order.
                    if (MyParameter.Check_RunLineType("1111100000"))
                        ComboBoxAddTxt("Flash Mode");

                    // Trigger Mode is starred when its pattern passes. Run_LineType 5 still gets
                    // it unstarred through the else-if when the pattern fails.
                    if (MyParameter.Check_RunLineType("1110101110"))
                        ComboBoxAddTxt("*Trigger Mode");
                    else if (Properties.Settings.Default.Run_LineType == 5)
                        ComboBoxAddTxt("Trigger Mode");

                    if (MyParameter.Check_RunLineType("1110100000"))
                        ComboBoxAddTxt("Toggle Mode");

                    if (MyParameter.Check_RunLineType("1111100000"))
                        ComboBoxAddTxt("Test Mode");

                    if (MyParameter.Check_RunLineType("1111111100") || MyParameter.IsMT820x(1))
                    {
                        // Continuous Mode is starred only for Run_LineType 3, and IsMT820x(1)
                        // alone can add it even when the pattern fails.
                        if (Properties.Settings.Default.Run_LineType == 3)
                            ComboBoxAddTxt("*Continuous Mode");
                        else
                            ComboBoxAddTxt("Continuous Mode");
                    }

                    if (MyParameter.Check_RunLineType("1111111000"))
                    {
                        // The empty block makes Run_LineType 5 with ScannerNumbers_Tab 50 skip
                        // Continuous Auto Off Mode, while every other passing case adds it.
                        if ((Properties.Settings.Default.Run_LineType == 5) && (MyParameter.ScannerNumbers_Tab == 50))
                        {}
                        else
                            ComboBoxAddTxt("Continuous Auto Off Mode");
                    }

                    if (MyParameter.Check_RunLineType("0001000000"))
                        ComboBoxAddTxt("CCD Auto Sensing Mode");

                    if (MyParameter.Check_RunLineType("0100000000"))
                        ComboBoxAddTxt("Laser Auto Sensing Mode");

                    if (MyParameter.Check_RunLineType("0000010000"))
                        ComboBoxAddTxt("*Infrared Auto Sensing Mode");

                    if (MyParameter.Check_RunLineType("0000011110"))
                        ComboBoxAddTxt("Imager Auto Sensing Mode");

                    // Pulse Mode needs three things at once: the pattern passes, VersionNumber(7,
                    // 1) is below 2, and IsMT820x(1) is false.
                    if (MyParameter.Check_RunLineType("0000000110"))     //Pulse Mode
                    {
                        if (MyParameter.VersionNumber(7, 1) < 2)
                        {
                            if (!MyParameter.IsMT820x(1))
                                ComboBoxAddTxt("Pulse Mode");
                        }
                    }

                    if (MyParameter.Check_RunLineType("0000010000"))
                    {
                        // The same exclusion as for Continuous Auto Off applies here: Run_LineType
                        // 5 with ScannerNumbers_Tab 50 gets no Serial Trigger Mode.
                        if ((Properties.Settings.Default.Run_LineType == 5) && (MyParameter.ScannerNumbers_Tab == 50))
                        { }
                        else
                            ComboBoxAddTxt("Serial Trigger Mode");
                    }
                }
            }
            else if (Mode == 14)      //Suffix
            {
                // Values 1 and 4 in BarcodeSetTable[3, 140] give seven entries with CR + LF
                // starred, and any other value gives five entries with CR starred. The same
                // position therefore names different suffixes in the two lists; index 1 is LF in
                // one and CR in the other.
                if (MyParameter.BarcodeSetTable[3, 140] == 1 || MyParameter.BarcodeSetTable[3, 140] == 4)
                {
                    ComboBoxAddTxt("None");
                    ComboBoxAddTxt("LF");
                    ComboBoxAddTxt("CR");
                    ComboBoxAddTxt("*CR + LF");
                    ComboBoxAddTxt("TAB");
                    ComboBoxAddTxt("SPACE");
                    ComboBoxAddTxt("ESC");
                }
                else
                {
                    ComboBoxAddTxt("None");
                    ComboBoxAddTxt("*CR");
                    ComboBoxAddTxt("TAB");
                    ComboBoxAddTxt("SPACE");
                    ComboBoxAddTxt("ESC");
                }
            }
            else if (Mode == 15)  //ID Set
            {
                // The four standard ID choices are always present. Run_LineType 0 with
                // ScannerNumbers_Tab 54 appends three Code ID types, giving seven.
                ComboBoxAddTxt("*Disable Code ID");
                ComboBoxAddTxt("Factory ID On");
                ComboBoxAddTxt("AIM ID On");
                ComboBoxAddTxt("Set ID On");

                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    ComboBoxAddTxt("Code ID Type 1");
                    ComboBoxAddTxt("Code ID Type 2");
                    ComboBoxAddTxt("Code ID Type 3");
                }
            }
        }
        /// <summary>
        /// Handles modes 16 to 19. Mode 16 branches first on MyParameter.CheckTab_Place rather than
        /// on Run_LineType.
        /// </summary>
        private void Add_DelayBeep(byte Mode)
        {
            if (Mode == 16)        //Power-up Beep
            {
                // CheckTab_Place 164 gives a three-entry Standard / Warning / Mute list, plus a
                // fourth No Power Up Beep entry when the test below passes.
                if (MyParameter.CheckTab_Place == 164)
                {
                    ComboBoxAddTxt("*Standard");
                    ComboBoxAddTxt("Warning Beep Only");
                    ComboBoxAddTxt("Mute");

                    // The length test comes first and && short-circuits, so Substring(5, 2) only
                    // runs on strings of at least eight characters. For example, a version string
                    // starting "MT8205Q" matches both "MT820" and "5Q". ScannerNumbers_Tab 160 or
                    // 156 qualifies regardless of the string.
                    if ((MyParameter.M_EzU_Vers.Length > 7 && MyParameter.M_EzU_Vers.Substring(0, 5) == "MT820" && (MyParameter.M_EzU_Vers.Substring(5, 2) == "5Q" || MyParameter.M_EzU_Vers.Substring(5, 2) == "xQ")) || (MyParameter.ScannerNumbers_Tab == 160 || MyParameter.ScannerNumbers_Tab == 156))
                        ComboBoxAddTxt("No Power Up Beep");
                }
                else
                {
                    ComboBoxAddTxt("Beep Off");

                    // Beep Off is always first. Run_LineType 0 with ScannerNumbers_Tab 54 then
                    // gets three levels without a frequency label.
                    if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    {
                        ComboBoxAddTxt("*Beep Medium");
                        ComboBoxAddTxt("Beep High");
                        ComboBoxAddTxt("Beep Low");
                    }
                    else
                    {
                        // When the pattern passes, the 2K Hz trio sits before the 2.7K Hz trio.
                        // The list then has seven entries instead of four, and the starred 2.7K Hz
                        // Beep Medium moves from index 1 to index 4.
                        if (MyParameter.Check_RunLineType("1111000000"))
                        {
                            ComboBoxAddTxt("(2K Hz)Beep Medium");
                            ComboBoxAddTxt("(2K Hz)Beep High");
                            ComboBoxAddTxt("(2K Hz)Beep Low");
                        }

                        ComboBoxAddTxt(@"*(2.7K Hz)Beep Medium");
                        ComboBoxAddTxt("(2.7K Hz)Beep High");
                        ComboBoxAddTxt("(2.7K Hz)Beep Low");
                    }
                }
            }
            else if (Mode == 17)        //Pre-sending Delay
            {
                // Both branches produce the same six delays in the same order; only the asterisk
                // moves. It sits on 0 ms for most cases and on 100 ms for Run_LineType 0 with
                // ScannerNumbers_Tab 54.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    ComboBoxAddTxt("0 ms");
                }
                else
                {
                    ComboBoxAddTxt("*0 ms");
                }
                ComboBoxAddTxt("10 ms");
                ComboBoxAddTxt("50 ms");

                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    ComboBoxAddTxt("*100 ms");
                }
                else
                {
                    ComboBoxAddTxt("100 ms");
                }

                ComboBoxAddTxt("200 ms");
                ComboBoxAddTxt("500 ms");
            }
            else if (Mode == 18)        //T1 (Pre-XMit Delay)
            {
                // The two lists share no values. Run_LineType 0 with ScannerNumbers_Tab 54 gets
                // four millisecond steps from 0 ms, and every other case gets five steps from 140
                // us to 16 ms.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                {
                    ComboBoxAddTxt("*0 ms");
                    ComboBoxAddTxt("10 ms");
                    ComboBoxAddTxt("20 ms");
                    ComboBoxAddTxt("40 ms");
                }
                else
                {
                    ComboBoxAddTxt("*140 us");
                    ComboBoxAddTxt("500 us");
                    ComboBoxAddTxt("1 ms");
                    ComboBoxAddTxt("4 ms");
                    ComboBoxAddTxt("16 ms");
                }
            }
            else if (Mode == 19)        //ACK Mode
            {
                ComboBoxAddTxt("*Positive");
                ComboBoxAddTxt("Positive & Negative");
            }
        }
        /// <summary>
        /// Handles modes 20 to 30. Only modes 20, 22 and 29 vary with the run line type or scanner;
        /// the rest are fixed lists.
        /// </summary>
        private void Add_InterfaceOthers(byte Mode)
        {
            if (Mode == 20)       //Keyboard Language Pack
            {
                // English (USA) is starred except for Run_LineType 0 with ScannerNumbers_Tab 54,
                // where Japanese(106 Key) takes the asterisk further down.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    ComboBoxAddTxt("English (USA)");
                else
                    ComboBoxAddTxt("*English (USA)");

                ComboBoxAddTxt("Alt Code");
                ComboBoxAddTxt("German");
                ComboBoxAddTxt("French");
                ComboBoxAddTxt("Spanish");
                ComboBoxAddTxt("Italian");
                ComboBoxAddTxt("Swiss (German)");

                // The lists diverge after Swiss (German), which is index 6. Run_LineType 8 with
                // IsMT820x(2) stops at eight entries, with Swiss (French) at index 7. Run_LineType
                // 0 with ScannerNumbers_Tab 54 stops at ten, ending with Japanese(106 Key). Any
                // other case builds twenty-four entries, with Swiss (French) at index 12.
                if (Properties.Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2))
                {
                    ComboBoxAddTxt("Swiss (French)");
                }
                else                  
                {
                    ComboBoxAddTxt("Czech (Qwerty)");
                    ComboBoxAddTxt("English (UK)");

                    if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                        ComboBoxAddTxt("*Japanese(106 Key)");
                    else
                    {
                        ComboBoxAddTxt("Japanese(106 Key)");
                        ComboBoxAddTxt("Hungary (Qwertz)");
                        ComboBoxAddTxt("Czech (Qwertz)");
                        ComboBoxAddTxt("Swiss (French)");
                        ComboBoxAddTxt("Hungary (101 Key)");
                        ComboBoxAddTxt("Canadian (French)");
                        ComboBoxAddTxt("Swedish");
                        ComboBoxAddTxt("Danish");
                        ComboBoxAddTxt("Dutch");
                        ComboBoxAddTxt("Norwegian");
                        ComboBoxAddTxt("Belgian (Azerty)");
                        ComboBoxAddTxt("Portuguese");
                        ComboBoxAddTxt("Slovak");
                        ComboBoxAddTxt("Brazilian (Portuguese)");
                        ComboBoxAddTxt("Canadian (Traditional)");
                    }
                }

            }
            else if (Mode == 21)  //Key Release
            {
                ComboBoxAddTxt("*Off");
                ComboBoxAddTxt("On");
                ComboBoxAddTxt("Auto");
            }
            else if (Mode == 22)      //Baud Rate
            {
                // 300 and 600 bps are added unless Run_LineType is 5 or 8, with Run_LineType 5 and
                // ScannerNumbers_Tab 51 let back in. For example, Run_LineType 0 gives eight rates
                // from 300 to 38400, Run_LineType 8 gives six from 1200, and Run_LineType 5 with
                // tab 51 gives ten up to 115200. The starred 9600 bps therefore sits at index 5 or
                // index 3.
                if ((Properties.Settings.Default.Run_LineType != 5 && Properties.Settings.Default.Run_LineType != 8) || (Properties.Settings.Default.Run_LineType == 5 && MyParameter.ScannerNumbers_Tab == 51))
                {
                    ComboBoxAddTxt("300 bps");
                    ComboBoxAddTxt("600 bps");
                }

                ComboBoxAddTxt("1200 bps");
                ComboBoxAddTxt("2400 bps");
                ComboBoxAddTxt("4800 bps");
                ComboBoxAddTxt("*9600 bps");
                ComboBoxAddTxt("19200 bps");
                ComboBoxAddTxt("38400 bps");

                if (Properties.Settings.Default.Run_LineType == 5 && MyParameter.ScannerNumbers_Tab == 51)
                {
                    ComboBoxAddTxt("57600 bps");
                    ComboBoxAddTxt("115200 bps");
                }
            }
            else if (Mode == 23)      //Data Bits
            {
                ComboBoxAddTxt("7 bits");
                ComboBoxAddTxt("*8 bits");
            }
            else if (Mode == 24)      //Parity Bits
            {
                ComboBoxAddTxt("Even");
                ComboBoxAddTxt("Odd");
                ComboBoxAddTxt("Space");
                ComboBoxAddTxt("Mark");
                ComboBoxAddTxt("*None");
            }
            else if (Mode == 25)      //Stop Bit
            {
                ComboBoxAddTxt("*1 stop bit");
                ComboBoxAddTxt("2 stop bits");
            }
            else if (Mode == 26)      //Hardware Handshake
            {
                ComboBoxAddTxt("*None");
                ComboBoxAddTxt("RTS enabled at Power up");
                ComboBoxAddTxt("RTS enabled in Communication");
            }
            else if (Mode == 27)      //Scan Cancel Timeout
            {
                ComboBoxAddTxt("*1 sec");
                ComboBoxAddTxt("3 sec");
                ComboBoxAddTxt("10 sec");
                ComboBoxAddTxt("Unlimited");
            }
            else if (Mode == 28)      //show Barcode Main
            {
                ComboBoxAddTxt("Disable Scan");
                ComboBoxAddTxt("*1D-Run");
                ComboBoxAddTxt("2D-Run");
                ComboBoxAddTxt("Both(1D/2D)");
            }
            else if (Mode == 29)      //Pwr Mode
            {
                // Run_LineType 8 with IsMT820x(2) swaps the Idle/Sleep pair for Normal/Mac-book.
                // Both lists have two entries with the first starred.
                if (Properties.Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2))
                {
                    ComboBoxAddTxt("*Normal");
                    ComboBoxAddTxt("Mac-book");
                }
                else
                {
                    ComboBoxAddTxt("*Idle");
                    ComboBoxAddTxt("Sleep");
                }
            }
            else if (Mode == 30)      //BT Select Mode
            {
                ComboBoxAddTxt("HID Plug & Play");
                ComboBoxAddTxt(@"SPP");
                ComboBoxAddTxt("*HID");
            }
        }
        /// <summary>
        /// Handles modes 31 to 39. Only modes 32, 34 and 35 depend on the run line type; the others
        /// are fixed lists.
        /// </summary>
        private void Add_Barcode(byte Mode)
        {
            if (Mode == 31)       //ISBN Format
            {
                ComboBoxAddTxt("ISBN-10");
                ComboBoxAddTxt("*ISBN-13");
            }
            else if (Mode == 32)
            {
                // When this pattern passes, the entry is a three-way Off / On / Require "D"
                // choice. Otherwise it is four case formats, and Run_LineType 0 with
                // ScannerNumbers_Tab 54 stars the lower-case pair instead of the upper-case one.
                if(MyParameter.Check_RunLineType("0000000110"))
                {
                    ComboBoxAddTxt("*Off");
                    ComboBoxAddTxt("On");
                    ComboBoxAddTxt("Require \"D\"");
                }
                else
                {
                    if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    {
                        ComboBoxAddTxt(@"ABCD / ABCD");
                        ComboBoxAddTxt(@"*abcd / abcd");
                    }
                    else
                    {
                        ComboBoxAddTxt(@"*ABCD / ABCD");
                        ComboBoxAddTxt(@"abcd / abcd");
                    }

                    ComboBoxAddTxt("ABCD / TN*E");
                    ComboBoxAddTxt("abc* / tn*e");
                }
            }
            else if (Mode == 33)
            {
                ComboBoxAddTxt("*No digit suppressed");
                ComboBoxAddTxt("Last");
                ComboBoxAddTxt("First");
            }
            else if (Mode == 34)      //UPC-E Preamble
            {
                // Both branches add the same two entries in the same order. The pattern only
                // decides whether 2 digits or 1 digit carries the asterisk.
                if (MyParameter.Check_RunLineType("1111100110"))
                {
                    ComboBoxAddTxt("*2 digits");
                    ComboBoxAddTxt("1 digit");
                }
                else
                {
                    ComboBoxAddTxt("2 digits");
                    ComboBoxAddTxt("*1 digit");
                }
            }
            else if (Mode == 35)      //Code Check
            {
                // The first pattern gives a seven-entry mod10/mod11 list. Otherwise the list is
                // single and double plus up to three optional entries, so the optional entries
                // before it place the starred single anywhere from index 0 to index 2.
                if (MyParameter.Check_RunLineType("0000000110"))
                {
                    ComboBoxAddTxt("Disable");
                    ComboBoxAddTxt("*Single mod10, not send CD");
                    ComboBoxAddTxt("Single mod10, Send CD");
                    ComboBoxAddTxt("Double mod10, not send CD");
                    ComboBoxAddTxt("Double mod10, Send CD");
                    ComboBoxAddTxt("mod11 then mod10, not send CD");
                    ComboBoxAddTxt("mod11 then mod10, Send CD");
                }
                else
                {
                    if (MyParameter.Check_RunLineType("1111100000"))
                        ComboBoxAddTxt("mod11 plus mod10");

                    if (MyParameter.Check_RunLineType("0000011000"))
                        ComboBoxAddTxt("Disable");

                    ComboBoxAddTxt("*single");
                    ComboBoxAddTxt("double");

                    if (MyParameter.Check_RunLineType("0000011110"))
                        ComboBoxAddTxt("mod10 plus mod11");
                }
            }
            else if (Mode == 36)
            {
                ComboBoxAddTxt("Number");
                ComboBoxAddTxt("*ASCII");
            }
            else if (Mode == 37)        //Interleave 2 of 5
            {
                ComboBoxAddTxt("*Format All Off");
                ComboBoxAddTxt("Format 1 On , 2 / 3 Off");
                ComboBoxAddTxt("Format 2 On , 1 / 3 Off");
                ComboBoxAddTxt("Format 3 On , 1 / 2 Off");
            }
            else if (Mode == 38)      //Additional Codes Option
            {
                ComboBoxAddTxt("*Null");
                ComboBoxAddTxt("Block 1");
                ComboBoxAddTxt("Block 2");
                ComboBoxAddTxt("Block 3");
                ComboBoxAddTxt("Additional 1");
                ComboBoxAddTxt("Additional 2");
                ComboBoxAddTxt("Additional 3");
                ComboBoxAddTxt("Additional 4");
                ComboBoxAddTxt("Additional 5");
            }
            else if (Mode == 39)       //GS1 Composite Codes
            {
                ComboBoxAddTxt("*Disable");
                ComboBoxAddTxt("GS1 128");
                ComboBoxAddTxt("GS1 DataBar");
                ComboBoxAddTxt("Disable GS1 Extended");
                ComboBoxAddTxt("EAN8 swap to EAN13");
            }
        }
        /// <summary>
        /// Handles modes 40 to 49. Every list is fixed except mode 45, which also depends on a
        /// pattern.
        /// </summary>
        private void Add_OthersNew(byte Mode)
        {
            if (Mode == 40)      //LED
            {
                ComboBoxAddTxt("*Green -> Red");
                ComboBoxAddTxt("Red -> Green");
                ComboBoxAddTxt("Green -> Bi-color");
                ComboBoxAddTxt("Red -> Bi-color");
                ComboBoxAddTxt("Bi-color");
                ComboBoxAddTxt("Green");
                ComboBoxAddTxt("Red");
            }
            else if (Mode == 41)      //Laser
            {
                ComboBoxAddTxt("High");
                ComboBoxAddTxt("*Low");
            }
            else if (Mode == 42)      //bluetooth power
            {
                ComboBoxAddTxt("*Always On");
                ComboBoxAddTxt("Smart");
            }
            else if (Mode == 43)      //bluetooth led
            {
                ComboBoxAddTxt("*Green");
                ComboBoxAddTxt("Red");
                ComboBoxAddTxt("Bi-color");
                ComboBoxAddTxt("None");
            }
            else if (Mode == 44)      //Output power
            {
                ComboBoxAddTxt("Near");
                ComboBoxAddTxt("*Middle");
                ComboBoxAddTxt("Far");
            }
            else if (Mode == 45)      //Against False Triggering
            {
                // Mode 45 starts with whatever Add_RangeTxt(1, 20) adds. When the pattern passes,
                // four named levels are appended after those entries.
                Add_RangeTxt(1, 20);

                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    ComboBoxAddTxt("Low");
                    ComboBoxAddTxt("General");
                    ComboBoxAddTxt("High");
                    ComboBoxAddTxt("Increase");
                }
            }
            else if (Mode == 46)      //Password Levels
            {
                ComboBoxAddTxt("*Four");
                ComboBoxAddTxt("Two or Four");
            }
            else if (Mode == 47)      //Wedge HID Control Mode
            {
                ComboBoxAddTxt("*Disable");
                ComboBoxAddTxt("HT/CR/ESC");
                ComboBoxAddTxt("HT/CR|LF/ESC");
            }
            else if (Mode == 48)      //Selected Terminal Settings Profile
            {
                ComboBoxAddTxt("*Group 1");
                ComboBoxAddTxt("Group 2");
                ComboBoxAddTxt("Group 3");
                ComboBoxAddTxt("Group 4");
                ComboBoxAddTxt("Group 5");
                ComboBoxAddTxt("Group 6");
            }
            else if (Mode == 49)          //Auto Scan
            {
                ComboBoxAddTxt("Disable");
                ComboBoxAddTxt("*Enable - Not Required");
                ComboBoxAddTxt("Enable - Required");
            }
        }
        /// <summary>
        /// Handles modes 50 and 51, both fixed lists with the first entry starred.
        /// </summary>
        private void Add_PostalCode(byte Mode)
        {
            // The postal list is grouped by size: single symbologies first, then pairs, triples
            // and the two four-way combinations, with Disable starred at index 0.
            if (Mode == 50)       //Postal Code
            {
                ComboBoxAddTxt("*Disable");
                ComboBoxAddTxt("Australian");
                ComboBoxAddTxt("British");
                ComboBoxAddTxt("Canadian");
                ComboBoxAddTxt("Japanese");
                ComboBoxAddTxt("KIX(Netherlands)");
                ComboBoxAddTxt("InfoMail");
                ComboBoxAddTxt("Intelligent Mail");
                ComboBoxAddTxt("Planet");
                ComboBoxAddTxt("Postnet");
                ComboBoxAddTxt("Postal-4i");
                ComboBoxAddTxt("Postnet with B Fields");

                ComboBoxAddTxt("InfoMail+British");
                ComboBoxAddTxt("Planet+Postnet");
                ComboBoxAddTxt("Planet+Postal-4i");
                ComboBoxAddTxt("Postnet+Postal-4i");
                ComboBoxAddTxt("Planet+Intelligent Mail");
                ComboBoxAddTxt("Postnet+Intelligent Mail");
                ComboBoxAddTxt("Postal-4i+Intelligent Mail");
                ComboBoxAddTxt("Planet+Postnet with B Fields");
                ComboBoxAddTxt("Postal-4i+Postnet with B Fields");
                ComboBoxAddTxt("Intelligent Mail+Postnet with B Fields");

                ComboBoxAddTxt("Planet+Postnet+Postal-4i");
                ComboBoxAddTxt("Planet+Postnet+Intelligent Mail");
                ComboBoxAddTxt("Planet+Postal-4i+Intelligent Mail");
                ComboBoxAddTxt("Postnet+Postal-4i+Intelligent Mail");
                ComboBoxAddTxt("Planet+Postal-4i+Postnet with B Fields");
                ComboBoxAddTxt("Planet+Intelligent Mail+Postnet with B Fields");
                ComboBoxAddTxt("Postal-4i+Intelligent Mail+Postnet with B Fields");

                ComboBoxAddTxt("Planet + Postnet + Postal-4i + Intelligent Mail");
                ComboBoxAddTxt("Planet+Postal-4i+Intelligent Mail+Postnet with B Fields");
            }
            else if (Mode == 51)       //BC Table 
            {
                ComboBoxAddTxt("*Bar Output");
                ComboBoxAddTxt("Numeric N Table");
                ComboBoxAddTxt("Alphanumeric C Table");
                ComboBoxAddTxt("Combination C and N Tables");
            }

        }
        /// <summary>
        /// Builds a list of 61 entries: a localized first entry from LanguageCollectStr[286], then
        /// whole seconds from "1 sec" to "60 sec". Position n past the first is n seconds.
        /// </summary>
        private void Add_ScanTimer()
        {
            string item;
            item = MyParameter.LanguageCollectStr[286];
            ComboBoxAddTxt(item);
            for (byte i = 1; i < 61; i++)
            {
                item = i.ToString() + " sec";
                ComboBoxAddTxt(item);
            }
        }
        /// <summary>
        /// Builds a delay list of 125 or 255 entries: a first off entry, five tenth-second steps,
        /// then half-second steps.
        /// </summary>
        private void Add_SameCodeUnwork()
        {
            string item = "Disable";
            int OverTimes = 120;

            // When VersionNumber(7, 1) is above 1 or IsMT820x(1) holds, the range grows to 250
            // steps. The first entry changes only for CheckTab_Place 168, which uses the
            // LanguageCollectStr[286] text, or 156, which uses "None"; any other place keeps
            // "Disable".
            if (MyParameter.VersionNumber(7, 1) > 1 || MyParameter.IsMT820x(1))
            {
                if (MyParameter.CheckTab_Place == 168)
                    item = MyParameter.LanguageCollectStr[286];
                else if (MyParameter.CheckTab_Place == 156)
                    item = "None";

                OverTimes = 250;
            }
            ComboBoxAddTxt(item);
            // Indices 1 to 5 are "0.1 sec" to "0.5 sec".
            for (byte i = 1; i < 6; i++)
            {
                item = "0." + i.ToString() + " sec";
                ComboBoxAddTxt(item);
            }
            // Each j adds half a second, starting at 1 sec. Odd j gives j/2 + 1 whole seconds, and
            // even j gives j/2 plus ".5", so j = 1, 2, 3, 4 yield "1 sec", "1.5 sec", "2 sec" and
            // "2.5 sec". The last j is 119 ("60 sec") or 249 ("125 sec").
            for (int j = 1; j < OverTimes; j++)
            {
                int i1 = j / 2;
                int i2 = j % 2;
                if (i2 == 0)
                    item = i1.ToString() + ".5 sec";
                else
                {
                    i1++;
                    item = i1.ToString() + " sec";
                }
                ComboBoxAddTxt(item);
            }
        }
        /// <summary>
        /// Handles modes 60 to 67, each a fixed list.
        /// </summary>
        private void Add_PDC70_Item(byte Mode)
        {
            if (Mode == 60)        //Data Mode
            {
                ComboBoxAddTxt("Standard Mode");
                ComboBoxAddTxt("Specified Mode");
                ComboBoxAddTxt("Pelvitia Specified Mode");
                ComboBoxAddTxt("*PDC-019 Mode");
            }
            else if (Mode == 61)   //Code Mark
            {
                ComboBoxAddTxt("Code Mark Not Send");
                ComboBoxAddTxt("*Code Mark Send");
            }
            else if (Mode == 62)   //SPP Protocol
            {
                ComboBoxAddTxt("*Code ID + Data");
                ComboBoxAddTxt("Data + Code ID");
            }
            else if (Mode == 63)   //Type
            {
                ComboBoxAddTxt("*Mivivia");
                ComboBoxAddTxt("PDC-019");
            }
            else if (Mode == 64)   //Beep
            {
                ComboBoxAddTxt("*Beep + Send Data");
                ComboBoxAddTxt("Send Data + Beep");
            }
            else if (Mode == 65)    //Power Level
            {
                ComboBoxAddTxt("*High");
                ComboBoxAddTxt("Mid");
                ComboBoxAddTxt("Low");
            }
            else if (Mode == 66)    //Block check 
            {
                ComboBoxAddTxt("*MOD 16");
                ComboBoxAddTxt("MOD 7");
            }
            else if (Mode == 67)    //Bracket Output
            {
                ComboBoxAddTxt("*Disable");
                ComboBoxAddTxt("Enable ()");
                ComboBoxAddTxt("Enable ,");
            }
        }
        /// <summary>
        /// Builds 256 entries: "Disable", then i followed by "0 ms" for i from 1 to 255. So i = 1
        /// gives "10 ms", i = 25 gives "250 ms", and the last is "2550 ms"; position n is n × 10
        /// ms.
        /// </summary>
        private void Add_DelayTime()
        {
            string item;
            item = "Disable";
            ComboBoxAddTxt(item);
            for (int i = 1; i < 256; i++)
            {
                item = i.ToString() + "0 ms";
                ComboBoxAddTxt(item);
            }
        }
        
        /// <summary>
        /// Overlays an editable TextBox on the second column of ObjLVI, loaded with the stored
        /// field from BarcodeSetTable row 3 starting at CheckTab_Place. ObjLVI needs at least two
        /// subitems, since SubItems[1] supplies the location and size.
        /// </summary>
        private void CreateObjTextBox(ListView ObjList, ListViewItem ObjLVI)
        {
            // Any earlier editor is disposed first, so only one of these TextBoxes sits over a
            // list at a time.
            if (MyParameter.ObjTextBox != null) MyParameter.ObjTextBox.Dispose();

            // ObjListView is kept in a field because ObjTextBox_Leave needs it later to find the
            // focused row.
            ObjListView = ObjList;

            MyParameter.ObjTextBox = new TextBox();
            MyParameter.ObjTextBox.Font = ObjLVI.Font;
            MyParameter.ObjTextBox.Location = ObjLVI.SubItems[1].Bounds.Location;
            MyParameter.ObjTextBox.BackColor = Color.DarkSeaGreen;
            MyParameter.ObjTextBox.Size = ObjLVI.SubItems[1].Bounds.Size;

            // CheckTab_Index serves as both the TextBox character limit and the number of bytes
            // Swap_Text reads, so the edit limit equals the field width.
            MyParameter.ObjTextBox.MaxLength = (int)MyParameter.CheckTab_Index;
            MyParameter.ObjTextBox.Text = Swap_Text(MyParameter.ObjTextBox.MaxLength);

            // Adding the box to the ListView's Controls first puts it on screen, which Focus needs
            // in order to succeed. The Leave and KeyPress handlers are attached afterwards.
            ObjListView.Controls.Add(MyParameter.ObjTextBox);
            MyParameter.ObjTextBox.Focus();
            MyParameter.ObjTextBox.Leave += new EventHandler(ObjTextBox_Leave);
            MyParameter.ObjTextBox.KeyPress += new KeyPressEventHandler(ObjTextBox_KeyPress);
        }
        /// <summary>
        /// Reads Len bytes of BarcodeSetTable row 3 from CheckTab_Place onward, maps each 255 to 0,
        /// decodes them with Encoding.Default and trims NULs from both ends. For example, bytes 65,
        /// 66, 255, 255 become "AB". A NUL between characters is not trimmed, and Len 0 gives an
        /// empty string.
        /// </summary>
        private string Swap_Text(int Len)
        {
            byte[] vBuf = new byte[Len];
            for (int i = 0; i < Len; i++)
            {
                vBuf[i] = MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i];
                if (vBuf[i] == 255)
                    vBuf[i] = 0;
            }
            return System.Text.Encoding.Default.GetString(vBuf).Trim('\0');
        }
        private void ObjTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter stores the text and then closes the editor, while Escape (27) closes it
            // without storing. Both call ObjTextBox_Leave directly, which detaches the handlers
            // before disposing.
            if (e.KeyChar == '\r' || e.KeyChar == 27)
            {
                if (e.KeyChar == '\r')
                    WriteObjTextBox();

                ObjTextBox_Leave(sender, e);
            }
            else
            {
                // Any other typed character with a code above 255 is replaced by NUL, keeping
                // keystrokes within the single-byte range.
                if (e.KeyChar > 255)
                    e.KeyChar = '\0';
            }
        }
        /// <summary>
        /// Shared close path for Enter, Escape and focus loss. Unsubscribing with new delegate
        /// instances works because delegates compare by target and method. Detaching before Dispose
        /// keeps events raised during disposal from reaching these handlers again.
        /// </summary>
        private void ObjTextBox_Leave(object sender, EventArgs e)
        {
            MyParameter.ObjTextBox.KeyPress -= new KeyPressEventHandler(ObjTextBox_KeyPress);
            MyParameter.ObjTextBox.Leave -= new EventHandler(ObjTextBox_Leave);
            MyParameter.ObjTextBox.Dispose();

            // After the box is gone, the focused row's index is passed to LVI_Place; with no
            // focused item, nothing further runs.
            if (ObjListView.FocusedItem != null)
                LVI_Place(ObjListView.FocusedItem.Index);
        }
        /// <summary>
        /// Writes the TextBox back into BarcodeSetTable row 3 from CheckTab_Place for exactly
        /// MaxLength bytes: text bytes first, then zeros for the rest. An empty box zeroes the
        /// whole field.
        /// </summary>
        private void WriteObjTextBox()
        {
            byte[] myBytes;
            if (MyParameter.ObjTextBox.Text.Length > 0)
            {
                // Encoding.Default is the same encoding Swap_Text decodes with. When a character
                // encodes to several bytes, the count can exceed MaxLength, and bytes past
                // MaxLength are not stored. For example, with MaxLength 4, "AB" is stored as 65,
                // 66, 0, 0.
                myBytes = Encoding.Default.GetBytes(MyParameter.ObjTextBox.Text);
                for (int i = 0; i < MyParameter.ObjTextBox.MaxLength; i++)
                {
                    if (i < myBytes.Length)
                        MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i] = myBytes[i];
                    else
                        MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i] = 0;
                }
            }
            else
            {
                for (int i = 0; i < MyParameter.ObjTextBox.MaxLength; i++)
                    MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i] = 0;
            }
        }
    }
}
