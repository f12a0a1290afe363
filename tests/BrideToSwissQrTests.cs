/*
 * Drives the Swiss QR group editing through the main window, the Edit Format dialog, the scanner
 * link and .tfc files, and checks the results in static state that all tests share. That state is
 * the entry lists in MyParameter.Obj_ListBox, their lengths in OrderLen, and the per-group bytes
 * in OBJ_Parameter.SQR_XXX, whose row 3 holds the working values and row 4 marks what the scanner
 * reported. EditQR_Obj.CMD_GroupOrder turns this state into "{MEQgg…}" text, and Chk_rCommand or
 * Chk_GroupOrder parses such text back into it. Because the state is static, it is released both
 * when a test instance is built and when it is disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo's Swiss QR edit groups against the stand-in scanner answering as a Swiss QR scanner:
    /// the Edit Format dialog, Update and Retrieve, Save, Load and Exit; then the group orders,
    /// their characters and the .tfc file.
    /// </summary>
    public class BrideToSwissQrTests : BrideToSession
    {
        /// <summary>
        /// Each test instance owns one device; its Port is what StartConnected links to, and
        /// Dispose disposes it.
        /// </summary>
        readonly Device device = new Device("ScannerStandIn.exe", "MT8205Q-1.0");

        public BrideToSwissQrTests()
        {
            // Clears the editor state an earlier test may have left, so asserts such as
            // Obj_ListBox[0] being null hold.
            EditQR_Obj.ReleaseEdit();
            MyParameter.ProgramPlace = Paths.Run;
        }

        /// <summary>
        /// The session is closed first, then the device it talked to, and last the editor state, so
        /// the next test starts empty.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            device.Dispose();
            EditQR_Obj.ReleaseEdit();
        }

        /// <summary>
        /// Slots can be null after a release, so a slot is created on first use. The index is
        /// (group-1)*6 + (entry-1); for example, group 2 entry 3 is 8 and group 6 entry 1 is 30.
        /// </summary>
        static ListBox Entry(int entry) => MyParameter.Obj_ListBox[entry] ?? (MyParameter.Obj_ListBox[entry] = new ListBox());
        /// <summary>
        /// Expects the slot to exist; reading an entry that was never filled throws.
        /// </summary>
        static string[] Items(int entry) => MyParameter.Obj_ListBox[entry].Items.Cast<object>().Select(o => o.ToString()).ToArray();
        /// <summary>
        /// The process id keeps parallel test runs from sharing a file.
        /// </summary>
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), "sqr-" + Process.GetCurrentProcess().Id + "-" + name);
        static string Value(Main_ZALRIVO m, string row) => Row(m, row).SubItems[1].Text;

        /// <summary>Group 2's third entry: length 27, the QR bill's reference line and a CR; group 1 mode 3.</summary>
        static void SetGroups()
        {
            // Releasing first ensures that only these three values are set; AssertGroups checks
            // the same three after each round trip.
            EditQR_Obj.ReleaseEdit();
            Entry(8).Items.AddRange(new object[] { "L29", "CR" });
            MyParameter.OrderLen[8] = 27;
            OBJ_Parameter.SQR_XXX[3, 1, 0] = (byte)'3';
        }

        static void AssertGroups()
        {
            Assert.Equal(new[] { "L29", "CR" }, Items(8));
            Assert.Equal(27, MyParameter.OrderLen[8]);
            Assert.Equal((byte)'3', OBJ_Parameter.SQR_XXX[3, 1, 0]);
        }

        // ---- the jobs

        [Fact]
        public void EditFormatKeepsTheEditedGroupAndMarksTheSettings()
        {
            // The scanner's answers make the application switch on Is_SwissQR.
            var m = StartConnected(device.Port);
            Assert.True(MyParameter.Is_SwissQR);
            Select(m, MyParameter.LanguageCollectStr[35]);
            On("EditQR_Format", f =>
            {
                // Index 1 is group 2 and index 2 is entry 3, so the added items land in
                // Obj_ListBox[8].
                F<ComboBox>(f, "cmb_Group").SelectedIndex = 1;
                F<ComboBox>(f, "cmb_Entry").SelectedIndex = 2;
                F<ComboBox>(f, "cmb_Mode").SelectedIndex = 2;
                F<NumericUpDown>(f, "nud_Len").Value = 15;
                // The typed space is listed as "Space" and goes out as #20; "All" is written as
                // the closing '>' seen in the expected order below.
                foreach (string item in new[] { "L32-10", " ", "All" })
                {
                    F<ComboBox>(f, "cmb_Item").Text = item;
                    F<Button>(f, "btn_Add").PerformClick();
                }
                F<Button>(f, "btn_OK").PerformClick();
            });
            Edit(m, "Edit Format");
            Assert.Equal(new[] { "L32-10", "Space", "All" }, Items(8));
            Assert.True(MyParameter.blSaveFile);
            // The mode index 2 appears as "R2", and entry 3 carries length 15 followed by its
            // items.
            Assert.Equal("{MEQ02R2;1,0,;2,0,;3,15,L32-10#20>;4,0,;5,0,;6,0,}", EditQR_Obj.CMD_GroupOrder(2));

            // The second pass deletes an item and closes without OK; the list must keep all three
            // items.
            On("EditQR_Format", f =>
            {
                F<ComboBox>(f, "cmb_Group").SelectedIndex = 1;
                F<ComboBox>(f, "cmb_Entry").SelectedIndex = 2;
                Assert.Equal(15, F<NumericUpDown>(f, "nud_Len").Value);
                F<ListBox>(f, "lst_Item").SelectedIndex = 0;
                F<Button>(f, "btn_Delete").PerformClick();
                f.Close();
            });
            Edit(m, "Edit Format");
            Assert.Equal(new[] { "L32-10", "Space", "All" }, Items(8));
            Assert.Equal(new[] { "EditQR_Format", "EditQR_Format" }, seen.Where(s => s == "EditQR_Format"));
        }

        [Fact]
        public void UpdateWritesTheGroupsAndRetrieveReadsThemBack()
        {
            var m = StartConnected(device.Port);
            SetGroups();
            OBJ_Parameter.SQR_XXX[3, 0, 1] = (byte)'4';                     // Use Group 4
            OBJ_Parameter.SQR_XXX[3, 7, 0] = (byte)'/';                     // replace '/' with '-'
            OBJ_Parameter.SQR_XXX[3, 8, 0] = (byte)'-';
            // Answer queues the reply to the confirmation box before the click that opens it.
            Answer("Yes");
            Click(m, "tsmi_Update_Click", "tsmi_Update");
            Assert.Equal(MyParameter.LanguageCollectStr[26] + " : " + MyParameter.LanguageCollectStr[192], F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);

            // Clearing both the editor and the table means every value asserted after Retrieve
            // must come from the scanner.
            EditQR_Obj.ReleaseEdit();
            Array.Clear(OBJ_Parameter.SQR_XXX, 0, OBJ_Parameter.SQR_XXX.Length);
            Answer("Yes");
            Click(m, "tsmi_Read_Click", "tsmi_Read");
            AssertGroups();
            Assert.True(OBJ_Parameter.IsMEQ08());
            Select(m, MyParameter.LanguageCollectStr[35]);
            Assert.Equal("Group 4", Value(m, "Use Group"));
            Assert.Equal("/ -> -", Value(m, "Replace character 1"));
        }

        [Fact]
        public void ExitSavesTheTfcBesideTheSettingsFileLoadReadsItAndTheEditorIsReleased()
        {
            var m = StartConnected(device.Port);
            SetGroups();
            string cmds = Temp("a.cmds"), tfc = Temp("a.tfc");
            try
            {
                // The replies are used in this order: the Yes to saving on exit, then the settings
                // file path, then the .tfc path.
                Answer("Yes");
                AnswerFile(cmds);
                AnswerFile(tfc);
                m.Close();
                Assert.True(m.IsDisposed);
                Assert.Equal(tfc, Settings["QR_TFC_Path"]);
                Assert.Equal(Enumerable.Range(1, 6).Select(g => "{MEQ0" + g + "R"), File.ReadAllLines(tfc).Select(l => l.Substring(0, 7)));
                // Group 2 is written with mode 0, and entry 3 as length 27 with "L29" followed by
                // CR as #0D; no '>' is added because the list has no "All".
                Assert.Contains("{MEQ02R0;1,0,;2,0,;3,27,L29#0D;4,0,;5,0,;6,0,}", File.ReadAllLines(cmds));
                Assert.All(MyParameter.Obj_ListBox, b => Assert.Null(b));

                // Zeroing the mode means AssertGroups can only pass if Open reloads it from the
                // .tfc file.
                OBJ_Parameter.SQR_XXX[3, 1, 0] = 0;
                var n = Start();
                AnswerFile(cmds);
                AnswerFile(tfc);
                Click(n, "tsmi_Open_Click", "tsmi_Open");
                Assert.Equal("BrideTo (Config file, " + cmds + ")", n.Text);
                Assert.Equal(tfc, F<ToolStripStatusLabel>(n, "tssl_PathState").Text);
                AssertGroups();
            }
            finally
            {
                File.Delete(cmds);
                File.Delete(tfc);
            }
        }

        // ---- the rules

        /// <summary>A group write the scanner does not take stops the update before the settings.</summary>
        [Fact]
        public void AGroupWriteNotTakenStopsTheUpdate()
        {
            var m = Start();
            // The link points at a port that does not exist, so the first group write fails, and
            // the status line shows string 218 instead of the success string 192.
            Link("/dev/ttyS-none");
            MyParameter.Is_SwissQR = true;
            Answer("Yes");
            Click(m, "tsmi_Update_Click", "tsmi_Update");
            Assert.Equal(MyParameter.LanguageCollectStr[26] + " : " + " " + MyParameter.LanguageCollectStr[218], F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);
        }

        /// <summary>
        /// Group 0 carries the boot and use group and each group's flags (unset ones as '0'), 1-6
        /// the mode and entries (length 0 without its items), 7 the replace characters as {MEQ08};
        /// each reads back into what made it, marking what the scanner has; the Cloning Mode
        /// sheet's group QR codes carry the same text.
        /// </summary>
        [Fact]
        public void GroupOrdersCarryTheTablesAndTheEntriesAndReadBackTheSame()
        {
            Start();                                                    // the sheet's language texts
            var q = OBJ_Parameter.SQR_XXX;
            Array.Clear(q, 0, q.Length);
            // Worked values: the use group '2' becomes "R0,2" (boot group unset, so '0'), and
            // group 3's flag '1' with character '*' becomes "3,0,1,#2A".
            q[3, 0, 1] = (byte)'2';
            q[3, 3, 2] = (byte)'1';
            q[3, 3, 3] = (byte)'*';
            // Replace pair 3 is CR to space, giving the third pair "#0D,#20" in the {MEQ08} order.
            q[3, 7, 2] = 0x0D;
            q[3, 8, 2] = (byte)' ';
            q[3, 6, 0] = (byte)'1';
            Entry(30).Items.AddRange(new object[] { "L05", "CR", "All" });
            MyParameter.OrderLen[30] = 40;
            // Entry 31 is given an item but no length, so group 6 entry 2 is written as "2,0,"
            // without it.
            Entry(31).Items.Add("L06");
            string[] orders = Enumerable.Range(0, 8).Select(g => EditQR_Obj.CMD_GroupOrder((byte)g)).ToArray();
            Assert.Equal("{MEQ00R0,2;1,0,0,#00;2,0,0,#00;3,0,1,#2A;4,0,0,#00;5,0,0,#00;6,0,0,#00}", orders[0]);
            Assert.Equal("{MEQ01R0;1,0,;2,0,;3,0,;4,0,;5,0,;6,0,}", orders[1]);
            Assert.Equal("{MEQ06R1;1,40,L05#0D>;2,0,;3,0,;4,0,;5,0,;6,0,}", orders[6]);
            Assert.Equal("{MEQ08R#00,#00;#00,#00;#0D,#20}", orders[7]);
            Assert.All(orders, o => Assert.Equal('R', o[6]));

            Array.Clear(q, 0, q.Length);
            EditQR_Obj.ReleaseEdit();
            Assert.False(OBJ_Parameter.IsMEQ08());
            // Result 0 means accepted. Parsing all eight orders refills the table, so generating
            // them again must give the same text.
            Assert.All(orders, o => Assert.Equal(0, new OBJ_OrderCheck().Chk_rCommand(o)));
            Assert.Equal(orders, Enumerable.Range(0, 8).Select(g => EditQR_Obj.CMD_GroupOrder((byte)g)));
            Assert.True(OBJ_Parameter.IsMEQ08());
            Assert.Equal(1, q[4, 3, 3]);
            Assert.Equal(new[] { "L05", "CR", "All" }, Items(30));

            // As a write; the last QR code drawn is group 6's.
            using (var sheet = new BarcodeClone())
            {
                // The sheet draws each group in turn, so the content left behind is group 6's
                // order with 'W' in place of 'R'.
                Call(sheet, "QR_Group", (byte)1);
                Assert.Equal(orders[6].Substring(0, 6) + "W" + orders[6].Substring(7), EditQR_Obj.ContentStr);
            }
        }

        /// <summary>A line that cannot be read is refused whole; write answers are taken or refused.</summary>
        [Fact]
        public void UnreadableGroupLinesAreRefusedWhole()
        {
            string good = "{MEQ01R1;1,3,L01;2,0,;3,0,;4,0,;5,0,;6,0,}";
            // Each line breaks one rule: an entry is missing, mode 4, a one-digit item, length
            // 300, entries out of order, a short group 0 field, a non-hex "#0G", group 07, or a
            // bare "NG".
            foreach (string bad in new[] {
                "{MEQ01R1;1,3,L01;2,0,;3,0,;4,0,;5,0,}", "{MEQ01R4;1,3,L01;2,0,;3,0,;4,0,;5,0,;6,0,}",
                "{MEQ01R1;1,3,L1;2,0,;3,0,;4,0,;5,0,;6,0,}", "{MEQ01R1;1,300,L01;2,0,;3,0,;4,0,;5,0,;6,0,}",
                "{MEQ01R1;2,3,L01;1,0,;3,0,;4,0,;5,0,;6,0,}", "{MEQ00R0,1;1,0,0;2,0,0,#00;3,0,0,#00;4,0,0,#00;5,0,0,#00;6,0,0,#00}",
                "{MEQ08R#00,#00;#00,#0G;#00,#00}", "{MEQ07R#00,#00;#00,#00;#00,#00}", "{MEQ01RNG}" })
                Assert.Equal(0x06, new OBJ_OrderCheck().Chk_rCommand(bad));
            // A refused line leaves no entry or table byte set behind.
            Assert.Null(MyParameter.Obj_ListBox[0]);
            Assert.Equal(0, OBJ_Parameter.SQR_XXX[3, 1, 0] + OBJ_Parameter.SQR_XXX[4, 8, 1]);
            Assert.Equal(0, new OBJ_OrderCheck().Chk_rCommand(good));
            Assert.Equal(new[] { "L01" }, Items(0));
            // Write answers return 0 for OK and 5 for NG.
            Assert.Equal(new byte[] { 0, 5 }, new[] { "{MEQ01WOK}", "{MEQ01WNG}" }.Select(f => new OBJ_OrderCheck().Chk_rCommand(f)));
        }

        /// <summary>
        /// Characters go as "#hh", so ',', ';' and '}' cannot break an order, and come back by
        /// name; "All" closes the list. The dialog lists a typed character by its name and refuses
        /// what names none.
        /// </summary>
        [Fact]
        public void SpecialCharactersGoAsHexAndComeBackByName()
        {
            string[] names = { "CR", "Space", ",", ";", "}", "ESC", "F1", "a" };
            Assert.Equal(new[] { "#0D", "#20", "#2C", "#3B", "#7D", "#1B", "#D0", "#61" }, names.Select(EditQR_Obj.Check_Special));
            // Item codes such as "L32-11" pass through unchanged.
            Assert.Equal("L32-11", EditQR_Obj.Check_Special("L32-11"));
            EditQR_Obj.bwIsOnlyAll = false;
            Assert.Equal("", EditQR_Obj.Check_Special("All"));
            Assert.True(EditQR_Obj.bwIsOnlyAll);

            Entry(0).Items.AddRange(names);
            MyParameter.OrderLen[0] = 9;
            string order = EditQR_Obj.CMD_GroupOrder(1);
            EditQR_Obj.ReleaseEdit();
            // The order is parsed back after a release, so the list must be rebuilt by name from
            // the "#hh" codes alone.
            Assert.Equal(0, EditQR_Obj.Chk_GroupOrder(order));
            Assert.Equal(names, Items(0));

            using (var f = new EditQR_Format())
            {
                // A typed tab is listed as "HT" and "Enter" is kept; "xyz", the empty text and
                // "L32-99" add nothing.
                foreach (string typed in new[] { "\t", "Enter", "xyz", "", "L32-99" })
                {
                    F<ComboBox>(f, "cmb_Item").Text = typed;
                    Call(f, "btn_Add_Click", null, EventArgs.Empty);
                }
                Assert.Equal(names.Concat(new[] { "HT", "Enter" }), F<ListBox>(f, "lst_Item").Items.Cast<object>());
            }
        }

        /// <summary>
        /// A .tfc file holds groups 1-6 and loads back, passing over lines it cannot read; on the
        /// older lines a group's mode is the number in BarcodeSetTable.
        /// </summary>
        [Fact]
        public void TfcFileLoadsBackItsGroups()
        {
            string tfc = Temp("b.tfc");
            try
            {
                SetGroups();
                // One line is written per group, 1 to 6.
                EditQR_Obj.Edit_Save_Group(tfc);
                string[] lines = File.ReadAllLines(tfc);
                Assert.Equal(6, lines.Length);
                EditQR_Obj.ReleaseEdit();
                OBJ_Parameter.SQR_XXX[3, 1, 0] = 0;
                EditQR_Obj.Edit_Load_Group(tfc);
                AssertGroups();

                // The "group 2" line cannot be read and is passed over. The third line is group
                // 2's saved order with L29 changed to L30, so it still loads.
                File.WriteAllLines(tfc, new[] { "{MEQ01R2;1,0,;2,0,;3,0,;4,0,;5,0,;6,0,}", "group 2", lines[1].Replace("L29", "L30") });
                // With line type 8, group 1's mode '2' goes to BarcodeSetTable cell 506 as the
                // number 2.
                Settings["Run_LineType"] = (byte)8;
                EditQR_Obj.Edit_Load_Group(tfc);
                Assert.Equal(2, MyParameter.BarcodeSetTable[3, 506]);
                Assert.Equal("{MEQ01R2;", EditQR_Obj.CMD_GroupOrder(1).Substring(0, 9));
                Assert.Equal(new[] { "L30", "CR" }, Items(8));
            }
            finally
            {
                File.Delete(tfc);
                // The cell is static, so it is reset for later tests.
                MyParameter.BarcodeSetTable[3, 506] = 0;
            }
        }
    }
}
