/*
 * Drives the BrideTo main window against a scanner process whose port comes from a Device, then
 * calls OBJ_OrderCheck directly with reply frames and positions. Dialog answers (Answer, Choose,
 * AnswerFile, On) are queued before the Click that opens the dialog, because the handler runs to
 * completion while the dialog is up. The tests read and write static state shared with the
 * application: OBJ_Parameter's tables (row 3 working values, row 0 defaults, row 4 presence
 * marks), MyParameter's fields and Settings. The order-check tests feed frames through
 * Chk_rCommand and rebuild orders through Swap_Order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo's "New" line against the stand-in scanner: link settings, start-up read, Retrieve,
    /// Update, Reset, .cmds files and the programs it starts; then OBJ_OrderCheck's rules.
    /// </summary>
    public class BrideToNewLineLinkTests : BrideToSession
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own scanner process and
        /// port.
        /// </summary>
        readonly Device device = new Device("ScannerStandIn.exe");

        public override void Dispose()
        {
            // The session's own cleanup runs first, and only then is the scanner process disposed.
            base.Dispose();
            device.Dispose();
        }

        /// <summary>
        /// Retrieve asks for confirmation, so the "Yes" is queued before the click or the handler
        /// would wait on the dialog.
        /// </summary>
        void Read(Main_ZALRIVO m)
        {
            Answer("Yes");
            Click(m, "tsmi_Read_Click", "tsmi_Read");
        }

        /// <summary>
        /// The list row's second column, which holds the value as shown.
        /// </summary>
        static string Value(Main_ZALRIVO m, string row) => Row(m, row).SubItems[1].Text;
        /// <summary>
        /// The tests treat image index 3 as the mark of a row whose value differs from its default;
        /// Interface is marked after a read and Function Code is not.
        /// </summary>
        static bool Flagged(Main_ZALRIVO m, string row) => Row(m, row).ImageIndex == 3;
        /// <summary>
        /// The process id in the name keeps test runs in separate processes from sharing a file.
        /// </summary>
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), "nll-" + Process.GetCurrentProcess().Id + "-" + name);

        // ---- the jobs

        [Fact]
        public void CommunicationKeepsThePortAndLinkSettingsAndTheReadUsesThem()
        {
            var m = Start();
            object[] listed = null;
            // Runs when the Communication dialog appears: it notes the listed ports, sets port,
            // baud and delay, and saves and closes.
            On("Communication", f =>
            {
                listed = F<ComboBox>(f, "cmb_Comm").Items.Cast<object>().ToArray();
                F<ComboBox>(f, "cmb_Comm").Text = device.Port;
                F<ComboBox>(f, "cmb_BaudRate").Text = "38400";
                F<TextBox>(f, "txt_Delay").Text = "2";
                Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
            });
            Click(m, "tsmi_Communication_Click", "tsmi_Communication");
            Assert.Contains(device.Port, listed);
            // Settings keep the port as text and the baud rate and delay as integers; the boxed
            // values must match in type as well as value.
            Assert.Equal(new object[] { device.Port, 38400, 2 }, new[] { "Sys_rCommPort", "Sys_rBaudrate", "Sys_rDelayRS232" }.Select(n => Settings[n]));
            Assert.Equal("Interface : RS232 , " + device.Port + ",38400,None,8,1", F<ToolStripStatusLabel>(m, "tssl_rMessage").Text);

            // The read must use the saved link, and it must leave the saved port as it is.
            Read(m);
            Assert.Equal("XXX.XXX ", MyParameter.M_EzU_Vers);
            Assert.Equal(device.Port, Settings["Sys_rCommPort"]);
        }

        [Fact]
        public void StartUpReadsAScannerIntoTheTreeAndListOrSaysThereIsNone()
        {
            var m = StartConnected(device.Port);
            // A connected start shows only the Communication dialog and one message box; the
            // status text is added to the failure message for diagnosis.
            Assert.True(seen.SequenceEqual(new[] { "Communication", "MessageBoxForm" }), "seen " + string.Join(", ", seen) + "; status: " + F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);
            Assert.Equal("BrideTo (Connected)", m.Text);
            Assert.False(F<ToolStripComboBox>(m, "tscb_MachineType").Enabled);
            Select(m, "Usualness/Reading Opteration");
            Assert.Equal("Toggle Mode", Value(m, "Reading Mode"));
            // The value is padded on the right, hence TrimEnd before comparing.
            Assert.Equal(" N  o     S  c  a  n  n  e  r", Value(m, "No-Read Message").TrimEnd());

            seen.Clear();
            // A Device made with null gives a port that no scanner answers.
            using (var none = new Device(null))
            {
                Link(none.Port);
                SaveLink();
                var n = Start();
                // Without a scanner the Communication dialog comes up a second time after the
                // message box, and the window still opens, titled Disconnected.
                Assert.Equal(new[] { "Communication", "MessageBoxForm", "Communication" }, seen);
                Assert.True(n.Visible);
                Assert.Equal("BrideTo (Disconnected)", n.Text);
                Assert.Equal(MyParameter.LanguageCollectStr[27] + " : " + " " + MyParameter.LanguageCollectStr[221], F<ToolStripStatusLabel>(n, "tssl_LineMessage").Text);
            }
        }

        [Fact]
        public void RetrieveFillsValuesDefaultsAndRangesAndFlagsChangedRows()
        {
            var m = Start();
            Link(device.Port);
            Read(m);
            Assert.Equal("BrideTo (Connected)", m.Text);
            // The scanner's value, default and range; its reply carries only the items it has.
            Assert.Equal(new byte[] { 5, 6, 1 }, new[] { OBJ_Parameter.MG_XXX[3, 0], OBJ_Parameter.MG_XXX[0, 0], OBJ_Parameter.MG_XXX[4, 0] });
            Assert.Equal("1:4:5", OBJ_Parameter.Range_MG_XXX[0]);
            Assert.Equal(0, OBJ_Parameter.MG_XXX[4, 133]);
            // Of the 85 positions, only these seven are marked as having replied.
            Assert.Equal(new[] { 2, 3, 4, 6, 9, 13, 16 }, Enumerable.Range(0, 85).Where(i => OBJ_Parameter.RunOMT[i] == 1));
            Select(m, "Usualness/Interfaces Format");
            Assert.True(Flagged(m, "Interface"));
            Assert.False(Flagged(m, "Function Code"));
            // An item the reply did not carry gets no list row.
            Assert.DoesNotContain(List(m).Items.Cast<ListViewItem>(), r => r.Text == "SSP Status");
            Select(m, "Symbologies/1D Barcode/Code 39 & Code 32");
            Assert.Equal("48", Value(m, "Code 39 Length Max"));
        }

        [Fact]
        public void UpdateWritesTheEditedValuesAndAReadReturnsThem()
        {
            var m = StartConnected(device.Port);
            Select(m, "Usualness/Reading Opteration");
            Edit(m, "Reading Mode");
            // The current mode is Toggle Mode, so the first other item makes a real change.
            string mode = MyParameter.ObjComboBox.Items.Cast<string>().First(i => !i.Contains("Toggle"));
            MyParameter.ObjComboBox.SelectedItem = mode;
            // Combo items may carry a leading '*', which the list's value column does not show.
            mode = mode.TrimStart('*');
            // Lets the selection handler store the choice in the working row before it is
            // captured.
            Application.DoEvents();
            byte written = OBJ_Parameter.MR_XXX[3, 0];
            Select(m, "Symbologies/1D Barcode/Code 39 & Code 32");
            Edit(m, "Code 39 Length Max");
            MyParameter.ObjNUD_Int.Value = 30;
            // Enter commits the numeric edit to the table.
            Key(MyParameter.ObjNUD_Int, '\r');

            seen.Clear();
            Answer("Yes");
            Click(m, "tsmi_Update_Click", "tsmi_Update");
            // Two message boxes: the confirmation and the result.
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, seen);
            Assert.Equal(MyParameter.LanguageCollectStr[26] + " : " + MyParameter.LanguageCollectStr[192], F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);

            // Zeroing the working value makes the following read the only way the written value
            // can come back.
            OBJ_Parameter.MR_XXX[3, 0] = 0;
            Read(m);
            Assert.Equal(written, OBJ_Parameter.MR_XXX[3, 0]);
            Assert.Equal("30", Value(m, "Code 39 Length Max"));
            Select(m, "Usualness/Reading Opteration");
            Assert.Equal(mode, Value(m, "Reading Mode"));
        }

        /// <summary>The same reads and writes over USB-HID: the stand-in UsbKbLib carries the reports to the stand-in scanner.</summary>
        [Fact]
        public void UsbHidLinkReadsAndWritesTheSettings()
        {
            var m = Start();
            // Interface 1 selects USB-HID; the environment variable tells the HID library which
            // port to use.
            Settings["Sys_rInterface"] = (byte)1;
            Settings["Sys_rDelayUSB"] = 2;
            Environment.SetEnvironmentVariable("USBKB_DEVICE", device.Port);
            Read(m);
            Assert.Equal("BrideTo (Connected)", m.Text);
            Assert.Equal("XXX.XXX ", MyParameter.M_EzU_Vers);
            Select(m, "Symbologies/1D Barcode/Code 39 & Code 32");
            Assert.Equal("48", Value(m, "Code 39 Length Max"));
            Edit(m, "Code 39 Length Max");
            MyParameter.ObjNUD_Int.Value = 30;
            Key(MyParameter.ObjNUD_Int, '\r');

            Answer("Yes");
            Click(m, "tsmi_Update_Click", "tsmi_Update");
            Assert.Equal(MyParameter.LanguageCollectStr[26] + " : " + MyParameter.LanguageCollectStr[192], F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);
            // This edit to 20 is never sent, so the 30 after the read proves the value came from
            // the scanner.
            Edit(m, "Code 39 Length Max");
            MyParameter.ObjNUD_Int.Value = 20;
            Key(MyParameter.ObjNUD_Int, '\r');
            Read(m);
            Assert.Equal("30", Value(m, "Code 39 Length Max"));
            Assert.Equal((byte)1, Settings["Sys_rInterface"]);
        }

        [Fact]
        public void ResetTakesTheScannersDefaultsLocallyOrResetsTheScanner()
        {
            var m = StartConnected(device.Port);
            Select(m, "Usualness/Reading Opteration");
            Assert.True(Flagged(m, "Reading Mode"));
            // The second choice copies the default row into the working row without sending
            // anything, which clears every change mark.
            Choose(1);                                   // the defaults, as the scanner reported them
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(OBJ_Parameter.MR_XXX[0, 0], OBJ_Parameter.MR_XXX[3, 0]);
            Assert.DoesNotContain(List(m).Items.Cast<ListViewItem>(), r => r.ImageIndex == 3);

            // The third choice makes the scanner reset itself; the read then brings its defaults
            // into the working row.
            Choose(2);                                   // the scanner's defaults: {M DEFW}
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Read(m);
            Assert.Equal(OBJ_Parameter.MR_XXX[0, 0], OBJ_Parameter.MR_XXX[3, 0]);
            Assert.DoesNotContain(List(m).Items.Cast<ListViewItem>(), r => r.ImageIndex == 3);
            Assert.Equal(new[] { "Communication", "MessageBoxForm", "SaveParameter", "MessageBoxForm", "SaveParameter", "MessageBoxForm", "MessageBoxForm", "MessageBoxForm" }, seen);
        }

        [Fact]
        public void SaveWritesACmdsFileThatLoadsBack()
        {
            var m = StartConnected(device.Port);
            string cmds = Temp("a.cmds");
            try
            {
                Choose(0);                               // a settings file
                AnswerFile(cmds);
                Click(m, "tsmi_Save_Click", "tsmi_Save");
                string[] lines = File.ReadAllLines(cmds);
                Assert.Equal(7 * 3 + 1, lines.Length);
                Assert.StartsWith("{MGA00?01,1:4:5;", lines[0]);
                Assert.StartsWith("{MGA00*01,6;", lines[7]);
                Assert.StartsWith("{MGA00R01,5;", lines[14]);
                Assert.Equal("{M VERRXXX.XXX }", lines[21]);
                Assert.Equal("Config file, " + cmds, F<ToolStripStatusLabel>(m, "tssl_PathState").Text);

                // Cloned before the tables and version are wiped, so that Open has to restore
                // every value from the file.
                var before = (byte[,])OBJ_Parameter.MR_XXX.Clone();
                OBJ_Parameter.Clear_RunTMx();
                OBJ_Parameter.MR_XXX[3, 0] = OBJ_Parameter.MR_XXX[0, 0] = 0;
                MyParameter.M_EzU_Vers = "";
                AnswerFile(cmds);
                Click(m, "tsmi_Open_Click", "tsmi_Open");
                Assert.Equal(before, OBJ_Parameter.MR_XXX);
                // Position 16 was marked by the start-up read and unmarked by Clear_RunTMx; Open
                // must mark it again.
                Assert.Equal(1, OBJ_Parameter.Check_Run_OMT(16));
                Assert.Equal("XXX.XXX ", MyParameter.M_EzU_Vers);
                Assert.Equal("BrideTo (Config file, " + cmds + ")", m.Text);
            }
            finally { File.Delete(cmds); }
        }

        [Fact]
        public void TestAndFirmwareStartTheirProgramsFromTheRunFolder()
        {
            var m = Start();
            foreach (var (handler, item, exe) in new[] { ("tsmi_TestView_Click", "tsmi_TestView", "SybeVia.exe"), ("tsmi_ProgramFlash_Click", "tsmi_ProgramFlash", "Flash/Uart_Ymode.exe") })
            {
                // Process ids from before the click; only processes that appear afterwards are
                // checked.
                var before = Process.GetProcesses().Select(p => p.Id).ToList();
                // Under Mono the started program is a mono-sgen process without a window title,
                // so the wait for a process named after it ends at once.
                Click(m, handler, item);
                // A process counts if its /proc command line, with backslashes turned to slashes,
                // names the program under the run folder. A process that ends while being read
                // throws IOException and is skipped.
                var started = Process.GetProcesses().Where(p => !before.Contains(p.Id)).Where(p =>
                {
                    try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\\', '/').Contains(Path.Combine(Paths.Run, exe)); }
                    catch (IOException) { return false; }
                }).ToList();
                try
                {
                    Assert.Single(started);
                    Assert.False(started[0].HasExited);
                }
                finally
                {
                    // Kills what was found even when an assertion fails, so no program outlives
                    // the test.
                    foreach (var p in started) { p.Kill(); p.WaitForExit(2000); }
                }
            }
        }

        // ---- OBJ_OrderCheck's rules

        static byte Take(string frame) => new OBJ_OrderCheck().Chk_rCommand(frame);

        static string Order(short place, byte mode)
        {
            // Swap_Order works from these shared fields, so they are set before every call.
            MyParameter.Check_Tab_Num = 99;
            MyParameter.CheckTab_Place = place;
            return new OBJ_OrderCheck().Swap_Order(mode);
        }

        /// <summary>
        /// The version names the scanner's kind; a header announces its rows, which count down
        /// even when one cannot be read; a write's answer is taken or refused; the rest is no reply.
        /// </summary>
        [Fact]
        public void RepliesAreTakenRefusedOrRejected()
        {
            Assert.Equal(0, Take("{M VERRMT8205Q-1.0}"));
            Assert.Equal("MT8205Q-1.0", MyParameter.M_EzU_Vers);
            Assert.True(MyParameter.Is_SwissQR);
            Assert.False(OBJ_Parameter.IsRunRFID_Set);
            Assert.Equal(0, Take("{M VERRSM3-m-2.1}"));
            Assert.False(MyParameter.Is_SwissQR);
            Assert.True(OBJ_Parameter.IsRunRFID_Set);

            Assert.Equal(0, Take("{M ALL?3}"));
            // ALL?3 announces three rows; each row after it counts down by one, even one whose
            // value cannot be read, so two rows leave 1.
            Assert.Equal(3, OBJ_Parameter.RunCommandTotal);
            Assert.Equal(0, Take("{MTA00?01,0~3}"));
            Assert.Equal(0x06, Take("{MRA00R01,x}"));
            Assert.Equal(1, OBJ_Parameter.RunCommandTotal);
            // MRA00's value 'x' could not be read, so its position 3 stays unmarked, while MTA00's
            // position 4 is marked.
            Assert.Equal(0, OBJ_Parameter.Check_Run_OMT(3));
            Assert.Equal(1, OBJ_Parameter.Check_Run_OMT(4));

            // 0 means taken, 0x05 a write the scanner refused (NG), 0x06 a frame rejected as no
            // valid reply, as with a missing brace, an unknown group or null.
            Assert.Equal(new byte[] { 0, 0, 0x05, 0x06, 0x06, 0x06, 0x06, 0x06, 0x06 }, new[] {
                "{MGA00WOK}", "{M DEFWOK}", "{MSA01WNG}", "{MGA00W01,5}", "{MXA00R01,1}", "{M ALLR}", "MGA00R01,1", "{MGA00", null }.Select(Take));
        }

        /// <summary>
        /// Reads go to the working row, defaults to row 0, ranges to the range texts and the
        /// numeric ends in the field's coding; each item brought is marked present, field by field.
        /// Counted text is taken by its count, even with ',' and ';' in it, and a shorter text or byte
        /// string leaves nothing of the one before it; unknown items are passed.
        /// </summary>
        [Fact]
        public void GroupRowsFillTheirTablesFieldByField()
        {
            // Item 01 puts 3 at place 0; item 99 is skipped; item 04 stores '1' as 49 at place 3,
            // its count 7 at place 4 and the seven bytes of "No;Read" at places 5 to 11.
            Assert.Equal(0, Take("{MRA00R01,3;99,7,7;04,1,7,No;Read;07,6}"));
            Assert.Equal(new byte[] { 3, 49, 7 }, new[] { OBJ_Parameter.MR_XXX[3, 0], OBJ_Parameter.MR_XXX[3, 3], OBJ_Parameter.MR_XXX[3, 4] });
            Assert.Equal("No;Read", Encoding.Default.GetString(Enumerable.Range(5, 7).Select(i => OBJ_Parameter.MR_XXX[3, i]).ToArray()));
            Assert.Equal(new byte[] { 1, 1, 1, 0 }, new[] { OBJ_Parameter.MR_XXX[4, 17], OBJ_Parameter.MR_XXX[4, 14], OBJ_Parameter.MR_XXX[4, 0], OBJ_Parameter.MR_XXX[4, 18] });
            Assert.Equal(0, Take("{MRA00*01,2}"));
            // A default reply writes row 0 only; the working value 3 stays.
            Assert.Equal(new byte[] { 3, 2 }, new[] { OBJ_Parameter.MR_XXX[3, 0], OBJ_Parameter.MR_XXX[0, 0] });
            Assert.Equal(0, Take("{MRA00R13,3,#41#42#43}"));
            Assert.Equal(0, Take("{MRA00R04,1,2,No;13,1,G}"));
            byte[] Bytes(int from, int count) => Enumerable.Range(from, count).Select(i => OBJ_Parameter.MR_XXX[3, i]).ToArray();
            // The shorter "No" leaves zeros where the rest of "No;Read" was; likewise item 13's
            // 'G' clears the 'B' and 'C' of "#41#42#43".
            Assert.Equal(new byte[] { 2, (byte)'N', (byte)'o', 0, 0, 0, 0, 0, 0, 0, 0 }, Bytes(4, 11));
            Assert.Equal(new byte[] { 1, (byte)'G', 0, 0 }, Bytes(24, 4));

            Assert.Equal(0, Take("{MGA00?01,1:4:5;02,1~11,1~5,1~2,1~2;06,16,#20~#7E;22,0~3}"));
            Assert.Equal(new[] { "1:4:5", "1~5", "16", "#20~#7E", "0~3" }, new[] { 0, 2, 12, 13, 132 }.Select(i => OBJ_Parameter.Range_MG_XXX[i]));
            // The numeric ends follow each field's coding: "1:4:5" gives 1 and 5, "1~5" the
            // characters '1' and '5' (49, 53), "16" gives 16 twice, and "0~3" gives 48 and 51.
            Assert.Equal(new byte[] { 1, 5, 49, 53, 16, 16, 48, 51 }, new[] { 0, 2, 12, 132 }.SelectMany(i => new[] { OBJ_Parameter.TP_MG_XXX[2, i], OBJ_Parameter.TP_MG_XXX[3, i] }));
            // A range line also marks its item present: 132 from item 22, while 131 stays
            // unmarked.
            Assert.Equal(new byte[] { 0, 1 }, new[] { OBJ_Parameter.MG_XXX[4, 131], OBJ_Parameter.MG_XXX[4, 132] });

            // A count of 12 over the 7 characters of "No Read" is rejected.
            Assert.Equal(0x06, Take("{MRA00R04,1,12,No Read}"));
            Assert.Equal(0x06, Take("{MSA05R03,#41#42#43}"));
        }

        /// <summary>
        /// Each group writes back the row it read, in every field form: what the scanner sent is
        /// what an update sends (a .cmds file's value line the same, with 'R').
        /// </summary>
        [Fact]
        public void EveryGroupWritesBackWhatItRead()
        {
            var rows = new (short place, string row)[] {
                (2, "{MGA00R01,4;02,6,5,2,1;03,0;04,1;05,1,0,0,1,0;06,16,Wireless Scanner;07,0;08,4,1234;09,9,1,#2C,3,234;10,0;11,0;12,0;13,0;14,0;15,1,#42;16,2,#45#46;17,2,#0D#0A;18,0,0;19,0;20,0;21,1;22,1;23,1;30,2,1}"),
                (3, "{MRA00R01,2;02,0;03,0;04,0,7,No Read;05,1;06,0;07,6,1;08,30;09,10;10,0;11,0;12,2;13,7,#80#00#F8#80#F8#F8#00;14,1,#53;15,0;16,1;17,1;18,0,;19,1,#0D;20,1;21,1;22,1;23,5;24,1;25,1,2,3,4;26,1;27,1;28,1,2,3,4}"),
                (4, "{MTA00R01,1;02,1;03,15;04,1;05,0;06,0;07,3,0;08,3;09,0A05;10,0;11,0;12,0;13,171212173045;14,1;15,1;16,5;17,1;18,1;19,1;20,3,abc;21,1;22,1;23,1,9;24,1;25,1;26,1}"),
                (5, "{M ASKR1}"), (6, "{MSA01R01,1;02,1,300;03,#58#58;04,0;05,0;06,0;07,0;08,0;09,0,#2C;10,0;11,0;12,0}"),
                (75, "{MBUESR2}"), (76, "{ME001R1}"), (77, "{ME002R5,a,b;c}"), (80, "{MHA00R01,1;02,1;03,1,2,3,4;04,1,2;05,1,2,3;06,300,2;07,1;08,1;09,10,20;10,#2C;11,1,2;13,1,2,3,4;14,1;15,1;32,1}") };
            foreach (var (place, row) in rows)
            {
                Assert.Equal(0, Take(row));
                // Writing back gives the same frame with 'R' at index 6 replaced by 'W'.
                Assert.Equal(row.Substring(0, 6) + "W" + row.Substring(7), Order(place, 2));
            }
            // Reading positions 75 to 80 also sets these two flags.
            Assert.True(OBJ_Parameter.RunMTE && OBJ_Parameter.RunMH_RFID);

            // One-byte code pages: each character in the second byte of a pair; two-byte ones as
            // "`hhhh".
            MyParameter.O_IsEuropeType = 2;
            Assert.Equal(0, Take("{MGA00R15,2,#41#42}"));
            Assert.Equal(new byte[] { 0, 0x41, 0, 0x42 }, Enumerable.Range(56, 4).Select(i => OBJ_Parameter.MG_XXX[3, i]));
            Assert.StartsWith("{MGA00W01,4;02,6,5,2,1;03,0;04,1;05,1,0,0,1,0;06,16,Wireless Scanner;07,0;08,4,1234;09,9,1,#2C,3,234;10,0;11,0;12,0;13,0;14,0;15,2,#41#42;", Order(2, 2));
            MyParameter.O_IsEuropeType = 1;
            // With type 1 the same characters are written as "`0041`0042".
            Assert.Contains(";15,2,`0041`0042;", Order(2, 2));
        }

        /// <summary>
        /// Position 1 reads everything; a group gives its default and range lines from the
        /// present items only; a position without a group, or without present items, gives nothing.
        /// </summary>
        [Fact]
        public void OrdersForEachModeAndPosition()
        {
            // Position 1 gives the all-items orders for modes 1, 3 and 4 and nothing for 2, 5 and
            // 6.
            Assert.Equal(new[] { "{M ALL*}", "{M ALL?}", "{M ALLR}", "", "", "" }, new byte[] { 1, 3, 4, 2, 5, 6 }.Select(mode => Order(1, mode)));
            Assert.Equal("{MSA01R}", Order(6, 4));
            // Nothing is present in position 2 yet, so no write order is built.
            Assert.Equal("", Order(2, 2));
            Assert.Equal(0, Take("{MTA00?03,4~20;07,0~60,0~59;20,10,#20~#7E}"));
            Assert.Equal(0, Take("{MTA00*03,15;07,3,0;20,2,ab}"));
            // Modes 5 and 6 rebuild the range and default lines from the items the replies above
            // marked present.
            Assert.Equal("{MTA00?03,4~20;07,0~60,0~59;20,10,#20~#7E}", Order(4, 5));
            Assert.Equal("{MTA00*03,15;07,3,0;20,2,ab}", Order(4, 6));
            // Positions 0, 81 and 85 give nothing for a read.
            Assert.Equal(new[] { "", "", "" }, new short[] { 0, 81, 85 }.Select(p => Order(p, 4)));
        }

        /// <summary>A settings file's UHF module lines go to UHF_Function, which takes their values.</summary>
        [Fact]
        public void UhfModuleLinesOfASettingsFileAreHandedOn()
        {
            string file = Temp("uhf.cmds");
            // UHF_Function is reached by reflection; its table and its session index are static
            // fields.
            var uhf = typeof(Main_ZALRIVO).Assembly.GetType("BrideTo.UHF_Function");
            var table = (byte[,])uhf.GetField("UHF_XXX").GetValue(null);
            short session = (short)uhf.GetField("PU_Tag_G2Session").GetValue(null);
            try
            {
                // Written to the file as 2, then cleared to 0, so only the file's lines can bring
                // the 2 back.
                table[1, session] = 2;
                uhf.GetMethod("WriteFileUHF").Invoke(null, new object[] { file });
                table[1, session] = 0;
                foreach (string line in File.ReadAllLines(file))
                    Assert.Equal(0, Take(line));
                Assert.Equal(2, table[1, session]);
            }
            finally { File.Delete(file); }
        }
    }
}
