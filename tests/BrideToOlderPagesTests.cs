/*
 * Tests BrideTo's main window on the older machine types. Each test starts a window, picks a type
 * in its type box, selects pages of the tree and opens row editors through the session helpers,
 * then checks two things: the bytes in row 3 of BarcodeSetTable (read through Cell) and the text
 * the list shows (read through Value). The editors are driven through the shared MyParameter
 * controls (ObjComboBox, ObjTextBox, the numeric boxes) or through dialogs answered with On. A
 * page must be selected before a row on it can be edited, and an older type must be chosen before
 * its pages exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo on the older lines (every machine type but "New"): their pages built by T_L_ViewObj
    /// from BarcodeSetTable, the editors ZALRIVO_Window opens on them, and .zalrivo files.
    /// </summary>
    public class BrideToOlderPagesTests : BrideToSession
    {
        /// <summary>
        /// Seven older types; "New" is left out, so EachPage never visits the newer line.
        /// </summary>
        static readonly string[] OlderTypes = { "General", "SBR Laser", "Bi-color", "CCD", "Wireless", "Infrared", "2D Imager" };
        /// <summary>
        /// Deleted by both the constructor and Dispose, so no test finds a file left by another.
        /// </summary>
        static readonly string File1 = Path.Combine(Paths.Run, "older-pages.zalrivo");

        public BrideToOlderPagesTests() { File.Delete(File1); }
        public override void Dispose()
        {
            base.Dispose();
            File.Delete(File1);
        }

        /// <summary>Picks the machine type in the type box, as the user does.</summary>
        static void Choose(Main_ZALRIVO m, string type)
        {
            F<ToolStripComboBox>(m, "tscb_MachineType").SelectedItem = type;
            // Lets the selection-change handlers run, so the tree and row 3 reflect the new type
            // before the caller reads them.
            Application.DoEvents();
        }

        static List<TreeNode> Leaves(Main_ZALRIVO m)
        {
            var leaves = new List<TreeNode>();
            // Declared null first so that the lambda can call itself through the variable.
            Action<TreeNodeCollection> walk = null;
            // Only nodes without children are collected, depth first, so parent headings are never
            // selected as pages.
            walk = ns => { foreach (TreeNode n in ns) { if (n.Nodes.Count == 0) leaves.Add(n); walk(n.Nodes); } };
            walk(Tree(m).Nodes);
            return leaves;
        }

        /// <summary>Chooses each older machine type and selects each page of its tree in turn.</summary>
        static void EachPage(Main_ZALRIVO m, Action<string, TreeNode> act)
        {
            foreach (var type in OlderTypes)
            {
                Choose(m, type);
                foreach (var n in Leaves(m))
                {
                    // Selecting the node is what fills the list, so act always sees that page's
                    // rows.
                    Tree(m).SelectedNode = n;
                    act(type, n);
                }
            }
        }

        static string Value(Main_ZALRIVO m, string name) => Row(m, name).SubItems[1].Text;
        /// <summary>
        /// Row 3 is the working row the pages edit and the files save; rows 0 and 1 are only
        /// compared against it.
        /// </summary>
        static byte Cell(int place) => MyParameter.BarcodeSetTable[3, place];

        /// <summary>Picks an item in the open drop-down, as a mouse pick does (it commits and closes).</summary>
        static void Pick(string item)
        {
            MyParameter.ObjComboBox.SelectedItem = item;
            // Two passes of the message loop, one for the pick to commit and one for the drop-down
            // to close, before the list is read.
            Application.DoEvents();
            Application.DoEvents();
        }

        // ---- the jobs

        [Fact]
        public void ChoosingAnOlderMachineTypeStartsFromItsDefaultsAndShowsItsPages()
        {
            var m = Start();
            EachPage(m, (type, n) =>
            {
                // The first page of the first group is reached right after the type is chosen, so
                // it is where the fresh defaults can be checked.
                if (n.Index == 0 && n.Parent.Index == 0)
                {
                    Assert.Equal(type, Settings["Run_LineMode"]);
                    // All 515 cells of the working row must equal row 0 at that point.
                    for (int i = 0; i < 515; i++) Assert.Equal(MyParameter.BarcodeSetTable[0, i], Cell(i));
                }
                // Pages under Data Editing may be empty, except Format Setting, which always has
                // rows.
                if (n.Parent.Text != "Data Editing" || n.Text == "Format Setting")
                    Assert.True(List(m).Items.Count > 0, type + ": " + n.FullPath);
            });
            Select(m, "Usualness/Interfaces Mode");
            Assert.Equal("Interface,iOS Hotkey,Power-off Timeout (mm:ss),BT-ID,ACK / NAK,Flow Control Timeout,BCC Character,Interblock Delay,Intercharacter Delay,Terminator",
                string.Join(",", List(m).Items.Cast<ListViewItem>().Select(i => i.Text)));
            Assert.Equal("Wireless Scanner", Value(m, "BT-ID"));
            Select(m, "Symbologies/PDF417 & MicroPDF417");
            Assert.Equal(new[] { "Enable", "1", "2750", "", "Disable" }, List(m).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            Choose(m, "CCD");
            Select(m, "Usualness/Interfaces Mode");
            Assert.Equal(new[] { "PC - AT", "RS-232", "38400 bps", "8 bits", "None", "1 stop bit" },
                List(m).Items.Cast<ListViewItem>().Take(6).Select(i => i.SubItems[1].Text));
            Edit(m, "Baud Rate");
            Pick("*9600 bps");
            // "No" declines saving the baud-rate change before the type is switched.
            Answer("No");                                  // the offer to save the change
            Choose(m, "General");
            // Switching type with an unsaved edit must raise a message box first.
            Assert.Equal("MessageBoxForm", seen.Last());
            Choose(m, "CCD");
            // After returning to CCD, the test expects byte 142 to read 22.
            Assert.Equal(22, Cell(142));
        }

        [Fact]
        public void DoubleClickOrEnterOpensTheRowsEditorAndTheListShowsTheNewValue()
        {
            var m = Start();
            Choose(m, "General");
            Select(m, "Usualness/Reading Opteration");
            Edit(m, "Reading Mode");
            Pick("Toggle Mode");
            // Toggle Mode is stored as 3 in byte 150.
            Assert.Equal(3, Cell(150));
            Assert.Equal("Toggle Mode", Value(m, "Reading Mode"));
            // Image index 3 marks a row whose value was changed; the same check recurs for the
            // replace rule below.
            Assert.Equal(3, Row(m, "Reading Mode").ImageIndex);
            Assert.True(MyParameter.blSaveFile);

            Select(m, "Symbologies/Code 39");
            Row(m, "Set Code ID (Code 39)").Focused = true;
            // Enter on a focused row opens its editor, as a double-click does.
            Key(List(m), '\r');
            MyParameter.ObjTextBox.Text = "A";
            Key(MyParameter.ObjTextBox, '\r');
            Assert.Equal("A", Value(m, "Set Code ID (Code 39)"));
            Edit(m, "Code 39 Length Min");
            Pick("10");
            Assert.Equal("10", Value(m, "Code 39 Length Min"));

            Choose(m, "Wireless");
            Select(m, "Usualness/Interfaces Mode");
            Edit(m, "Power-off Timeout (mm:ss)");
            MyParameter.Obj_NUD_Minute.Value = 2;
            MyParameter.Obj_NUD_Sec.Value = 30;
            MyParameter.Obj_ButtonSave.PerformClick();
            Assert.Equal("02:30", Value(m, "Power-off Timeout (mm:ss)"));

            Choose(m, "2D Imager");
            Select(m, "Symbologies/QR Code & Micro-QR");
            Edit(m, "QR(Micro) Length Max");
            MyParameter.ObjNUD_Int.Value = 2000;
            Key(MyParameter.ObjNUD_Int, '\r');
            // 2000 is 0x07D0, written high byte first: 0x07 in 330 and 0xD0 in 331.
            Assert.Equal(new byte[] { 0x07, 0xD0 }, new[] { Cell(330), Cell(331) });
            Assert.Equal("2000", Value(m, "QR(Micro) Length Max"));
        }

        /// <summary>
        /// Operation > Save (a settings file, in the choice window) writes row 3, a 0 and the
        /// scanner number (517 bytes); Operation > Load puts a file back into row 3, and the next
        /// start on an older line opens the last file.
        /// </summary>
        [Fact]
        public void SaveAndLoadAZalrivoFileAndTheNextStartOpensTheLastOne()
        {
            var m = Start();
            Choose(m, "CCD");
            Select(m, "Usualness/Reading Opteration");
            Edit(m, "Code ID");
            Pick("AIM ID On");
            Choose(0);
            AnswerFile(File1);
            Click(m, "tsmi_Save_Click", "tsmi_Save");
            byte[] saved = File.ReadAllBytes(File1);
            // 515 row bytes, then a 0, then the scanner number.
            Assert.Equal(517, saved.Length);
            // Byte 104 holds the Code ID choice; AIM ID On is stored as 2.
            Assert.Equal(2, saved[104]);
            Assert.Equal(Enumerable.Range(0, 515).Select(Cell), saved.Take(515));
            Assert.Equal(File1, Settings["Sys_BackRunZALRIVO"]);

            Choose(m, "General");
            Choose(m, "CCD");
            Select(m, "Usualness/Reading Opteration");
            // Switching away and back restores the defaults, so the file's value can only come
            // back through Open.
            Assert.Equal("Disable Code ID", Value(m, "Code ID"));
            AnswerFile(File1);
            Click(m, "tsmi_Open_Click", "tsmi_Open");
            Assert.Equal("AIM ID On", Value(m, "Code ID"));
            Assert.Equal(2, MyParameter.CheckTableState);

            MyParameter.blProgramRun = true;
            m.Close();
            MyParameter.blProgramRun = false;
            // The working row is zeroed so that the values checked after the restart can only come
            // from the reopened file.
            for (int i = 0; i < 515; i++) MyParameter.BarcodeSetTable[3, i] = 0;
            var next = Start();
            // The title names the file that was reopened.
            Assert.Equal("BrideTo (Config file, " + File1 + ")", next.Text);
            Assert.Equal(saved.Take(515), Enumerable.Range(0, 515).Select(Cell));
            Select(next, "Usualness/Reading Opteration");
            Assert.Equal("AIM ID On", Value(next, "Code ID"));
        }

        // ---- rules the jobs rest on

        /// <summary>Every row of every page of every older line is one ZALRIVO_Window knows (has an editor).</summary>
        [Fact]
        public void EveryRowOfTheOlderPagesHasAnEditor()
        {
            var m = Start();
            var unknown = new List<string>();
            EachPage(m, (type, n) =>
            {
                foreach (ListViewItem i in List(m).Items)
                    if ((byte)Call(new ZALRIVO_Window(), "CheckTableNumber", i.Text) == 0) unknown.Add(type + ": " + n.FullPath + " / " + i.Text);
            });
            Assert.Equal(new string[0], unknown);
        }

        /// <summary>
        /// A drop-down's value is shown in the form its editor reads back: on every drop-down row
        /// of every older line, the last item picked comes back as that item when the row is
        /// opened again, and Enter then keeps the value.
        /// </summary>
        [Fact]
        public void ADropDownValueShowsAsItsItemAndReadsBack()
        {
            var m = Start();
            var wrong = new List<string>();
            EachPage(m, (type, n) =>
            {
                // The names are copied first because editing a row can rebuild the list while it
                // is being walked.
                foreach (var name in List(m).Items.Cast<ListViewItem>().Select(i => i.Text).ToList())
                {
                    byte editor = (byte)Call(new ZALRIVO_Window(), "CheckTableNumber", name);
                    // Editor numbers 100 and above 150 are skipped as rows this check does not
                    // treat as drop-downs; so is a row that an earlier edit on the page removed.
                    if (editor == 100 || editor > 150 || List(m).Items.Cast<ListViewItem>().All(i => i.Text != name)) continue;
                    Edit(m, name);
                    // The last item is picked so that the value differs from most defaults.
                    string item = MyParameter.ObjComboBox.Items.Cast<string>().Last();
                    Pick(item);
                    string shown = Value(m, name);
                    Edit(m, name);
                    // An item may carry a leading '*', as "*9600 bps" does, so both sides are
                    // compared without it.
                    if (MyParameter.ObjComboBox.Text.TrimStart('*') != item.TrimStart('*')) wrong.Add(type + ": " + name + " [" + item + "] shows [" + shown + "]");
                    Key(MyParameter.ObjComboBox, '\r');
                    Application.DoEvents();
                    // Enter on the unchanged drop-down must leave the shown text as it was.
                    if (Value(m, name) != shown) wrong.Add(type + ": " + name + " [" + shown + "] reads back [" + Value(m, name) + "]");
                }
            });
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
        }

        /// <summary>
        /// Rows edited by a dialog: the enabled format's rows appear, Code Type (SET_CodeType mode
        /// 1), the preamble (SpeciallKeyboard mode 1), the memory format (SET_Memory mode 1) and
        /// the clock (SET_DateTime mode 1) write their bytes and the list shows them, Clear Format
        /// asks and then zeroes the format.
        /// </summary>
        [Fact]
        public void DialogRowsWriteTheirBytesAndTheListShowsThem()
        {
            var m = Start();
            Choose(m, "General");
            Select(m, "Data Editing/Format Setting");
            Edit(m, "Format On / Off");
            Pick("Format 2 On , 1 / 3 Off");
            Edit(m, "F-2 Min Length");
            Pick("5");
            // Format 2 alone on is stored as 2 in byte 256; format 2's minimum length sits at
            // offset 0x10 from 336, byte 352.
            Assert.Equal(new byte[] { 2, 5 }, new[] { Cell(256), Cell(336 + 0x10) });
            Select(m, "Data Editing/Code Type and Output");
            On("SET_CodeType", f =>
            {
                // Checkbox 12 of the barcode array and the UPC-E box together yield the bytes 0x04
                // and 0x10 at 354 and 355.
                F<CheckBox[]>(f, "ObjBarcode")[12].Checked = true;
                F<CheckBox>(f, "ckb_UPCE").Checked = true;
                Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
            });
            Edit(m, "F-2 Code Type");
            Assert.Equal(new byte[] { 0x04, 0x10, 0 }, new[] { Cell(354), Cell(355), Cell(356) });
            Assert.Equal("UPC-E, Code 39", Value(m, "F-2 Code Type"));
            Select(m, "Data Editing/Format Setting");
            Answer("Yes");
            Edit(m, "F-2 Clear Format");
            // Clearing format 2 zeroes its length and code type but leaves the on/off byte at 2.
            Assert.Equal(new byte[] { 2, 0, 0 }, new[] { Cell(256), Cell(336 + 0x10), Cell(355) });

            Select(m, "Usualness/Others");
            On("SpeciallKeyboard", f =>
            {
                F<TextBox>(f, "txt_Char").Text = "A";
                F<Button>(f, "btn_Add").PerformClick();
                F<ListBox>(f, "lst_Keys").SelectedItem = "Enter";
                Call(f, "lst_Keys_DoubleClick", null, EventArgs.Empty);
                F<Button>(f, "btn_OK").PerformClick();
            });
            Edit(m, "Preamble");
            // Byte 105 matches the two keys added, followed by 'A', the byte written for Enter,
            // and a closing 0.
            Assert.Equal(new byte[] { 2, (byte)'A', 0xE7, 0 }, new[] { Cell(105), Cell(106), Cell(107), Cell(108) });
            Assert.Equal("A[Enter]", Value(m, "Preamble"));

            Choose(m, "Wireless");
            Select(m, "Usualness/Interfaces Mode");
            // The date-format row appears only once Memory Mode is the interface.
            Assert.DoesNotContain(List(m).Items.Cast<ListViewItem>(), i => i.Text == " Date format");
            Edit(m, "Interface");
            Pick("Memory Mode");
            On("SET_Memory", f =>
            {
                F<ComboBox>(f, "cb_Date").SelectedItem = "YYYY/MM/DD";
                F<ComboBox>(f, "cb_Sequence5").SelectedItem = "Qty";
                F<Button>(f, "btn_OK_Save").PerformClick();
            });
            Edit(m, " Date format");
            // Choosing Memory Mode and saving the memory dialog writes bytes 140, 191 and 194.
            Assert.Equal(new byte[] { 8, 13, 5 }, new[] { Cell(140), Cell(191), Cell(194) });
            Assert.Equal("YYYY/MM/DD", Value(m, " Date format"));
            Assert.Equal("Item No.,Date,Time,Barcode Data,Qty,", Value(m, " Data Format"));
            // The clock row stays empty until the date-time dialog is saved.
            Assert.Equal("", Value(m, "Date & Time"));
            On("SET_DateTime", f =>
            {
                F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2025, 6, 7, 8, 9, 10);
                F<Button>(f, "btn_OK").PerformClick();
            });
            Edit(m, "Date & Time");
            Assert.Equal("2025/06/07 08:09:10", Value(m, "Date & Time"));
        }

        /// <summary>
        /// WinKeyboard's two uses on the older lines: the two-character terminator of scanner 51
        /// on line 5 (bytes 141 and 139), and an MT820x's replace rules on line 8 (find and
        /// replace bytes), each shown in WinKeyboard's own character names.
        /// </summary>
        [Fact]
        public void WinKeyboardWritesTheTerminatorAndTheReplaceRules()
        {
            var m = Start();
            Choose(m, "Infrared");
            // Scanner 51 on the Infrared line is the case whose terminator takes two characters.
            MyParameter.ScannerNumbers_Tab = 51;
            Select(m, "Usualness/Interfaces Mode");
            On("WinKeyboard", f =>
            {
                F<TextBox>(f, "txt_Input").Text = "[CR][LF]";
                F<Button>(f, "btn_OK").PerformClick();
            });
            Edit(m, "Terminator");
            // The first character goes to byte 141 and the second to 139.
            Assert.Equal(new byte[] { 13, 10 }, new[] { Cell(141), Cell(139) });
            Assert.Equal("[CR][LF]", Value(m, "Terminator"));

            Settings["Run_LineType"] = (byte)8;     // as reading an MT820x leaves it
            MyParameter.ScannerNumbers_Tab = 156;
            MyParameter.IsDT_MEQ = 2;
            // Rebuilds the tree for line type 8, scanner 156, so that the replace-rule page
            // exists.
            Call(m, "Reforming_TreeView");
            Select(m, MyParameter.LanguageCollectStr[35] + "/" + MyParameter.LanguageCollectStr[35]);
            Assert.Equal("Content", Value(m, "Edit Format"));
            On("WinKeyboard", f =>
            {
                F<TextBox>(f, "txt_Input").Text = "A";
                F<TextBox>(f, "txt_Name").Text = "CR";
                F<Button>(f, "btn_OK").PerformClick();
            });
            Edit(m, "Replace character 2");
            // The find character goes to byte 495 and the replacement to 494.
            Assert.Equal(new byte[] { (byte)'A', 13 }, new[] { Cell(495), Cell(494) });
            Assert.Equal("A -> CR", Value(m, "Replace character 2"));
            Assert.Equal(3, Row(m, "Replace character 2").ImageIndex);
        }

        /// <summary>The value texts that the pages and the Cloning Mode sheet share read their bits and bytes.</summary>
        [Fact]
        public void ValueTextsReadTheirBitsAndBytes()
        {
            // Line type 0 is set before the view object is built and read.
            Settings["Run_LineType"] = (byte)0;
            var v = new T_L_ViewObj();
            byte[] text = { (byte)'A', 13, 0xD0, 0x80, 0xFF, (byte)'B' };
            for (int i = 0; i < text.Length; i++) MyParameter.BarcodeSetTable[3, 106 + i] = text[i];
            // Byte 0xD0 shows as [F1] and 0x80 as its hex. Nothing from the 0xFF byte on is shown,
            // so 'B' never appears.
            Assert.Equal("A[CR][F1][0x80]", v.ListStrShow(106, 16));
            // A length of 2 stops after 'A' and CR.
            Assert.Equal("A[CR]", v.ListStrShow(106, 2));
            MyParameter.BarcodeSetTable[3, 311] = 0x0A;
            MyParameter.BarcodeSetTable[3, 312] = 0xBE;
            // The two bytes form 0x0ABE, high byte first: 10 × 256 + 190 = 2750.
            Assert.Equal("2750", v.Swap_Len(311, 2));
            MyParameter.BarcodeSetTable[3, 143] = 0x0A;      // 0 00 010 10: 1 stop bit, Space, 7 bits
            Assert.Equal(new[] { "7 bits", "Space", "1 stop bit" }, new[] { v.Show04Tab143(1), v.Show04Tab143(4), v.Show04Tab143(6) });
            MyParameter.BarcodeSetTable[3, 0] = 0x06;        // bits 2 and 1
            // ConversionBinary and SwapBinary read the same byte 0x06 and give their own texts for
            // its bits.
            Assert.Equal(new[] { "Enable", "Send CD", "Send CD" }, new[] { v.ConversionBinary(0, 1, 3), v.ConversionBinary(0, 2, 1), v.SwapBinary(0, 2, 4) });
            MyParameter.BarcodeSetTable[3, 280] = 6;         // Postnet
            Assert.Equal("Postnet", v.Show07SelectPostal());
            // Show07Check_RunType accepts this 29-character bit string and rejects the 5-character
            // one.
            Assert.True(v.Show07Check_RunType("00000100001001010001110111111"));
            Assert.False(v.Show07Check_RunType("00001"));
        }
    }
}
