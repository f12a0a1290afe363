using System;
using System.Linq;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The setting dialogs a list row opens: the scan type / GTIN choice, the UHF hex entry, the
    /// special keyboard, date and time (table and UHF clock), the memory format and the EAN-13
    /// prefixes. Each job edits a row of the "New" line as after a scanner read; OK shows the new
    /// value flagged as changed, closing the dialog keeps the old one.
    /// </summary>
    public class BrideToSettingDialogsTests : BrideToSession
    {
        /// <summary>UHF_Function (internal): the reader's values, row 1 current, row 0 as read.</summary>
        private static readonly Type Uhf = typeof(Main_ZALRIVO).Assembly.GetType("BrideTo.UHF_Function");
        private static byte[,] UhfTable => (byte[,])Uhf.GetField("UHF_XXX").GetValue(null);

        public BrideToSettingDialogsTests()
        {
            Array.Clear(UhfTable, 0, UhfTable.Length);
            Array.Clear(MyParameter.BarcodeSetTable, 0, MyParameter.BarcodeSetTable.Length);
            MyParameter.ProgramPlace = Paths.Run;
        }

        /// <summary>BrideTo started; the list compares the working row with the scanner's read (row 1).</summary>
        private Main_ZALRIVO StartRead()
        {
            var m = Start();
            MyParameter.CheckTableState = 1;
            return m;
        }

        /// <summary>Items the scanner has and reported with these values (rows 4, 1 and 3).</summary>
        private static void Has(byte[,] t, int place, params byte[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                t[4, place + i] = 1;
                t[1, place + i] = t[3, place + i] = values[i];
            }
        }

        private static void Has(byte[,,] t, int group, int place, params byte[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                t[4, group, place + i] = 1;
                t[1, group, place + i] = t[3, group, place + i] = values[i];
            }
        }

        private static string Value(Main_ZALRIVO m, string row) => Row(m, row).SubItems[1].Text;
        private static bool Changed(Main_ZALRIVO m, string row) => Row(m, row).ImageIndex == 3;

        /// <summary>The dialog of type T is answered by act, then OK is clicked.</summary>
        private void Ok(string type, string ok, Action<Form> act) => On(type, f => { act(f); F<Button>(f, ok).PerformClick(); });
        /// <summary>The dialog is changed by act, then closed without OK.</summary>
        private void Cancel(string type, Action<Form> act) => On(type, f => { act(f); f.Close(); });

        private static T Show<T>(T dialog) where T : Form
        {
            dialog.ShowDialog();
            return dialog;
        }

        // ---- the jobs

        [Fact]
        public void ScanModeFlagsAreTickedInTheChoiceDialog()
        {
            var m = StartRead();
            Has(OBJ_Parameter.MR_XXX, 76, 49, 48, 48, 48);
            Select(m, "Usualness/Others");
            Assert.Equal("2D", Value(m, "Scan Mode"));

            Ok("SET_GTIN_Mode", "btn_OK", f =>
            {
                Assert.Equal("Scan Mode", f.Text);
                Assert.Equal(new[] { true, false, false, false }, F<CheckBox[]>(f, "ckb_Item").Select(c => c.Checked));
                F<CheckBox[]>(f, "ckb_Item")[1].Checked = true;
            });
            Edit(m, "Scan Mode");
            Assert.Equal("2D + HF", Value(m, "Scan Mode"));
            Assert.True(Changed(m, "Scan Mode"));

            Cancel("SET_GTIN_Mode", f => F<CheckBox[]>(f, "ckb_Item")[0].Checked = false);
            Edit(m, "Scan Mode");
            Assert.Equal("2D + HF", Value(m, "Scan Mode"));
            Assert.Equal(new[] { "SET_GTIN_Mode", "SET_GTIN_Mode" }, seen.Skip(1));
        }

        [Fact]
        public void UhfAddressIsTypedInHex()
        {
            var m = StartRead();
            MyParameter.Is_Run_UHF = true;
            UhfTable[1, 219] = 1;                       // embedded data on
            UhfTable[1, 217] = 0x02;                    // read address 00000002
            Uhf.GetMethod("LoadTabsD").Invoke(null, null);
            Call(m, "Reforming_TreeView");
            Select(m, "UHF Settings/Embedded");
            Assert.Equal("00000002", Value(m, "Embedded Read Address"));

            Ok("Set_WinHexTxt", "btn_OK", f =>
            {
                Assert.Equal("00000002", F<TextBox>(f, "txt_Hex").Text);
                Assert.Equal(8, F<TextBox>(f, "txt_Hex").MaxLength);
                F<TextBox>(f, "txt_Hex").Text = "1A2B";
            });
            Edit(m, "Embedded Read Address");
            Assert.Equal("00001A2B", Value(m, "Embedded Read Address"));
            Assert.True(Changed(m, "Embedded Read Address"));

            Cancel("Set_WinHexTxt", f => F<TextBox>(f, "txt_Hex").Text = "FFFF");
            Edit(m, "Embedded Read Address");
            Assert.Equal("00001A2B", Value(m, "Embedded Read Address"));
        }

        [Fact]
        public void PreambleKeysAndCharactersComeFromTheSpecialKeyboard()
        {
            var m = StartRead();
            MyParameter.O_IsEuropeType = 2;
            Has(OBJ_Parameter.MG_XXX, 55, 1, 0x80, 0xE7);           // one entry: the Enter key
            Select(m, "Usualness/Interfaces Format");
            Assert.Equal("[Enter]", Value(m, "Preamble"));

            Ok("SpeciallKeyboard", "btn_OK", f =>
            {
                Assert.Equal("Special Keyboard - Preamble", f.Text);
                Assert.Equal(new[] { "Enter" }, F<ListBox>(f, "lst_Data").Items.Cast<string>());
                F<TextBox>(f, "txt_Char").Text = "A";
                F<Button>(f, "btn_Add").PerformClick();
                F<ListBox>(f, "lst_Keys").SelectedItem = "Tab";
                Call(f, "lst_Keys_DoubleClick", null, EventArgs.Empty);
            });
            Edit(m, "Preamble");
            Assert.Equal("[Enter][41 A][Tab]", Value(m, "Preamble"));
            Assert.True(Changed(m, "Preamble"));

            Cancel("SpeciallKeyboard", f => F<Button>(f, "btn_Clear").PerformClick());
            Edit(m, "Preamble");
            Assert.Equal("[Enter][41 A][Tab]", Value(m, "Preamble"));
        }

        [Fact]
        public void MemoryModeDateAndTimeIsPicked()
        {
            var m = StartRead();
            Has(OBJ_Parameter.MG_XXX, 0, 8);                        // Memory Mode
            Has(OBJ_Parameter.MT_XXX, 14, "240102030405".Select(c => (byte)c).ToArray());
            Select(m, "Usualness/Others");
            Assert.Equal("2024/01/02 03:04:05", Value(m, "Date & Time"));

            Ok("SET_DateTime", "btn_OK", f =>
            {
                Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), F<DateTimePicker>(f, "dtp_DateTime").Value);
                F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2025, 6, 7, 8, 9, 10);
            });
            Edit(m, "Date & Time");
            Assert.Equal("2025/06/07 08:09:10", Value(m, "Date & Time"));
            Assert.True(Changed(m, "Date & Time"));

            Cancel("SET_DateTime", f => F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2030, 1, 1));
            Edit(m, "Date & Time");
            Assert.Equal("2025/06/07 08:09:10", Value(m, "Date & Time"));
        }

        /// <summary>
        /// "Set Sys Time" hands the picked time to UHF_Function as the seven BCD bytes of the
        /// reader's clock frame (sending it is the reader link's part; no reader answers here).
        /// </summary>
        [Fact]
        public void UhfClockTimeIsHandedToTheReaderFunctions()
        {
            var m = StartRead();
            MyParameter.Is_Run_UHF = true;
            Call(m, "Reforming_TreeView");
            Select(m, "UHF Settings");
            Ok("SET_DateTime", "btn_OK", f => F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2025, 6, 7, 8, 9, 10));
            Edit(m, "Set Sys Time");
            Assert.Equal("20250607080910", MyParameter.SendOrder);

            Cancel("SET_DateTime", f => F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2030, 1, 1));
            Edit(m, "Set Sys Time");
            Assert.Equal("", MyParameter.SendOrder);
            Assert.Equal(new[] { "SET_DateTime", "SET_DateTime" }, seen.Skip(1));
        }

        [Fact]
        public void MemoryOutputFormatIsEditedInTheMemoryDialog()
        {
            var m = StartRead();
            Has(OBJ_Parameter.MG_XXX, 0, 8);
            Has(OBJ_Parameter.MG_XXX, 39, MyParameter.MF_DMY_Slash, MyParameter.MF_Time_HHMMSS, (byte)',', 2, 49, 52);
            Select(m, "Usualness/Interfaces Format");
            Assert.Equal("Item No.,Barcode Data,", Value(m, " Data Format"));

            Ok("SET_Memory", "btn_OK_Save", f =>
            {
                Assert.Equal("DD/MM/YYYY", F<ComboBox>(f, "cb_Date").Text);
                Assert.Equal("Barcode Data", F<ComboBox>(f, "cb_Sequence2").Text);
                F<ComboBox>(f, "cb_Sequence3").SelectedItem = "Qty";
                F<ComboBox>(f, "cb_Time").SelectedItem = "HH:MM";
            });
            Edit(m, " Data Format");
            Assert.Equal("Item No.,Barcode Data,Qty,", Value(m, " Data Format"));
            Assert.Equal("HH:MM", Value(m, " Time format"));
            Assert.True(Changed(m, " Data Format"));

            Cancel("SET_Memory", f => F<ComboBox>(f, "cb_Sequence1").SelectedIndex = 0);
            Edit(m, " Date format");
            Assert.Equal("Item No.,Barcode Data,Qty,", Value(m, " Data Format"));
        }

        [Fact]
        public void Ean13PrefixesAreTickedInTheCodeTypeDialog()
        {
            var m = StartRead();
            MyParameter.M_EzU_Vers = "N1";
            Has(OBJ_Parameter.MS_XXX, 21, 0, 49);
            Has(OBJ_Parameter.MS_XXX, 21, 12, 0, 0x01);             // prefix 290
            var tree = Tree(m).Nodes.Cast<TreeNode>().Single(n => n.Text == "Symbologies").Nodes[0];
            Tree(m).SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "UPC/EAN Code");
            Application.DoEvents();
            Assert.Equal("290,", Value(m, "EAN-13 Beginning xxx required affixation"));

            On("SET_CodeType", f =>
            {
                var boxes = F<CheckBox[]>(f, "ObjBarcode");
                Assert.True(boxes[0].Checked);
                Assert.Equal("978", boxes[5].Text);
                Assert.False(boxes[7].Visible);
                boxes[5].Checked = true;
                Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
            });
            Edit(m, "EAN-13 Beginning xxx required affixation");
            Assert.Equal("290,978,", Value(m, "EAN-13 Beginning xxx required affixation"));
            Assert.True(Changed(m, "EAN-13 Beginning xxx required affixation"));

            Cancel("SET_CodeType", f => F<CheckBox[]>(f, "ObjBarcode")[0].Checked = false);
            Edit(m, "EAN-13 Beginning xxx required affixation");
            Assert.Equal("290,978,", Value(m, "EAN-13 Beginning xxx required affixation"));
        }

        // ---- rules the dialogs rest on

        /// <summary>Every key of the key table and every printable character reads back to its byte.</summary>
        [Fact]
        public void KeysAndCharactersReadBackFromTheirSymbols()
        {
            for (int b = 0x20; b < 0x7F; b++) Assert.Equal(b, MyParameter.SymbolSwapByte(MyParameter.CharSwapSymbol((byte)b)));
            for (int b = 0xD0; b <= 0xF3; b++) Assert.Equal(b, MyParameter.SymbolSwapByte(MyParameter.CharSwapSymbol((byte)b)));
            Assert.Equal(0, MyParameter.SymbolSwapByte(""));
            Assert.Equal(0xFF, MyParameter.SymbolSwapByte("Enter2"));
        }

        /// <summary>
        /// The special keyboard's other layouts on the "New" line: counted single bytes (no
        /// European code page) up to the item's room, and a symbology's insert character, one
        /// byte without a count.
        /// </summary>
        [Fact]
        public void SpecialKeyboardKeepsEachTablesLayoutAndRoom()
        {
            MyParameter.Check_Tab_Num = MyParameter.TabSelect_MG;
            MyParameter.CheckTab_Place = 89;                        // Postamble
            MyParameter.ItemPlaceLen = 16;
            OBJ_Parameter.MG_XXX[3, 88] = 1;
            OBJ_Parameter.MG_XXX[3, 89] = 0xDC;                     // Home
            OBJ_Parameter.MG_XXX[3, 90] = 0x33;                     // past the count: cleared
            Ok("SpeciallKeyboard", "btn_OK", f =>
            {
                Assert.Equal(new[] { "Home" }, F<ListBox>(f, "lst_Data").Items.Cast<string>());
                for (int i = 0; i < 20; i++)
                {
                    F<TextBox>(f, "txt_Char").Text = "x";
                    F<Button>(f, "btn_Add").PerformClick();
                }
                F<ListBox>(f, "lst_Data").SelectedIndex = 0;
                F<Button>(f, "btn_Delete").PerformClick();
            });
            Show(new SpeciallKeyboard(2));
            Assert.Equal(15, OBJ_Parameter.MG_XXX[3, 88]);
            Assert.Equal(Enumerable.Repeat((byte)'x', 15).Concat(new byte[] { 0 }),
                Enumerable.Range(89, 16).Select(i => OBJ_Parameter.MG_XXX[3, i]));

            MyParameter.Check_Tab_Num = MyParameter.TabSelect_MS;
            MyParameter.CheckTab_Place = 6;                         // ABC-Codabar insert character
            MyParameter.CheckTab_Index = 13;
            MyParameter.ItemPlaceLen = 1;
            OBJ_Parameter.MS_XXX[3, 6, 12] = 0x31;
            Ok("SpeciallKeyboard", "btn_OK", f =>
            {
                Assert.Empty(F<ListBox>(f, "lst_Data").Items);
                F<TextBox>(f, "txt_Char").Text = "$";
                F<Button>(f, "btn_Add").PerformClick();
                F<Button>(f, "btn_Add").PerformClick();     // the box is empty now: nothing
            });
            Show(new SpeciallKeyboard(2));
            Assert.Equal(new byte[] { 0x31, (byte)'$', 0 }, new[] { OBJ_Parameter.MS_XXX[3, 6, 12], OBJ_Parameter.MS_XXX[3, 6, 13], OBJ_Parameter.MS_XXX[3, 6, 14] });
        }

        /// <summary>
        /// Filter data longer than 30 bytes keeps its count of hex digits before it, an odd count
        /// included, and clears what the shorter value leaves; only hex digits can be typed.
        /// </summary>
        [Fact]
        public void UhfFilterDataKeepsItsDigitCount()
        {
            MyParameter.CheckTab_Place = 85;                        // Filter Normal Data1
            MyParameter.ItemPlaceLen = 62;
            UhfTable[1, 84] = 6;
            UhfTable[1, 85] = 0x12;
            UhfTable[1, 86] = 0x34;
            UhfTable[1, 87] = 0x56;
            Ok("Set_WinHexTxt", "btn_OK", f =>
            {
                var box = F<TextBox>(f, "txt_Hex");
                Assert.Equal("123456", box.Text);
                Assert.Equal(124, box.MaxLength);
                var keys = "aG9".Select(c => { var e = new KeyPressEventArgs(c); Call(f, "txt_Hex_KeyPress", box, e); return e.Handled; });
                Assert.Equal(new[] { false, true, false }, keys);
                box.Text = "ABCDE";
            });
            Show(new Set_WinHexTxt("Filter Normal Data1 (Max 62 bytes)"));
            Assert.Equal(new byte[] { 5, 0xAB, 0xCD, 0xE0, 0 }, Enumerable.Range(84, 5).Select(i => UhfTable[1, i]));
            Assert.Equal("ABCDE", Uhf.GetMethod("Show_UHF_M_Address").Invoke(null, new object[] { (short)85, (byte)61 }));
        }

        /// <summary>Scan Type with the range "1~3" is one choice of three: a click clears the others.</summary>
        [Fact]
        public void ScanTypeIsOneOfThreeChoices()
        {
            MyParameter.bRunType = 101;
            MyParameter.CheckTab_Place = 76;
            OBJ_Parameter.Range_MR_XXX[76] = "1~3";
            OBJ_Parameter.MR_XXX[3, 76] = 49;
            OBJ_Parameter.MR_XXX[3, 77] = 7;
            Ok("SET_GTIN_Mode", "btn_OK", f =>
            {
                var boxes = F<CheckBox[]>(f, "ckb_Item");
                Assert.Equal(new[] { "Decode", "RFID", "Both" }, boxes.Select(c => c.Text));
                Assert.True(boxes[0].Checked);
                Call(boxes[2], "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { false, false, true }, boxes.Select(c => c.Checked));
            });
            Show(new SET_GTIN_Mode("Scan Type"));
            Assert.Equal(new byte[] { 51, 7 }, new[] { OBJ_Parameter.MR_XXX[3, 76], OBJ_Parameter.MR_XXX[3, 77] });
        }

        /// <summary>
        /// The older lines' modes (ZALRIVO_Window) edit BarcodeSetTable at the cells their mapper
        /// names: the GTIN states in bits 4 to 7 of byte 84 beside the Code 128 bits, date and time
        /// at 210, a counted preamble at 106 and a one-byte insert character, and the memory format
        /// at 191 with the list indices as its sequence codes.
        /// </summary>
        [Fact]
        public void OlderLinesModesEditBarcodeSetTableAtTheMappersCells()
        {
            byte[] T(int from, int count) => Enumerable.Range(from, count).Select(i => MyParameter.BarcodeSetTable[3, i]).ToArray();

            MyParameter.bRunType = 100;
            MyParameter.CheckTab_Place = 84;
            MyParameter.BarcodeSetTable[3, 84] = 0x29;             // Code 128 bits 0, 3 and GTIN-16
            Ok("SET_GTIN_Mode", "btn_OK", f =>
            {
                var boxes = F<CheckBox[]>(f, "ckb_Item");
                Assert.Equal(new[] { false, true, false, false }, boxes.Select(c => c.Checked));
                Assert.Same(boxes[2], f.ActiveControl);
                boxes[1].Checked = false;
                boxes[3].Checked = true;
            });
            Show(new SET_GTIN_Mode("GTIN-13(GS1 128/GS1 DataBar) State"));
            Assert.Equal(0x89, MyParameter.BarcodeSetTable[3, 84]);

            MyParameter.CheckTab_Place = 210;
            Ok("SET_DateTime", "btn_OK", f =>
            {
                Assert.True(DateTime.Now - F<DateTimePicker>(f, "dtp_DateTime").Value < TimeSpan.FromMinutes(1));   // no date stored yet
                F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2031, 12, 24, 18, 30, 0);
            });
            Show(new SET_DateTime(1));
            Assert.Equal("311224183000", new string(T(210, 12).Select(b => (char)b).ToArray()));

            MyParameter.CheckTab_Place = 106;                       // Preamble: count at 105, 16 characters
            MyParameter.CheckTab_Index = 16;
            Ok("SpeciallKeyboard", "btn_OK", f =>
            {
                F<ListBox>(f, "lst_Keys").SelectedItem = "F1";
                Call(f, "lst_Keys_DoubleClick", null, EventArgs.Empty);
            });
            Show(new SpeciallKeyboard(1));
            Assert.Equal(new byte[] { 1, 0xD0, 0 }, T(105, 3));
            MyParameter.CheckTab_Place = 15;                        // ABC-Codabar insert character: one byte
            MyParameter.CheckTab_Index = 1;
            Ok("SpeciallKeyboard", "btn_OK", f =>
            {
                F<TextBox>(f, "txt_Char").Text = "#";
                F<Button>(f, "btn_Add").PerformClick();
            });
            Show(new SpeciallKeyboard(1));
            Assert.Equal(new byte[] { 0, (byte)'#', 0 }, T(14, 3));  // no count before it

            MyParameter.BarcodeSetTable[3, 195] = 4;                // Barcode Data
            Ok("SET_Memory", "btn_OK_Save", f => F<ComboBox>(f, "cb_Sequence2").SelectedItem = "Qty");
            Show(new SET_Memory(1));
            Assert.Equal(new byte[] { 2, 4, 5, 0 }, T(194, 4));
        }
    }
}
