/*
 * Turns option labels shown in a ListView into the one-byte codes kept in the OBJ_Parameter
 * tables, and builds an inline minutes:seconds editor over a list row. Each Swap_ method compares
 * the label against fixed strings, with or without a leading '*', and returns the matching code.
 * If nothing matches, it returns the byte already stored in row 0 of one of the tables, so the
 * setting stays as it was. CreateObj_NUD_PowerOff places two NumericUpDown fields, a colon label
 * and two image buttons over the row's second column. It keeps them in MyParameter fields, sets
 * MyParameter.bObj_RunType to 1 and wires the Save and Exit clicks to the shared handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BrideTo
{
    partial class OBJ_Windows
    {
        /// <summary>
        /// NUD_PowerOff Show
        /// </summary>
        void CreateObj_NUD_PowerOff(ListView ObjList, ListViewItem ObjLVI)
        {
            // Clear Before CreateObj
            if (MyParameter.Obj_ButtonExit != null) MyParameter.Obj_ButtonExit.Dispose();
            // Together with the line above, this disposes any editor controls left from an earlier
            // call. Disposing a control also removes it from its parent's Controls collection, so
            // calling this repeatedly does not stack editors on the ListView. The MyParameter
            // fields still point at the disposed controls until the assignments below replace
            // them.
            if (MyParameter.Obj_ButtonSave != null) MyParameter.Obj_ButtonSave.Dispose();
            if (MyParameter.Obj_NUD_Minute != null) MyParameter.Obj_NUD_Minute.Dispose();
            if (MyParameter.Obj_NUD_Sec != null) MyParameter.Obj_NUD_Sec.Dispose();
            if (MyParameter.Obj_LabelShow != null) MyParameter.Obj_LabelShow.Dispose();

            // Kept in a shared field so the Save and Exit click handlers can reach the list that
            // hosts these controls.
            ObjListView = ObjList;

            MyParameter.Obj_ButtonExit = new Button();
            // Every control is placed relative to the second subitem's top-left corner. If that
            // corner is at X = 200, the minute field spans 200–250, the colon 251–266, the seconds
            // field 267–317, Save 320–345 and this Exit button 350–375, all on the row's own Y.
            MyParameter.Obj_ButtonExit.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 150, ObjLVI.SubItems[1].Bounds.Location.Y);
            // A fixed width of 25 with the row's own height keeps the button inside the row it
            // edits.
            MyParameter.Obj_ButtonExit.Size = new Size(25, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_ButtonExit.Text = "";
            // The image path is built from MyParameter.ProgramPlace plus a relative Picture
            // folder, so the bitmap files must sit beside the program's install location.
            string strFileNameBMP = MyParameter.ProgramPlace + "\\Picture\\Disable.bmp";
            // The Bitmap constructor throws if the file cannot be loaded, and the rest of the
            // editor is then never built. Its second argument asks for colour management when the
            // image is loaded.
            MyParameter.Obj_ButtonExit.BackgroundImage = new Bitmap(strFileNameBMP, true);
            MyParameter.Obj_ButtonExit.BackgroundImageLayout = ImageLayout.Zoom;
            // Adding the control to the ListView's own Controls collection draws it on top of the
            // list, over the subitem it edits.
            ObjListView.Controls.Add(MyParameter.Obj_ButtonExit);

            MyParameter.Obj_ButtonSave = new Button();
            // Save sits 30 pixels left of Exit, to the right of the seconds field.
            MyParameter.Obj_ButtonSave.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 120, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_ButtonSave.Size = new Size(25, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_ButtonSave.Text = "";
            // The Save button uses the Enable image and the Exit button above uses the Disable
            // image.
            strFileNameBMP = MyParameter.ProgramPlace + "\\Picture\\Enable.Bmp";
            MyParameter.Obj_ButtonSave.BackgroundImage = new Bitmap(strFileNameBMP, true);
            MyParameter.Obj_ButtonSave.BackgroundImageLayout = ImageLayout.Zoom;
            ObjListView.Controls.Add(MyParameter.Obj_ButtonSave);

            MyParameter.Obj_NUD_Sec = new NumericUpDown();
            // Offset 67 puts the seconds field just right of the colon label.
            MyParameter.Obj_NUD_Sec.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 67, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_NUD_Sec.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            // Minimum keeps its default of 0, so seconds range from 0 to 59.
            MyParameter.Obj_NUD_Sec.Maximum = 59;
            MyParameter.Obj_NUD_Sec.Size = new Size(50, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_NUD_Sec.ForeColor = Color.MediumBlue;
            // Maximum is set before Value on purpose. NumericUpDown throws
            // ArgumentOutOfRangeException when Value is outside Minimum..Maximum, so MT_XXX[3, 7]
            // must hold 0–59 when this runs.
            MyParameter.Obj_NUD_Sec.Value = OBJ_Parameter.MT_XXX[3, 7];
            ObjListView.Controls.Add(MyParameter.Obj_NUD_Sec);

            MyParameter.Obj_LabelShow = new Label();
            // The colon is a separate label between the two spin fields, not text inside either
            // field.
            MyParameter.Obj_LabelShow.Text = ":";
            MyParameter.Obj_LabelShow.BorderStyle = BorderStyle.Fixed3D;
            MyParameter.Obj_LabelShow.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            // Offset 51 with width 15 fills the gap between the minute field (ending at +50) and
            // the seconds field (starting at +67).
            MyParameter.Obj_LabelShow.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 51, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_LabelShow.Size = new Size(15, ObjLVI.SubItems[1].Bounds.Height);
            ObjListView.Controls.Add(MyParameter.Obj_LabelShow);

            MyParameter.Obj_NUD_Minute = new NumericUpDown();
            MyParameter.Obj_NUD_Minute.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_NUD_Minute.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            // Minutes are allowed from 0 up to 60, one more than the seconds limit.
            MyParameter.Obj_NUD_Minute.Maximum = 60;
            MyParameter.Obj_NUD_Minute.Size = new Size(50, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_NUD_Minute.ForeColor = Color.MediumBlue;
            // MT_XXX[3, 6] must already lie in 0..60, or the assignment throws. The minute and
            // second values come from the same row 3 of MT_XXX.
            MyParameter.Obj_NUD_Minute.Value = OBJ_Parameter.MT_XXX[3, 6];
            // Only the minute field is set right-to-left; the seconds field keeps the default
            // layout.
            MyParameter.Obj_NUD_Minute.RightToLeft = RightToLeft.Yes;
            ObjListView.Controls.Add(MyParameter.Obj_NUD_Minute);

            // Set Event
            MyParameter.bObj_RunType = 1;
            // Handlers are attached only after every control exists. Each call builds new buttons,
            // so no button ever gets a second handler from a repeat call. bObj_RunType is set to 1
            // just before this, for the shared handlers to read.
            MyParameter.Obj_ButtonSave.Click += new System.EventHandler(Obj_ButtonSave_Click);
            MyParameter.Obj_ButtonExit.Click += new System.EventHandler(Obj_ButtonExit_Click);
            // Focus goes to the minute field, the leftmost one, so keyboard input starts there.
            MyParameter.Obj_NUD_Minute.Focus();
        }

        /// <summary>
        /// Swap_FixedTxt
        /// </summary>
        byte Swap_FixedTxt(string TxtStr)
        {
            // Covers the generic choice labels that many settings share. The code it returns
            // depends only on the text, except when nothing matches. In that case it reads the
            // currently stored byte from row 0 of the table chosen by MyParameter.Check_Tab_Num,
            // at column MyParameter.CheckTab_Place. Table 4 (MS_XXX) also uses
            // MyParameter.CheckTab_Index. So those shared fields must point at the setting being
            // edited before this is called.
            byte LoadData = 0;
            // Codes are the ASCII digit characters: 48 is '0', 49 is '1', 50 is '2', 51 is '3'.
            // Tests run in order and the first match wins. The comparison is exact and
            // case-sensitive, and a null argument matches nothing and falls through. Different
            // labels often share a code; for example "Off", "Disable", "Not send" and "Four" all
            // give 48.
            if (TxtStr == "Off" || TxtStr == "*Off") LoadData = 48; // 0
            else if (TxtStr == "On" || TxtStr == "*On") LoadData = 49; // 1
            else if (TxtStr == "Require" || TxtStr == "*Require") LoadData = 50; // 2
            else if (TxtStr == "Disable" || TxtStr == "*Disable") LoadData = 48; // 0
            else if (TxtStr == "Enable" || TxtStr == "*Enable") LoadData = 49; // 1
            else if (TxtStr == "Necessary" || TxtStr == "*Necessary") LoadData = 50; // 2
            else if (TxtStr == "Not send" || TxtStr == "*Not send") LoadData = 48; // 0
            else if (TxtStr == "Send" || TxtStr == "*Send") LoadData = 49; // 1
            else if (TxtStr == "Disable CDV" || TxtStr == "*Disable CDV") LoadData = 48; // 0
            else if (TxtStr == "Enable CDV" || TxtStr == "*Enable CDV") LoadData = 49; // 1
            else if (TxtStr == "Enable CDV not send CD" || TxtStr == "*Enable CDV not send CD") LoadData = 49;  // 1
            else if (TxtStr == "Enable CDV & Send CD" || TxtStr == "*Enable CDV & Send CD") LoadData = 50; // 2
            else if (TxtStr == "Enable & not send CD" || TxtStr == "*Enable & not send CD") LoadData = 49;  // 1
            else if (TxtStr == "Enable & Send CD" || TxtStr == "*Enable & Send CD") LoadData = 50; // 2
            else if (TxtStr == "HID Keyboard" || TxtStr == "*HID Keyboard") LoadData = 48; // 0
            else if (TxtStr == "User Defined" || TxtStr == "*User Defined") LoadData = 49; // 1
            else if (TxtStr == "Positive" || TxtStr == "*Positive") LoadData = 48; // 0
            else if (TxtStr == "Positive & Negative" || TxtStr == "*Positive & Negative") LoadData = 49; // 1
            else if (TxtStr == "Normal" || TxtStr == "*Normal") LoadData = 48; // 0
            else if (TxtStr == "Normal & Inverse" || TxtStr == "*Normal & Inverse") LoadData = 49; // 1
            else if (TxtStr == "Force" || TxtStr == "*Force") LoadData = 49; // 1
            else if (TxtStr == "UTF-8" || TxtStr == "*UTF-8") LoadData = 49; // 1
            else if (TxtStr == "Screen" || TxtStr == "*Screen") LoadData = 49; // 1
            else if (TxtStr == "Four" || TxtStr == "*Four") LoadData = 48; // 0
            else if (TxtStr == "Two or Four" || TxtStr == "*Two or Four") LoadData = 49; // 1
            else if (TxtStr == "Number" || TxtStr == "*Number") LoadData = 48; // 0
            else if (TxtStr == "ASCII" || TxtStr == "*ASCII") LoadData = 49; // 1
            else if (TxtStr == "Single" || TxtStr == "*Single") LoadData = 48; // 0
            else if (TxtStr == "Twin" || TxtStr == "*Twin") LoadData = 49; // 1
            else if (TxtStr == "Both" || TxtStr == "*Both") LoadData = 50; // 2
            else if (TxtStr == "Off Preamble" || TxtStr == "*Off Preamble") LoadData = 48; // 0
            else if (TxtStr == "System Code" || TxtStr == "*System Code") LoadData = 49; // 1
            else if (TxtStr == "Number System" || TxtStr == "*Number System") LoadData = 50; // 2
            else if (TxtStr == "No digit" || TxtStr == "*No digit") LoadData = 48; // 0
            else if (TxtStr == "Last digit" || TxtStr == "*Last digit") LoadData = 49; // 1
            else if (TxtStr == "First digit" || TxtStr == "*First digit") LoadData = 50; // 2
            else if (TxtStr == "Not send CD" || TxtStr == "*Not send CD") LoadData = 49; // 1
            else if (TxtStr == "Send CD" || TxtStr == "*Send CD") LoadData = 50; // 2
            else if (TxtStr == "7 bits" || TxtStr == "*7 bits") LoadData = 49; // 1
            else if (TxtStr == "8 bits" || TxtStr == "*8 bits") LoadData = 50; // 2
            else if (TxtStr == "One stop bit" || TxtStr == "*One stop bit") LoadData = 49; // 1
            else if (TxtStr == "Two stop bits" || TxtStr == "*Two stop bits") LoadData = 50; // 2
            else if (TxtStr == "1 digit" || TxtStr == "*1 digit") LoadData = 49; // 1
            else if (TxtStr == "2 digits" || TxtStr == "*2 digits") LoadData = 50; // 2
            else if (TxtStr == "Use Right-Key" || TxtStr == "*Use Right-Key") LoadData = 49; // 1
            else if (TxtStr == "Use Left-Key" || TxtStr == "*Use Left-Key") LoadData = 50; // 2
            else if (TxtStr == "Use Both-Key" || TxtStr == "*Use Both-Key") LoadData = 51; // 3
            else if (TxtStr == "Ignore" || TxtStr == "*Ignore") LoadData = 48; // 0
            else if (TxtStr == "Decode" || TxtStr == "*Decode") LoadData = 49; // 1
            else if (TxtStr == "Autodiscriminate" || TxtStr == "*Autodiscriminate") LoadData = 50; // 2
            else if (TxtStr == "Match" || TxtStr == "*Match") LoadData = 48; // 0
            else if (TxtStr == "Not match" || TxtStr == "*Not match") LoadData = 49; // 1
            else if (TxtStr == "Disable Output" || TxtStr == "*Disable Output") LoadData = 48; // 0
            else if (TxtStr == "Ctrl Mode" || TxtStr == "*Ctrl Mode") LoadData = 49; // 1
            else if (TxtStr == "Alt Mode" || TxtStr == "*Alt Mode") LoadData = 50; // 2
            else
            {
                // Check Exist
                if (MyParameter.Check_Tab_Num == 1) LoadData = OBJ_Parameter.MG_XXX[0, MyParameter.CheckTab_Place];
                else if (MyParameter.Check_Tab_Num == 2) LoadData = OBJ_Parameter.MR_XXX[0, MyParameter.CheckTab_Place];
                else if (MyParameter.Check_Tab_Num == 3) LoadData = OBJ_Parameter.MT_XXX[0, MyParameter.CheckTab_Place];
                else if (MyParameter.Check_Tab_Num == 4) LoadData = OBJ_Parameter.MS_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];
                else if (MyParameter.Check_Tab_Num == 6) LoadData = OBJ_Parameter.ME_XXX[0, MyParameter.CheckTab_Place];
            }

            // Returns 0 if the text matched nothing and Check_Tab_Num is not 1, 2, 3, 4 or 6. For
            // example, Check_Tab_Num 2 with CheckTab_Place 47 returns MR_XXX[0, 47] for an unknown
            // label.
            return LoadData;
        }  // Next Swap_FixedTxt

        /// <summary>
        /// Swap_Scan_Type
        /// </summary>
        byte Swap_Scan_Type(string TxtStr)
        {
            // Same pattern as Swap_FixedTxt, but the fallback column is fixed (MR_XXX[0, 76])
            // rather than taken from CheckTab_Place.
            byte LoadData = 0;
            // "Both" gives 51 here but 50 in Swap_FixedTxt, so a caller must pick the method that
            // belongs to the setting. No label here produces 48.
            if (TxtStr == "Decode" || TxtStr == "*Decode") LoadData = 49; // 1
            else if (TxtStr == "RFID" || TxtStr == "*RFID") LoadData = 50; // 2
            else if (TxtStr == "Both" || TxtStr == "*Both") LoadData = 51; // 3
            else LoadData = OBJ_Parameter.MR_XXX[0, 76];

            // Unmatched or null text returns the stored byte unchanged, so saving an unrecognised
            // label rewrites the current value.
            return LoadData;
        } // Next Swap_Scan_Type

        /// <summary>
        /// Swap_OutUID_Type
        /// </summary>
        byte Swap_OutUID_Type(string TxtStr)
        {
            // Maps the five labels to ASCII '0' through '4' (48–52), in the order listed.
            byte LoadData = 0;
            // Labels are compared whole, so "UID+GUID" does not match "UID" or "GUID". Each full
            // string has its own test.
            if (TxtStr == "UID" || TxtStr == "*UID") LoadData = 48; // 0
            else if (TxtStr == "ATS+GUID" || TxtStr == "*ATS+GUID") LoadData = 49; // 1
            else if (TxtStr == "GUID" || TxtStr == "*GUID") LoadData = 50; // 2
            else if (TxtStr == "UID+GUID" || TxtStr == "*UID+GUID") LoadData = 51; // 3
            else if (TxtStr == "UID+ATS+GUID" || TxtStr == "*UID+ATS+GUID") LoadData = 52; // 4
            else LoadData = OBJ_Parameter.MH_XXX[0, 16];

            // Falls back to MH_XXX[0, 16] when no label matches.
            return LoadData;
        } // Next Swap_OutUID_Type

        /// <summary>
        /// Swap_Out_UID_Format
        /// </summary>
        byte Swap_Out_UID_Format(string TxtStr)
        {
            // Unlike most methods in this class, the fallback column comes from
            // MyParameter.CheckTab_Place. That field must therefore be set for the current setting
            // before the call.
            byte LoadData = 0;
            // "Normal" gives 48 and "Reversed" gives 49; nothing else can be produced from text.
            if (TxtStr == "Normal" || TxtStr == "*Normal") LoadData = 48; // 0
            else if (TxtStr == "Reversed" || TxtStr == "*Reversed") LoadData = 49; // 1
            else LoadData = OBJ_Parameter.MH_XXX[0, MyParameter.CheckTab_Place];

            return LoadData;
        } // Next Swap_Out_UID_Format

        /// <summary>
        /// Swap_OutFormatConverts
        /// </summary>
        byte Swap_OutFormatConverts(string TxtStr)
        {
            // Three labels map to ASCII '0'–'2'; any other text keeps MH_XXX[0, 26].
            byte LoadData = 0;
            if (TxtStr == "Hexadecimal" || TxtStr == "*Hexadecimal") LoadData = 48; // 0
            else if (TxtStr == "Character" || TxtStr == "*Character") LoadData = 49; // 1 
            else if (TxtStr == "Hex converts to Dec" || TxtStr == "*Hex converts to Dec") LoadData = 50; // 2
            else LoadData = OBJ_Parameter.MH_XXX[0, 26];

            return LoadData;
        } // Next Swap_OutFormatConverts

        /// <summary>
        /// Swap_RFID_TagInfo
        /// </summary>
        byte Swap_RFID_TagInfo(string TxtStr)
        {
            // Returns 48, 49 or 50 for the three read choices, else the stored MH_XXX[0, 1].
            byte LoadData = 0;
            if (TxtStr == "Read UID only" || TxtStr == "*Read UID only") LoadData = 48; // 0
            else if (TxtStr == "Read All Data Block" || TxtStr == "*Read All Data Block") LoadData = 49; // 1
            else if (TxtStr == "Read NDEF" || TxtStr == "*Read NDEF") LoadData = 50; // 2
            else LoadData = OBJ_Parameter.MH_XXX[0, 1];

            return LoadData;
        } // Next Swap_RFID_TagInfo

        /// <summary>
        /// Swap_RFID_Operation
        /// </summary>
        byte Swap_RFID_Operation(string TxtStr)
        {
            // Returns 48, 49 or 50 for Trigger, Auto and the five-second test, else the stored
            // MH_XXX[0, 0].
            byte LoadData = 0;
            if (TxtStr == "Trigger" || TxtStr == "*Trigger") LoadData = 48; // 0
            else if (TxtStr == "Auto" || TxtStr == "*Auto") LoadData = 49; // 1
            else if (TxtStr == "Test 5 sec Scan" || TxtStr == "*Test 5 sec Scan") LoadData = 50; // 2
            else LoadData = OBJ_Parameter.MH_XXX[0, 0];

            return LoadData;
        } // Next Swap_RFID_Operation

        /// <summary>
        /// Swap_Interface
        /// </summary>
        byte Swap_Interface(string TxtStr)
        {
            // Codes here are plain numbers from 1 to 18, not ASCII digits. For example, "USB
            // Virtual COM" gives 4. Code 2 and code 13 are never produced, and "Wireless Dongle"
            // and "BLE-GATT" both give 12.
            byte LoadData = 0;
            if (TxtStr == "RS-232" || TxtStr == "*RS-232") LoadData = 1;
            else if (TxtStr == "HID (Only Keyboard)" || TxtStr == "*HID (Only Keyboard)") LoadData = 3;
            else if (TxtStr == "USB Virtual COM" || TxtStr == "*USB Virtual COM") LoadData = 4;
            else if (TxtStr == "USB HID Keyboard" || TxtStr == "*USB HID Keyboard") LoadData = 5;        
            else if (TxtStr == "Bluetooth - HID" || TxtStr == "*Bluetooth - HID") LoadData = 6;
            else if (TxtStr == "Bluetooth - SPP" || TxtStr == "*Bluetooth - SPP") LoadData = 7;
            else if (TxtStr == "Memory Mode" || TxtStr == "*Memory Mode") LoadData = 8;
            else if (TxtStr == "Mass Storage + USB HID Keyboard") LoadData = 9;
            else if (TxtStr == "Bluetooth - HID (mouse)") LoadData = 10;
            else if (TxtStr == "Bluetooth - HID (P&P)") LoadData = 11;
            else if (TxtStr == "Wireless Dongle" || TxtStr == "*Wireless Dongle") LoadData = 12;
            else if (TxtStr == "BLE-GATT" || TxtStr == "*BLE-GATT") LoadData = 12;
            else if (TxtStr == "Bluetooth (SPP-NAR)" || TxtStr == "*Bluetooth (SPP-NAR)") LoadData = 14;
            else if (TxtStr == "PS2 (PC-AT)" || TxtStr == "*PS2 (PC-AT)") LoadData = 15;
            else if (TxtStr == "PS2 (Notebook)" || TxtStr == "*PS2 (Notebook)") LoadData = 16;
            else if (TxtStr == "RF-2.4G HID" || TxtStr == "*RF-2.4G HID") LoadData = 17;
            else if (TxtStr == "RF-2.4G VCP" || TxtStr == "*RF-2.4G VCP") LoadData = 18;
            else LoadData = OBJ_Parameter.MG_XXX[0, 0];

            return LoadData;
        } // Next Swap_Interface

        /// <summary>
        /// Swap_BaudRate
        /// </summary>
        byte Swap_BaudRate(string TxtStr)
        {
            byte LoadData = 0;
            // Rates map to plain numbers 1–11 in ascending order: "300 bps" gives 1, "9600 bps"
            // gives 6 and "115200 bps" gives 11. Any other text keeps MG_XXX[0, 1].
            if (TxtStr == "300 bps" || TxtStr == "*300 bps") LoadData = 1;
            else if (TxtStr == "600 bps" || TxtStr == "*600 bps") LoadData = 2;
            else if (TxtStr == "1200 bps" || TxtStr == "*1200 bps") LoadData = 3;
            else if (TxtStr == "2400 bps" || TxtStr == "*2400 bps") LoadData = 4;
            else if (TxtStr == "4800 bps" || TxtStr == "*4800 bps") LoadData = 5;
            else if (TxtStr == "9600 bps" || TxtStr == "*9600 bps") LoadData = 6;
            else if (TxtStr == "19200 bps" || TxtStr == "*19200 bps") LoadData = 7;
            else if (TxtStr == "38400 bps" || TxtStr == "*38400 bps") LoadData = 8;
            else if (TxtStr == "57600 bps" || TxtStr == "*57600 bps") LoadData = 9;
            else if (TxtStr == "76800 bps" || TxtStr == "*76800 bps") LoadData = 10;
            else if (TxtStr == "115200 bps" || TxtStr == "*115200 bps") LoadData = 11;
            else LoadData = OBJ_Parameter.MG_XXX[0, 1];

            return LoadData;
        } // Next Swap_BaudRate

        /// <summary>
        /// Swap_Parity
        /// </summary>
        byte Swap_Parity(string TxtStr)
        {
            byte LoadData = 0;
            // Parity codes start at ASCII '1' (49), not '0'. "None" gives 53 here but 48 in
            // Swap_Handshaking, so identical labels can't be shared between the two. The fallback
            // is MG_XXX[0, 2].
            if (TxtStr == "Even" || TxtStr == "*Even") LoadData = 49; // 1
            else if (TxtStr == "Odd" || TxtStr == "*Odd") LoadData = 50; // 2
            else if (TxtStr == "Space" || TxtStr == "*Space") LoadData = 51; // 3
            else if (TxtStr == "Mark" || TxtStr == "*Mark") LoadData = 52; // 4
            else if (TxtStr == "None" || TxtStr == "*None") LoadData = 53; // 5
            else LoadData = OBJ_Parameter.MG_XXX[0, 2];

            return LoadData;
        } // Next Swap_Parity

        /// <summary>
        /// Swap_Handshaking
        /// </summary>
        byte Swap_Handshaking(string TxtStr)
        {
            byte LoadData = 0;
            // Three choices map to 48–50, and any other text keeps the stored MG_XXX[0, 5].
            if (TxtStr == "None" || TxtStr == "*None") LoadData = 48; // 0
            else if (TxtStr == "RTS enabled at Power up" || TxtStr == "*RTS enabled at Power up") LoadData = 49; // 1
            else if (TxtStr == "RTS enabled in Communication" || TxtStr == "*RTS enabled in Communication") LoadData = 50; // 2
            else LoadData = OBJ_Parameter.MG_XXX[0, 5];

            return LoadData;
        } // Next Swap_Handshaking

        /// <summary>
        /// Swap_KeyLayout
        /// </summary>
        byte Swap_KeyLayout(string TxtStr)
        {
            byte LoadData = 0;
            // Layouts are plain numbers 1–24, not ASCII digits, in the order listed; for example,
            // "German" gives 3 and "Swedish" gives 16. The blank lines only group the entries; the
            // chain continues unbroken. The fallback is MG_XXX[0, 7].
            if (TxtStr == "English (USA)" || TxtStr == "*English (USA)") LoadData = 1;
            else if (TxtStr == "Alt Code" || TxtStr == "*Alt Code") LoadData = 2;
            else if (TxtStr == "German" || TxtStr == "*German") LoadData = 3;
            else if (TxtStr == "French" || TxtStr == "*French") LoadData = 4;
            else if (TxtStr == "Spanish" || TxtStr == "*Spanish") LoadData = 5;
            else if (TxtStr == "Italian" || TxtStr == "*Italian") LoadData = 6;
            else if (TxtStr == "Swiss (German)" || TxtStr == "*Swiss (German)") LoadData = 7;
            else if (TxtStr == "Czech (Qwerty)" || TxtStr == "*Czech (Qwerty)") LoadData = 8;

            else if (TxtStr == "English (UK)" || TxtStr == "*English (UK)") LoadData = 9;
            else if (TxtStr == "Japanese(106 Key)" || TxtStr == "*Japanese(106 Key)") LoadData = 10;
            else if (TxtStr == "Hungary (Qwertz)" || TxtStr == "*Hungary (Qwertz)") LoadData = 11;
            else if (TxtStr == "Czech (Qwertz)" || TxtStr == "*Czech (Qwertz)") LoadData = 12;
            else if (TxtStr == "Swiss (French)" || TxtStr == "*Swiss (French)") LoadData = 13;
            else if (TxtStr == "Hungary (101 Key)" || TxtStr == "*Hungary (101 Key)") LoadData = 14;
            else if (TxtStr == "Canadian (French)" || TxtStr == "*Canadian (French)") LoadData = 15;
            else if (TxtStr == "Swedish" || TxtStr == "*Swedish") LoadData = 16;

            else if (TxtStr == "Danish" || TxtStr == "*Danish") LoadData = 17;
            else if (TxtStr == "Dutch" || TxtStr == "*Dutch") LoadData = 18;
            else if (TxtStr == "Norwegian" || TxtStr == "*Norwegian") LoadData = 19;
            else if (TxtStr == "Belgian (Azerty)" || TxtStr == "*Belgian (Azerty)") LoadData = 20;
            else if (TxtStr == "Portuguese" || TxtStr == "*Portuguese") LoadData = 21;
            else if (TxtStr == "Slovak" || TxtStr == "*Slovak") LoadData = 22;
            else if (TxtStr == "Brazilian (Portuguese)" || TxtStr == "*Brazilian (Portuguese)") LoadData = 23;
            else if (TxtStr == "Canadian (Traditional)" || TxtStr == "*Canadian (Traditional)") LoadData = 24;
            else LoadData = OBJ_Parameter.MG_XXX[0, 7];

            return LoadData;
        } // Next Swap_KeyLayout

        /// <summary>
        /// Swap_KeyCapsLock
        /// </summary>
        byte Swap_KeyCapsLock(string TxtStr)
        {
            byte LoadData = 0;
            // Off, On and Auto give ASCII '0', '1' and '2'; any other text keeps MG_XXX[0, 8].
            if (TxtStr == "Caps Lock Off" || TxtStr == "*Caps Lock Off") LoadData = 48; // 0
            else if (TxtStr == "Caps Lock On" || TxtStr == "*Caps Lock On") LoadData = 49; // 1
            else if (TxtStr == "Caps Lock Auto" || TxtStr == "*Caps Lock Auto") LoadData = 50; // 2
            else LoadData = OBJ_Parameter.MG_XXX[0, 8];

            return LoadData;
        } // Next Swap_KeyCapsLock

        /// <summary>
        /// Swap_Tab_Enter_Escape
        /// </summary>
        byte Swap_TabEnterEscape(string TxtStr)
        {
            byte LoadData = 0;
            // The labels contain '/' and '|' as literal characters and must match exactly. They
            // map to 48–50, and the fallback is MG_XXX[0, 11].
            if (TxtStr == "Disable" || TxtStr == "*Disable") LoadData = 48; // 0
            else if (TxtStr == "HT/CR/ESC" || TxtStr == "*HT/CR/ESC") LoadData = 49; // 1
            else if (TxtStr == "HT/CR|LF/ESC" || TxtStr == "*HT/CR|LF/ESC") LoadData = 50; // 2 
            else LoadData = OBJ_Parameter.MG_XXX[0, 11];

            return LoadData;
        } // Next Swap_Tab_Enter_Escape

        /// <summary>
        /// Swap_Environment
        /// </summary>
        byte Swap_Environment(string TxtStr)
        {
            byte LoadData = 0;
            // Normal, Screen and Mobile map to 48–50, and any other text keeps MR_XXX[0, 47].
            if (TxtStr == "Normal" || TxtStr == "*Normal") LoadData = 48;  // 0
            else if (TxtStr == "Screen" || TxtStr == "*Screen") LoadData = 49;  // 1
            else if (TxtStr == "Mobile" || TxtStr == "*Mobile") LoadData = 50;  // 2
            else LoadData = OBJ_Parameter.MR_XXX[0, 47];

            return LoadData;
        } // Next Swap_Environment

        /// <summary>
        /// Swap_Code_ID_Type
        /// </summary>
        byte Swap_Code_ID_Type(string TxtStr)
        {
            byte LoadData = 0;
            // The four Code ID choices map to ASCII '0'–'3'; any other text keeps MG_XXX[0, 52].
            if (TxtStr == "Disable Code ID" || TxtStr == "*Disable Code ID") LoadData = 48;  // 0
            else if (TxtStr == "Factory ID On" || TxtStr == "*Factory ID On") LoadData = 49;  // 1
            else if (TxtStr == "AIM ID On" || TxtStr == "*AIM ID On") LoadData = 50;  // 2
            else if (TxtStr == "Set ID On" || TxtStr == "*Set ID On") LoadData = 51;  // 3
            else LoadData = OBJ_Parameter.MG_XXX[0, 52];

            return LoadData;
        } // Next Swap_Code_ID_Type

        /// <summary>
        /// Swap_ReadingMode
        /// </summary>
        byte Swap_ReadingMode(string TxtStr)
        {
            byte LoadData = 0;
            // Reading modes are plain numbers 1–11, not ASCII digits; for example, "Continuous
            // Mode" gives 5. Any other text keeps MR_XXX[0, 0].
            if (TxtStr == "Flash Mode" || TxtStr == "*Flash Mode") LoadData = 1;
            else if (TxtStr == "Trigger Mode" || TxtStr == "*Trigger Mode") LoadData = 2;
            else if (TxtStr == "Toggle Mode" || TxtStr == "*Toggle Mode") LoadData = 3;
            else if (TxtStr == "Test Mode" || TxtStr == "*Test Mode") LoadData = 4;
            else if (TxtStr == "Continuous Mode" || TxtStr == "*Continuous Mode") LoadData = 5;
            else if (TxtStr == "Continuous Auto Off Mode" || TxtStr == "*Continuous Auto Off Mode") LoadData = 6;
            else if (TxtStr == "Imager Auto Sensing Mode" || TxtStr == "*Imager Auto Sensing Mode") LoadData = 7;
            else if (TxtStr == "Pulse Mode" || TxtStr == "*Pulse Mode") LoadData = 8;
            else if (TxtStr == "Serial Trigger Mode" || TxtStr == "*Serial Trigger Mode") LoadData = 9;
            else if (TxtStr == "Infrared Auto Sensing Mode" || TxtStr == "*Infrared Auto Sensing Mode") LoadData = 10;
            else if (TxtStr == "Multiple Mode" || TxtStr == "*Multiple Mode") LoadData = 11;
            else LoadData = OBJ_Parameter.MR_XXX[0, 0];

            return LoadData;
        } // Next Swap_ReadingMode

        /// <summary>
        /// Swap_InfraredRange
        /// </summary>
        byte Swap_InfraredRange(string TxtStr)
        {
            byte LoadData = 0;
            // Codes start at 49 with no 48 case. Both "Far" and "Long" give 51, so either label
            // sets the same byte. Any other text keeps MG_XXX[0, 23].
            if (TxtStr == "Near" || TxtStr == "*Near") LoadData = 49;
            else if (TxtStr == "Middle" || TxtStr == "*Middle") LoadData = 50;
            else if (TxtStr == "Far" || TxtStr == "*Far") LoadData = 51;
            else if (TxtStr == "Long" || TxtStr == "*Long") LoadData = 51;
            else LoadData = OBJ_Parameter.MG_XXX[0, 23];

            return LoadData;
        } // Next Swap_InfraredRange

        /// <summary>
        /// Swap_BeepTone
        /// </summary>
        byte Swap_BeepTone(string TxtStr)
        {
            byte LoadData = 0;
            // "Beep Off" is 48, then Medium, High and Low take 49–51 in that order, not in pitch
            // order. The fallback is MT_XXX[0, 0].
            if (TxtStr == "Beep Off" || TxtStr == "*Beep Off") LoadData = 48;  // 0
            else if (TxtStr == "Beep Medium" || TxtStr == "*Beep Medium") LoadData = 49;  // 1
            else if (TxtStr == "Beep High" || TxtStr == "*Beep High") LoadData = 50;  // 2
            else if (TxtStr == "Beep Low" || TxtStr == "*Beep Low") LoadData = 51;  // 3
            else LoadData = OBJ_Parameter.MT_XXX[0, 0];

            return LoadData;
        } // Next Swap_BeepTone

        /// <summary>
        /// Maps the four beep behaviours to ASCII '0'–'3' and falls back to the stored MG_XXX[0,
        /// 8].
        /// </summary>
        byte Swap_BeepMode(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Mute" || TxtStr == "*Mute") LoadData = 48;  // 0
            else if (TxtStr == "Standard" || TxtStr == "*Standard") LoadData = 49;  // 1
            else if (TxtStr == "Warning Beep Only" || TxtStr == "*Warning Beep Only") LoadData = 50;  // 2
            else if (TxtStr == "No Power Up Beep" || TxtStr == "*No Power Up Beep") LoadData = 51;  // 3
            else LoadData = OBJ_Parameter.MG_XXX[0, 8];

            return LoadData;
        } // Next Swap_BeepMode

        /// <summary>
        /// Fifteen labels collapse onto six codes, 48–53. For example, "Disable All", "Disable" and
        /// "West European Latin" all give 48, and "UTF-8 (Auto)" and "Shift-JIS (Word)" both give
        /// 51. Any other text keeps MG_XXX[0, 132].
        /// </summary>
        byte Swap_TranscodingOut(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Disable All" || TxtStr == "*Disable All") LoadData = 48;  // 0
            else if (TxtStr == "Disable" || TxtStr == "*Disable") LoadData = 48;  // 0
            else if (TxtStr == "West European Latin" || TxtStr == "*West European Latin") LoadData = 48;  // 0
            else if (TxtStr == "UTF-8 to Unicode (Word)" || TxtStr == "*UTF-8 to Unicode (Word)") LoadData = 49;  // 1
            else if (TxtStr == "UTF-8 (Word)" || TxtStr == "*UTF-8 (Word)") LoadData = 49;  // 1
            else if (TxtStr == "Shift-JIS (Notepad)" || TxtStr == "*Shift-JIS (Notepad)") LoadData = 50;  // 2
            else if (TxtStr == "Shift-JIS (Notepad/Excel)" || TxtStr == "*Shift-JIS (Notepad/Excel)") LoadData = 50;  // 2
            else if (TxtStr == "UTF-8 (Notepad)" || TxtStr == "*UTF-8 (Notepad)") LoadData = 50;  // 2
            else if (TxtStr == "Shift JIS to Unicode (Word)" || TxtStr == "*Shift JIS to Unicode (Word)") LoadData = 51;  // 3
            else if (TxtStr == "Shift-JIS (Word)" || TxtStr == "*Shift-JIS (Word)") LoadData = 51;  // 3
            else if (TxtStr == "UTF-8 (Auto)" || TxtStr == "*UTF-8 (Auto)") LoadData = 51;  // 3
            else if (TxtStr == "Big5 to Unicode (Word)" || TxtStr == "*Big5 to Unicode (Word)") LoadData = 52;  // 4
            else if (TxtStr == "Big5 (Word)" || TxtStr == "*Big5 (Word)") LoadData = 52;  // 4
            else if (TxtStr == "Big5 to Unicode (Notepad)" || TxtStr == "*Big5 to Unicode (Notepad)") LoadData = 53;  // 5
            else if (TxtStr == "Big5 (Notepad/Excel)" || TxtStr == "*Big5 (Notepad/Excel)") LoadData = 53;  // 5
            else LoadData = OBJ_Parameter.MG_XXX[0, 132];

            return LoadData;
        } // Next Swap_TranscodingOut

        /// <summary>
        /// Windows, Linux and Mac map to 48–50, and any other text keeps MT_XXX[0, 43].
        /// </summary>
        byte Swap_HID_OS_Type(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Windows" || TxtStr == "*Windows") LoadData = 48;  // 0
            else if (TxtStr == "Linux" || TxtStr == "*Linux") LoadData = 49;  // 1
            else if (TxtStr == "Mac" || TxtStr == "*Mac") LoadData = 50;  // 2
            else LoadData = OBJ_Parameter.MT_XXX[0, 43];

            return LoadData;
        } // Next Swap_HID_OS_Type

        /// <summary>
        /// "Off" gives 48 here, as it does in Swap_FixedTxt; "Mode-1" and "Mode-2" give 49 and 50.
        /// The fallback is MR_XXX[0, 71].
        /// </summary>
        byte Swap_PickListMode(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Off" || TxtStr == "*Off") LoadData = 48;  // 0
            else if (TxtStr == "Mode-1" || TxtStr == "*Mode-1") LoadData = 49;  // 1
            else if (TxtStr == "Mode-2" || TxtStr == "*Mode-2") LoadData = 50;  // 2
            else LoadData = OBJ_Parameter.MR_XXX[0, 71];

            return LoadData;
        } // Next Swap_PickListMode

        /// <summary>
        /// Seven strategy labels map to 48–54 in the listed order, not by name; "Strategy C2" gives
        /// 53. Any other text keeps MR_XXX[0, 80].
        /// </summary>
        byte Swap_SL10_FLSO(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Strategy T" || TxtStr == "*Strategy T") LoadData = 48;  // 0
            else if (TxtStr == "Strategy H1" || TxtStr == "*Strategy H1") LoadData = 49;  // 1
            else if (TxtStr == "Strategy C" || TxtStr == "*Strategy C") LoadData = 50;  // 2
            else if (TxtStr == "Strategy H2" || TxtStr == "*Strategy H2") LoadData = 51;  // 3   
            else if (TxtStr == "Strategy H3" || TxtStr == "*Strategy H3") LoadData = 52;  // 4
            else if (TxtStr == "Strategy C2" || TxtStr == "*Strategy C2") LoadData = 53;  // 5 
            else if (TxtStr == "Strategy H4" || TxtStr == "*Strategy H4") LoadData = 54;  // 6
            else LoadData = OBJ_Parameter.MR_XXX[0, 80];

            return LoadData;
        } // Next Swap_SL10_FLSO

        /// <summary>
        /// Five region choices map to 48–52, and any other text keeps MR_XXX[0, 81].
        /// </summary>
        byte Swap_SL10_RDO(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "All Regions" || TxtStr == "*All Regions") LoadData = 48;  // 0
            else if (TxtStr == "Central Area" || TxtStr == "*Central Area") LoadData = 49;  // 1
            else if (TxtStr == "Targeting Area" || TxtStr == "*Targeting Area") LoadData = 50;  // 2
            else if (TxtStr == "Vertical Direction" || TxtStr == "*Vertical Direction") LoadData = 51;  // 3   
            else if (TxtStr == "Horizontal Direction" || TxtStr == "*Horizontal Direction") LoadData = 52;  // 4
            else LoadData = OBJ_Parameter.MR_XXX[0, 81];

            return LoadData;
        } // Next Swap_SL10_RDO

        /// <summary>
        /// The fallback reads the three-index table at fixed indices [0, 3, 9]. Swap_FixedTxt, by
        /// contrast, takes those indices from CheckTab_Place and CheckTab_Index.
        /// </summary>
        byte Swap_Code32_LeadingTailing(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Not send all" || TxtStr == "*Not send all") LoadData = 48;  // 0
            else if (TxtStr == "Send Leading" || TxtStr == "*Send Leading") LoadData = 49;  // 1
            else if (TxtStr == "Send Tailing" || TxtStr == "*Send Tailing") LoadData = 50;  // 2
            else if (TxtStr == "All Send" || TxtStr == "*All Send") LoadData = 51;  // 3                        
            else LoadData = OBJ_Parameter.MS_XXX[0, 3, 9];

            return LoadData;
        } // Next Swap_Code32_LeadingTailing

        /// <summary>
        /// The code for three of the four labels depends on OBJ_Parameter.Is2D_N1(), so the same
        /// text can give different bytes depending on that call. "abcd / abcd" always gives 50.
        /// </summary>
        byte Swap_Codabar_StartStop(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "ABCD / ABCD" || TxtStr == "*ABCD / ABCD")
            {
                // For "ABCD / ABCD", a true result gives 48 and a false result gives 49.
                if (OBJ_Parameter.Is2D_N1()) LoadData = 48;
                else LoadData = 49;
            }
            else if (TxtStr == "abcd / abcd" || TxtStr == "*abcd / abcd") LoadData = 50;  // 2
            else if (TxtStr == "ABCD / TN*E" || TxtStr == "*ABCD / TN*E")
            {
                // For "ABCD / TN*E", a true result gives 49 and a false result gives 51.
                if (OBJ_Parameter.Is2D_N1()) LoadData = 49;
                else LoadData = 51;
            }
            else if (TxtStr == "abcd / tn*e" || TxtStr == "*abcd / tn*e")
            {
                // For "abcd / tn*e", a true result gives 51 and a false result gives 52. Any other
                // text keeps MS_XXX[0, 5, 8].
                if (OBJ_Parameter.Is2D_N1()) LoadData = 51;
                else LoadData = 52;
            }
            else LoadData = OBJ_Parameter.MS_XXX[0, 5, 8];

            return LoadData;
        } // Next Swap_Codabar_StartStop

        /// <summary>
        /// Six check-digit modes map to 48–53. Unlike the other methods, the fallback runs as a
        /// separate test after the chain, not as its final else.
        /// </summary>
        byte Swap_C11_CheckMode(string TxtStr)
        {
            byte LoadData = 0;
            if (TxtStr == "Disable CDV" || TxtStr == "*Disable CDV") LoadData = 48;  // 0
            else if (TxtStr == "Single Check MOD11" || TxtStr == "*Single Check MOD11") LoadData = 49;  // 1
            else if (TxtStr == "Double Check MOD11" || TxtStr == "*Double Check MOD11") LoadData = 50;  // 2
            else if (TxtStr == "Two char Check MOD11/MOD9" || TxtStr == "*Two char Check MOD11/MOD9") LoadData = 51;  // 3
            else if (TxtStr == "One/Two char Check MOD11" || TxtStr == "*One/Two char Check MOD11") LoadData = 52;  // 4
            else if (TxtStr == "One/Two char Check MOD11/MOD9" || TxtStr == "*One/Two char Check MOD11/MOD9") LoadData = 53;  // 5
            // Every matched label sets a non-zero code, so LoadData is still 0 only when nothing
            // matched. Only then is the stored MS_XXX[0, 15, 8] used.
            if (LoadData == 0) LoadData = OBJ_Parameter.MS_XXX[0, 15, 8];

            return LoadData;
        } // Next Swap_C11_CheckMode        

    } // Next class
} // Next NameSpace
