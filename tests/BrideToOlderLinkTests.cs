using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo's older machine types ("General") against the stand-in older-line scanner over
    /// RS-232: ZALRIVO_Communication and mtAPIr read, write, reset and match its parameter block,
    /// TestScan shows what it sends, and System > Firmware uploads to its boot loader; then the
    /// link's rules.
    /// </summary>
    public class BrideToOlderLinkTests : BrideToSession
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "brideto-older-link-" + Process.GetCurrentProcess().Id);
        Device device;

        public BrideToOlderLinkTests()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            Array.Clear(MyParameter.BarcodeSetTable, 0, MyParameter.BarcodeSetTable.Length);
            Settings["Run_LineMode"] = "General";
            Settings["Run_LineType"] = (byte)0;
        }

        public override void Dispose()
        {
            base.Dispose();
            device?.Dispose();
            Directory.Delete(Folder, true);
        }

        /// <summary>The stand-in on a new line (version, wrong checksums), linked as the Communication dialog saves it.</summary>
        void Plug(params string[] args)
        {
            device = new Device("OlderScannerStandIn.exe", new[] { Folder }.Concat(args).ToArray());
            Link(device.Port);
        }

        /// <summary>Starts BrideTo on the older line; the connect dialog asks for the start-up read.</summary>
        Main_ZALRIVO StartConnected()
        {
            SaveLink();
            return Start();
        }


        static byte[] Row(int row, int length = 512) =>
            Enumerable.Range(0, length).Select(i => MyParameter.BarcodeSetTable[row, i]).ToArray();

        /// <summary>Retrieve, confirmed; what it said.</summary>
        string Retrieve(Main_ZALRIVO m)
        {
            var said = new System.Collections.Generic.List<string>();
            Answer("Yes");
            Note(said);
            Click(m, "tsmi_Read_Click", "tsmi_Read");
            return said.Single();
        }

        // ---- the jobs

        [Fact]
        public void StartUpReadsTheScannerAndRetrieveFillsTheTablesAndTheList()
        {
            Plug();
            var m = StartConnected();
            Assert.True(seen.SequenceEqual(new[] { "Communication", "MessageBoxForm" }), "seen " + string.Join(", ", seen) + "; status: " + F<ToolStripStatusLabel>(m, "tssl_LineMessage").Text);
            Assert.Equal("BrideTo (Connected)", m.Text);
            Assert.Equal("XXX.XXX ", MyParameter.M_EzU_Vers);
            Assert.False(F<ToolStripComboBox>(m, "tscb_MachineType").Enabled);
            // The stand-in starts with the factory defaults of its own line: an RS-232 scanner.
            Assert.Equal(1, MyParameter.BarcodeSetTable[1, 140]);
            Assert.Equal(Row(1), Row(3));
            Assert.Equal(1, MyParameter.CheckTableState);

            MyParameter.BarcodeSetTable[3, 166] = 1;
            MyParameter.BarcodeSetTable[1, 166] = 1;
            Assert.Equal(L(192), Retrieve(m));
            Assert.Equal(60, MyParameter.BarcodeSetTable[1, 166]);
            Assert.Equal(Row(1), Row(3));
            Assert.Equal((byte)0, Settings["Sys_rInterface"]);

            // A machine type saved in the connect dialog is taken after the read, which it keeps.
            Settings["Run_LineMode"] = "CCD";
            Settings["Run_LineType"] = (byte)3;
            Assert.Equal(L(192), Retrieve(m));
            Assert.Equal("CCD", F<ToolStripComboBox>(m, "tscb_MachineType").Text);
            Assert.Equal(Row(1), Row(3));
        }

        /// <summary>
        /// Over RS-232 (0), USB-HID (1) and the keyboard port (2), picked in the connect dialog: the
        /// stand-in UsbKbLib and Ps2KbLib carry mtAPIu.USB's reports and dalvoNo.PS2's packets.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void UpdateWritesTheWorkingRowAndTheNextReadReturnsIt(byte link)
        {
            Plug();
            Environment.SetEnvironmentVariable(link == 1 ? "USBKB_DEVICE" : "PS2KB_DEVICE", device.Port);
            On("Communication", f =>
            {
                F<ComboBox>(f, "cmb_Communication").SelectedIndex = link;
                F<TextBox>(f, "txt_Delay").Text = "2";
                Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
            });
            var m = Start();
            Assert.Equal(link == 2 ? "        " : "XXX.XXX ", MyParameter.M_EzU_Vers);   // PS/2 gives no version
            MyParameter.BarcodeSetTable[3, 166] = 45;
            MyParameter.BarcodeSetTable[3, 511] = 0xA5;
            var said = new System.Collections.Generic.List<string>();
            Answer("Yes");
            Note(said);
            Click(m, "tsmi_Update_Click", "tsmi_Update");
            Assert.Equal(new[] { L(192) }, said);

            MyParameter.BarcodeSetTable[3, 166] = 0;
            Assert.Equal(L(192), Retrieve(m));
            Assert.Equal(45, MyParameter.BarcodeSetTable[3, 166]);
            Assert.Equal(0xA5, MyParameter.BarcodeSetTable[1, 511]);
            Assert.Equal(link, Settings["Sys_rInterface"]);
        }

        [Fact]
        public void ResetPutsTheScannerToTheDefaultsAndMatchOffersToWriteWhatDiffers()
        {
            Plug();
            var m = StartConnected();
            var said = new System.Collections.Generic.List<string>();
            Choose(2);                      // the scanner's defaults
            Note(said);
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(new[] { L(192) }, said);
            Retrieve(m);
            Assert.Equal(Row(0), Row(1));   // the line's defaults, where the stand-in's own differed
            Assert.Equal(32, MyParameter.BarcodeSetTable[1, 45]);

            // Match with the current table: it differs, Yes writes it.
            MyParameter.BarcodeSetTable[3, 166] = 50;
            said.Clear();
            Choose(0);
            Answer("Yes");
            Note(said);
            Click(m, "tsmi_Match_Click", "tsmi_Match");
            Assert.Equal(new[] { L(94) + " : " + L(192) }, said);
            Retrieve(m);
            Assert.Equal(50, MyParameter.BarcodeSetTable[1, 166]);

            // Match with a .zalrivo file: the file's row is written.
            string file = Path.Combine(Folder, "match.zalrivo");
            byte[] bytes = Row(1, 515).Concat(new byte[2]).ToArray();
            bytes[166] = 70;
            File.WriteAllBytes(file, bytes);
            said.Clear();
            Choose(1, file);
            Answer("Yes");
            Note(said);
            Click(m, "tsmi_Match_Click", "tsmi_Match");
            Assert.Equal(new[] { L(94) + " : " + L(192) }, said);
            Retrieve(m);
            Assert.Equal(70, MyParameter.BarcodeSetTable[1, 166]);

            // The same again: nothing differs, nothing is offered.
            said.Clear();
            Choose(1, file);
            Note(said);
            Click(m, "tsmi_Match_Click", "tsmi_Match");
            Assert.Equal(new[] { L(192) }, said);
        }

        /// <summary>Keeps the modal window of type type open until done.</summary>
        void Keep(string type, Func<bool> done)
        {
            Func<Form, bool> keep = null;
            keep = f =>
            {
                if (f.GetType().Name != type || done()) return false;
                answers.Add(keep);
                return true;
            };
            answers.Add(keep);
        }

        [Fact]
        public void TestLinksAndShowsWhatTheScannerSendsAnswersAndKeepsItsLog()
        {
            Plug();
            Settings["TestShowBack"] = Color.Navy;
            Settings["TestShowFore"] = Color.Yellow;
            // Mono's file dialogs start in the last folder one was closed in: one that stays.
            Settings["Sys_SaveTextPath"] = Path.Combine(Path.GetTempPath(), "last.txt");
            var m = StartConnected();
            string log = Folder + ".txt";
            string title = null, shown = null, hex = null, saved = null, cleared = null;
            byte[] replies = new byte[2];
            bool done = false;
            Exception failed = null;
            // Taken once TestScan has linked (its title then names the interface); kept open till
            // done. The work runs from TestScan's loop, outside the session's timer tick, so that
            // the timer answers the dialogs TestScan opens meanwhile.
            answers.Add(f =>
            {
                if (f.GetType().Name != "TestScan" || !f.Text.EndsWith(")")) return false;
                f.BeginInvoke((Action)(() =>
                {
                    try { Work(f); }
                    catch (Exception x) { failed = x; done = true; f.Close(); }
                }));
                return true;
            });
            Keep("TestScan", () => done);
            void Work(Form f)
            {
                title = f.Text;
                // This may run inside TestScan's own timer tick (it pumps messages), where its
                // timer does not tick again: its ticks are run here.
                void Wait(Func<bool> until, int ms = 3000) => Pump(() => { Call(f, "timer1_Tick", f, EventArgs.Empty); return until(); }, ms);
                var box = F<RichTextBox>(f, "richTextBox1");
                Assert.Equal(Color.Navy, box.BackColor);
                Assert.Equal(Color.Yellow, box.ForeColor);
                device.Unplug();            // the test is the scanner now
                var input = new FileStream(device.DevicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                var got = new System.Collections.Concurrent.BlockingCollection<int>();
                new Thread(() => { try { for (int b; (b = input.ReadByte()) >= 0;) got.Add(b); } catch (IOException) { } }) { IsBackground = true }.Start();
                using (var output = new FileStream(device.DevicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    Click(f, "tsmi_Control_Click", "tsmi_Control");
                    foreach (var (answer, i) in new[] { ("ACK", 0), ("NAK", 1) })
                    {
                        F<ToolStripComboBox>(f, "tscb_Out").Text = answer;
                        output.Write(Encoding.ASCII.GetBytes("A017\r"), 0, 5);
                        output.Flush();
                        Wait(() => got.Count > 0);
                        if (got.TryTake(out int reply)) replies[i] = (byte)reply;
                    }
                    shown = box.Text;
                    Click(f, "tsmi_DisplayClick", "tsmi_Hex");
                    output.Write(Encoding.ASCII.GetBytes("AB"), 0, 2);
                    output.Flush();
                    Wait(() => box.Text.Length > shown.Length);
                    Wait(() => false, 200);
                    hex = box.Text.Substring(shown.Length);
                }
                AnswerFile(log);
                Click(f, "tsmi_Save_Click", "tsmi_Save");
                saved = File.Exists(log) ? File.ReadAllText(log) : null;
                Answer("Yes");
                Click(f, "tsmi_Clear_Click", "tsmi_Clear");
                cleared = box.Text;
                done = true;
                f.Close();
            }
            Click(m, "tsmi_TestView_Click", "tsmi_TestView");
            if (failed != null) throw failed;
            Assert.Equal(L(52) + " (Interface : RS232, " + device.Port + ", 9600, None, 8, 1)", title);
            Assert.Equal("A017\rA017\r", shown);
            Assert.Equal(new byte[] { 0x06, 0x15 }, replies);
            Assert.Equal("41 42 ", hex);
            Assert.Equal(shown + hex, saved);
            Assert.Equal("", cleared);
            Assert.Equal((byte)1, Settings["TestShowType"]);
            Assert.Equal(log, Settings["Sys_SaveTextPath"]);
            File.Delete(log);
        }

        /// <summary>System > Firmware with the update type and file set in its Communication dialog.</summary>
        void Firmware(Main_ZALRIVO m, string type, string file)
        {
            On("Communication", f =>
            {
                F<ComboBox>(f, "cmb_UpdateType").Text = type;
                F<TextBox>(f, "txt_FilePath").Text = file;
                F<ComboBox>(f, "cmb_Comm").Text = device.Port;
                Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
            });
            Click(m, "tsmi_ProgramFlash_Click", "tsmi_ProgramFlash");
        }

        [Fact]
        public void FirmwareUploadsReachTheBootLoaderAndMcuStartsTheProgrammer()
        {
            Plug();
            var m = Start();
            string file = Path.Combine(Folder, "new firmware.bin");
            byte[] firmware = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, firmware);

            foreach (var (type, name, sent) in new[] {
                ("Y-modem", "new firmware.bin", firmware),
                ("X-Modem", "xmodem.bin", firmware.Concat(Enumerable.Repeat((byte)0x1A, 3072 - 2500)).ToArray()) })
            {
                seen.Clear();
                Firmware(m, type, file);
                Assert.Equal(new[] { "Communication", "FlashSuccess" }, seen);
                Assert.Equal(sent, File.ReadAllBytes(Path.Combine(Folder, name)));
            }

            var before = Process.GetProcesses().Select(p => p.Id).ToList();
            Firmware(m, "MCU (FUJ)", "");
            var started = Process.GetProcesses().Where(p => !before.Contains(p.Id)).Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\\', '/').Contains(Path.Combine(Paths.Run, "Flash/Flash.exe")); }
                catch (IOException) { return false; }
            }).ToList();
            try { Assert.Single(started); }
            finally { foreach (var p in started) { p.Kill(); p.WaitForExit(2000); } }

            // A file too short for firmware: the error message, no success window.
            File.WriteAllBytes(file, new byte[100]);
            seen.Clear();
            var said = new System.Collections.Generic.List<string>();
            Note(said);
            Firmware(m, "Y-modem", file);
            Assert.Equal(new[] { " " + L(218) }, said);
        }

        // ---- the link's rules

        /// <summary>
        /// A wrong checksum is answered 0F and read again, three times, and the whole read is
        /// tried three times: nine wrong ones end in the checksum error, one is put right.
        /// </summary>
        [Fact]
        public void AWrongChecksumIsReadAgainAndNineEndTheReadInTheChecksumError()
        {
            Plug("XXX.XXX", "10");
            var said = new System.Collections.Generic.List<string>();
            SaveLink();
            Note(said);
            var m = Start();
            Assert.Equal(new[] { " " + L(223) }, said);
            Assert.Equal(0, MyParameter.BarcodeSetTable[1, 140]);
            Assert.Equal(L(192), Retrieve(m));              // the tenth is wrong, the next right
            Assert.Equal(1, MyParameter.BarcodeSetTable[1, 140]);
        }

        /// <summary>A scanner that gives no version to "{MVERRR}" is linked by "bin"; the version stays, the machine type stays selectable.</summary>
        [Fact]
        public void AScannerWithoutVersionIsLinkedByBin()
        {
            Plug("-");
            Array.Clear(mtAPIr.RS232.EzU_VER, 0, 9);    // as a new process has it
            var m = StartConnected();
            Assert.Equal("BrideTo (Connected)", m.Text);
            Assert.Equal(1, MyParameter.BarcodeSetTable[1, 140]);
            Assert.Equal("        ", MyParameter.M_EzU_Vers);
            Assert.True(F<ToolStripComboBox>(m, "tscb_MachineType").Enabled);
        }

        /// <summary>
        /// No scanner on the port, and the USB and PS/2 links without a device (no USBKB_DEVICE,
        /// PS2KB_DEVICE for the stand-in libraries): each read ends in "Cannot connect", PS/2's
        /// after its own open message; the Communication dialog shows a saved PS/2 link.
        /// </summary>
        [Fact]
        public void EachLinkWithoutItsScannerSaysItCannotConnect()
        {
            device = new Device(null);
            Settings["Sys_rCommPort"] = device.Port;
            Settings["Sys_rDelayRS232"] = 2;
            Environment.SetEnvironmentVariable("USBKB_DEVICE", null);
            Environment.SetEnvironmentVariable("PS2KB_DEVICE", null);
            var m = Start();
            foreach (byte link in new byte[] { 0, 1, 2 })
            {
                Settings["Sys_rInterface"] = link;
                seen.Clear();
                Assert.Equal(link == 2 ? "PS2開啟失敗!" : " " + L(221), Retrieve(m));
                Assert.Equal(link == 2 ? 3 : 2, seen.Count);
            }
            string shown = null;
            On("Communication", f => { shown = F<ComboBox>(f, "cmb_Communication").Text; f.Close(); });
            Click(m, "tsmi_Communication_Click", "tsmi_Communication");
            Assert.Equal("Keyboard(PS2)", shown);
            Assert.Equal("Interface : Keyboard", F<ToolStripStatusLabel>(m, "tssl_rMessage").Text);
        }

        /// <summary>The MTO type sends the file as it is over the saved settings; the blocks' CRC-16.</summary>
        [Fact]
        public void MtoSendsTheFileAsItIsAndBlocksCarryTheXmodemCrc()
        {
            Assert.Equal(0x31C3, ZALRIVO_Communication.Crc16(Encoding.ASCII.GetBytes("123456789"), 0, 9));
            device = new Device(null);
            Settings["Sys_rCommPort"] = device.Port;
            var m = Start();
            string file = Path.Combine(Folder, "mto.bin");
            byte[] firmware = Enumerable.Range(0, 3000).Select(i => (byte)(i * 3)).ToArray();
            File.WriteAllBytes(file, firmware);
            var got = new MemoryStream();
            var input = new FileStream(device.DevicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            new Thread(() => { try { for (int b; (b = input.ReadByte()) >= 0;) lock (got) got.WriteByte((byte)b); } catch (IOException) { } }) { IsBackground = true }.Start();
            Firmware(m, "MTO - Type", file);
            Assert.Contains("FlashSuccess", seen);
            Pump(() => { lock (got) return got.Length >= firmware.Length; });
            lock (got) Assert.Equal(firmware, got.ToArray());
        }
    }
}
