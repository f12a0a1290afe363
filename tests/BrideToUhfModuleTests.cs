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
    /// BrideTo's UHF reader module against the stand-in scanner with a UHF module: the settings
    /// page read and written, the UHF dialogs, the settings file and UHF_TAG_AP's start; then
    /// UHF_Function's frames and how it reads replies.
    /// </summary>
    public class BrideToUhfModuleTests : BrideToSession
    {
        static readonly Type Uhf = typeof(Main_ZALRIVO).Assembly.GetType("BrideTo.UHF_Function");
        static byte[,] Table => (byte[,])Uhf.GetField("UHF_XXX").GetValue(null);
        static object UhfCall(string name, params object[] args) => Uhf.GetMethod(name, Any).Invoke(null, args);

        readonly Device device = new Device("ScannerStandIn.exe", "XXX.XXX-UHF");

        public BrideToUhfModuleTests()
        {
            Array.Clear(Table, 0, Table.Length);
            MyParameter.SendOrder = "";
        }

        public override void Dispose()
        {
            base.Dispose();
            device.Dispose();
        }

        void Retrieve(Main_ZALRIVO m)
        {
            Answer("Yes");
            Click(m, "tsmi_Read_Click", "tsmi_Read");
        }

        void Update(Main_ZALRIVO m)
        {
            Answer("Yes");
            Click(m, "tsmi_Update_Click", "tsmi_Update");
        }

        static string Value(Main_ZALRIVO m, string row) => Row(m, row).SubItems[1].Text;

        /// <summary>Answers the file dialog of this FileDialog with path.</summary>
        /// <summary>The next window of this type gets act, then its button is clicked.</summary>
        void Ok(string type, string button, Action<Form> act) => On(type, f =>
        {
            act(f);
            F<Button>(f, button).PerformClick();
        });

        // ---- the jobs

        [Fact]
        public void RetrieveReadsTheUhfPageAndUpdateWritesWhatWasEdited()
        {
            var m = StartConnected(device.Port);
            Assert.True(MyParameter.Is_Run_UHF);
            Select(m, "UHF Settings");
            Assert.Equal("UHF-AP 1.00", Value(m, "UHF F/W VER1"));
            Assert.Equal("180 Sec", Value(m, "Idle Timeout"));
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal(new[] { "2000", "North America", "Session 1", "M2", "4" },
                new[] { "Antenna Read Power", "Antenna Channel", "Gen2 Session", "Gen2 Profile", "Gen2 Q Value" }.Select(r => Value(m, r)));

            Edit(m, "Gen2 Session");
            MyParameter.ObjComboBox.SelectedItem = MyParameter.ObjComboBox.Items.Cast<string>().Single(i => i.EndsWith("Session 3"));
            Application.DoEvents();
            Assert.Equal("Session 3", Value(m, "Gen2 Session"));
            Update(m);

            Array.Clear(Table, 0, Table.Length);
            Retrieve(m);
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal("Session 3", Value(m, "Gen2 Session"));
            Assert.Equal("2000", Value(m, "Antenna Read Power"));
        }

        /// <summary>Power (Set_WinPointer) and metadata flags (Set_UHF_Metadata) are edited on the page; Update writes them.</summary>
        [Fact]
        public void PowerAndMetadataDialogsEditWhatUpdateWrites()
        {
            var m = StartConnected(device.Port);
            Select(m, "UHF Settings/RF Settings");
            Ok("Set_WinPointer", "btn_OK", f =>
            {
                Assert.Equal(2000, F<NumericUpDown>(f, "NUD_Pointer").Value);
                F<NumericUpDown>(f, "NUD_Pointer").Value = 1550;
            });
            Edit(m, "Antenna Write Power");
            Assert.Equal("1550", Value(m, "Antenna Write Power"));
            Select(m, "UHF Settings/Inventory");
            Ok("Set_UHF_Metadata", "btn_OK", f =>
            {
                F<CheckBox>(f, "CB_ReadCount").Checked = false;
                F<CheckBox>(f, "CB_Frequency").Checked = true;
                F<CheckBox>(f, "CB_EPC").Checked = true;
            });
            Edit(m, "Inventory Metadata");
            string flags = Value(m, "Inventory Metadata");
            Assert.Equal("Enable : RSSI,  Frequency,  PC,  EPC,  CRC, ", flags);
            Update(m);

            Array.Clear(Table, 0, Table.Length);
            Retrieve(m);
            Select(m, "UHF Settings/Inventory");
            Assert.Equal(flags, Value(m, "Inventory Metadata"));
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal(new[] { "2000", "1550" }, new[] { "Antenna Read Power", "Antenna Write Power" }.Select(r => Value(m, r)));
        }

        /// <summary>
        /// The dialogs that talk to the reader themselves: a region picked in Set_AntennasChannel
        /// brings its channels and OK sets the ticked ones; SET_DateTime(3) sets the reader's clock;
        /// "Default UHF-AP" / "-Module" put the reader's values back.
        /// </summary>
        [Fact]
        public void ChannelPlanClockAndDefaultsAreSetOnTheReader()
        {
            var m = StartConnected(device.Port);
            Select(m, "UHF Settings/RF Settings");
            bool[] shown = null;
            Ok("Set_AntennasChannel", "btn_OK", f =>
            {
                Assert.Equal(50, F<CheckBox[]>(f, "Obj_MyCB").Count(c => c.Checked));
                F<RadioButton>(f, "RB_EUc").Checked = true;
                var boxes = F<CheckBox[]>(f, "Obj_MyCB");
                shown = boxes.Select(c => c.Checked).ToArray();
                Assert.Equal(new[] { "865700", "866300", "866900", "867500" }, boxes.Take(4).Select(c => c.Text));
                boxes[1].Checked = boxes[2].Checked = false;
            });
            Edit(m, "Antenna Channel");
            Assert.Equal(new[] { true, true, true, true }, shown.Take(4));
            Assert.DoesNotContain(true, shown.Skip(4));
            Assert.Equal("Europe", Value(m, "Antenna Channel"));
            Array.Clear(Table, 0, Table.Length);
            Retrieve(m);
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal(new[] { "Europe", "865700 , 867500 , " }, new[] { "Antenna Channel", "Antenna Frequency" }.Select(r => Value(m, r)));

            Select(m, "UHF Settings");
            Ok("SET_DateTime", "btn_OK", f => F<DateTimePicker>(f, "dtp_DateTime").Value = new DateTime(2031, 12, 24, 18, 30, 5));
            Edit(m, "Set Sys Time");
            Assert.Equal("2031/12/24 18:30:05", Value(m, "Set Sys Time"));

            // Values the reader and its application keep until their defaults are asked for.
            Select(m, "UHF Settings/RF Settings");
            Ok("Set_WinPointer", "btn_OK", f => F<NumericUpDown>(f, "NUD_Pointer").Value = 900);
            Edit(m, "Antenna Read Power");
            Select(m, "UHF Settings");
            Ok("Set_WinPointer", "btn_OK", f => F<NumericUpDown>(f, "NUD_Pointer").Value = 600);
            Edit(m, "Idle Timeout");
            Update(m);
            Answer("Yes");
            Edit(m, "Default UHF-AP");
            Assert.Equal("180 Sec", Value(m, "Idle Timeout"));
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal("900", Value(m, "Antenna Read Power"));
            Select(m, "UHF Settings");
            Answer("Yes");
            Edit(m, "Default UHF-Module");
            Select(m, "UHF Settings/RF Settings");
            Assert.Equal(new[] { "2000", "North America" }, new[] { "Antenna Read Power", "Antenna Channel" }.Select(r => Value(m, r)));
        }

        [Fact]
        public void SaveWritesTheUhfLinesAndLoadReadsThemBackUnchanged()
        {
            var m = StartConnected(device.Port);
            string cmds = Path.Combine(Path.GetTempPath(), "uhf-" + Process.GetCurrentProcess().Id + ".cmds");
            // The reader's channels, and filter data of five digits, in the values read.
            Table[1, 80] = 1;
            Table[1, 84] = 5;
            Table[1, 85] = 0xAB; Table[1, 86] = 0xCD; Table[1, 87] = 0xE0;
            var before = (byte[,])Table.Clone();
            try
            {
                Choose(0);   // a settings file
                AnswerFile(cmds);
                Click(m, "tsmi_Save_Click", "tsmi_Save");
                string[] uhf = File.ReadAllLines(cmds).SkipWhile(l => !l.StartsWith("{M VERR")).Skip(1).ToArray();
                Assert.Equal(41, uhf.Length);
                Assert.All(uhf, l => Assert.StartsWith("{FF ", l));
                Assert.Contains("{FF 08 E1 00 00 04 04 05 AB CD E0 FE}", uhf);
                Assert.StartsWith("{FF 00 65 00 00 00 0D C6 5E 00 0D C8 52 ", uhf.Last());

                Array.Clear(Table, 0, Table.Length);
                Uhf.GetField("UHF_FW1_VER").SetValue(null, "");
                AnswerFile(cmds);
                Click(m, "tsmi_Open_Click", "tsmi_Open");
                Assert.True(MyParameter.Is_Run_UHF);
                for (int row = 0; row < 2; row++)
                    Assert.Equal(Enumerable.Range(0, before.GetLength(1)).Select(i => before[1, i]), Enumerable.Range(0, before.GetLength(1)).Select(i => Table[row, i]));
                Select(m, "UHF Settings");
                Assert.Equal("UHF-AP 1.00", Value(m, "UHF F/W VER1"));
            }
            finally { File.Delete(cmds); }
        }

        [Fact]
        public void WorkplaceStartsUhfTagApOnTheScannersPort()
        {
            var m = StartConnected(device.Port);
            var before = Process.GetProcesses().Select(p => p.Id).ToList();
            On("Workplace", w => Call(w, "Run_Workplace_ItemEnter", F<ListView>(w, "listView1").Items[7]));
            Click(m, "tsmi_Workplace_Click", "tsmi_Workplace");
            var started = Process.GetProcesses().Where(p => !before.Contains(p.Id)).Select(p =>
            {
                try { return (p, File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0')); }
                catch (IOException) { return (p, new string[0]); }
            }).Where(s => s.Item2.Any(a => a.Replace('\\', '/') == Path.Combine(Paths.Run, "UHF_TAG_AP.exe"))).ToList();
            try
            {
                Assert.Single(started);
                Assert.False(started[0].p.HasExited);
                Assert.Equal(device.Port, started[0].Item2.SkipWhile(a => !a.EndsWith("UHF_TAG_AP.exe")).ElementAt(1));
            }
            finally
            {
                foreach (var (p, _) in started) { p.Kill(); p.WaitForExit(2000); }
            }
            // UHF_TAG_AP on that port reads the tag behind the scanner's UHF module.
            UhfTagApTests.WithOpen(device, f => Assert.Equal("<-: E2 00 00 17 22 09 01 33 00 00 00 01  (Success)",
                UhfTagApTests.Run(f, UhfTagApTests.Mode("Read"), UhfTagApTests.Bank("EPC"), UhfTagApTests.Start(3), UhfTagApTests.Count(6))));
        }

        // ---- UHF_Function's rules

        static byte[] Bytes(string hex) => hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        static string Hex(byte[] b, int n) => string.Join(" ", b.Take(n).Select(x => x.ToString("X2")));

        /// <summary>The frame UHF_Function sends for item i (mode 0 read, 1 write), as hex.</summary>
        static string Frame(byte i, byte mode)
        {
            var frame = (byte[])UhfCall("UHF_Send_RW_CMD", (short)i, mode);
            return Hex(frame, (int)Uhf.GetField("UHFsLen", Any).GetValue(null));
        }

        /// <summary>
        /// Every frame is FF, the count of the bytes after its command, the command and its data,
        /// then the CRC UHF_TAG_AP's reader takes (seed FFFF, MSB first, over all but FF); writes
        /// carry their item's bytes (the filter data with its digit count, whole bytes), the
        /// reader's orders wrapped for the module end in their sum and BB, the clock in SendOrder's digits.
        /// </summary>
        [Fact]
        public void FramesCarryTheirCountDataAndCrc()
        {
            // UHF_TAG_AP's own frames, CRC and all.
            Assert.Equal("FF 02 E0 00 02 1F 8E", Frame(1, 0));
            Assert.Equal("FF 09 28 03 E8 00 03 00 00 00 00 01 B6 44", Hex((byte[])UhfCall("Send_SubCRC", Bytes("FF 00 28 03 E8 00 03 00 00 00 00 01"), (byte)12, (byte)1), 14));
            Assert.Equal("{MUHFB1}", System.Text.Encoding.ASCII.GetString(Bytes(Frame(0, 0))));

            Table[1, 37] = 0x02; Table[1, 38] = 0x58;
            Table[1, 84] = 5; Table[1, 85] = 0xAB; Table[1, 86] = 0xCD; Table[1, 87] = 0xE0;
            Table[1, 242] = 0xA5; Table[1, 243] = 0xA5; Table[1, 244] = 0x5A; Table[1, 245] = 0x5A;
            Table[1, 256] = 8;
            Table[1, 257 + 2] = 0x35; Table[1, 257 + 3] = 0xA4; Table[1, 257 + 1] = 0x0D;   // 865700 kHz, then the end
            string[] frames = { Frame(5, 0), Frame(5, 1), Frame(15, 1), Frame(35, 1), Frame(42, 1), Frame(40, 0), Frame(36, 0) };
            Assert.Equal(new[] { "FF 02 E1 00 09", "FF 04 E0 00 09 02 58", "FF 06 E0 04 04 05 AB CD E0",
                "FF 14 AA 4D 6F 64 75 6C 65 74 65 63 68 AA 40 04 01 A5 A5 5A 5A ED BB", "FF 16 AA 4D 6F 64 75 6C 65 74 65 63 68 AA 40 95 01 04 95 00 0D 35 A4 FF BB",
                "FF 01 61 04", "FF 02 6B 05 00" }, frames.Select(f => f.Substring(0, f.Length - 6)));

            MyParameter.SendOrder = "20250607080910";
            Assert.StartsWith("FF 09 E0 00 0A 20 25 06 07 08 09 10 ", Frame(47, 1));
            Assert.StartsWith("FF 02 E1 00 0A ", Frame(47, 0));
        }

        static void Reply(string frame) => UhfCall("CMDS_Check", "{" + frame + "}");
        static string Channels(byte mode) => (string)UhfCall("SW_TAG_Frequency", mode);

        /// <summary>
        /// A reply is taken only with status 00 00, by its item: the module's items count the status
        /// in their length, the reader's Gen2 values do not; filter data first clears what stood
        /// there; the clock is taken only as its 7-byte reply; the version text loses its last 3 bytes.
        /// </summary>
        [Fact]
        public void RepliesFillTheirItemsOrAreDropped()
        {
            Reply("FF 06 E1 00 00 00 09 01 2C C0 DE");
            Reply("FF 06 E1 01 05 00 08 09 C0 DE");
            Assert.Equal(new byte[] { 0, 1, 0x2C }, new[] { Table[1, 36], Table[1, 37], Table[1, 38] });

            Reply("FF 04 6B 00 00 05 01 01 01 C0 DE");
            Assert.Equal(new byte[] { 1, 1 }, new[] { Table[1, 247], Table[1, 248] });

            for (int i = 84; i < 147; i++) Table[1, i] = 0xFF;
            Reply("FF 07 E1 00 00 04 04 03 AB C0 C0 DE");
            Assert.Equal(new byte[] { 3, 0xAB, 0xC0, 0, 0 }, Enumerable.Range(84, 5).Select(i => Table[1, i]));

            Reply("FF 08 61 00 00 04 01 05 DC 06 40 00 00 C0 DE");
            Reply("FF 01 67 00 00 06 C0 DE");
            Reply("FF 04 65 00 00 00 0E 0C 54 C0 DE");
            Assert.Equal(new byte[] { 5, 0xDC, 6, 0x40, 6, 0, 0x0E, 0x0C, 0x54 }, Enumerable.Range(252, 9).Select(i => Table[1, i]));

            Reply("FF 17 AA 00 00 4D 6F 64 75 6C 65 74 65 63 68 AA 40 06 00 00 01 C2 00 FE");
            Assert.Equal(new byte[] { 0, 1, 0xC2, 0 }, Enumerable.Range(238, 4).Select(i => Table[1, i]));

            Reply("FF 0B E1 00 00 00 0A 20 31 12 24 18 30 05 C0 DE");
            Reply("FF 0A E1 00 00 00 0A 20 99 01 01 00 00 C0 DE");
            Assert.Equal("2031/12/24 18:30:05", UhfCall("Show_UHF_DateTime"));

            Reply("FF 0B E1 00 00 00 05 41 42 43 44 45 46 47 C0 DE");
            Assert.Equal("ABCD", Uhf.GetField("UHF_FW2_VERh").GetValue(null));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0 }, Enumerable.Range(20, 5).Select(i => Table[1, i]));
        }

        /// <summary>Channels outside the region's band end the list the page and the settings file show.</summary>
        [Fact]
        public void ChannelsOutsideTheRegionsBandEndTheList()
        {
            Reply("FF 0C 65 00 00 00 0D C6 5E 00 0D 35 A4 00 0D C8 52 C0 DE");
            Assert.Equal("902750 , ", Channels(1));
            Assert.Equal("00 0D C6 5E ", Channels(0));
            Reply("FF 01 67 00 00 08 C0 DE");
            Assert.Equal("", Channels(1));
        }

        /// <summary>A port that cannot be opened is said, and the read counts as failed.</summary>
        [Fact]
        public void AReadOnAPortThatCannotOpenFails()
        {
            Settings["Sys_rInterface"] = (byte)0;
            Settings["Sys_rCommPort"] = "/dev/ttyS-none";
            string said = null;
            On("MessageBoxForm", f => { said = f.Text + ": " + F<string>(f, "msgbox_text"); f.Close(); });
            Uhf.GetField("IsRT_OK").SetValue(null, true);
            UhfCall("UHF_ReadWriteSet", (byte)0);
            CommonBase.myProgress.CloseProgress();
            Assert.False((bool)Uhf.GetField("IsRT_OK").GetValue(null));
            Assert.Equal("Error: Open Port", said);
        }
    }
}
