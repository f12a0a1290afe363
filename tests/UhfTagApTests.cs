/*
 * Tests UHF_TAG_AP's main form against a pseudo-terminal device, mostly with the stub reader
 * program answering as a simulated tag. Helpers reach the form's private controls by field name,
 * set them, call the Start handler, and return only the text the log gained, so each assertion
 * reads one reply. Lines starting "->:" are the program's own refusals, and "<-:" lines are
 * replies. With and WithOpen wrap each test so the form is closed even when an assertion fails;
 * WithOpen first opens the port and waits for the reader's answer. A few tests start the built
 * program as a separate process and close its window through X11.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using UHF_TAG_AP;
using Xunit;

namespace Tests
{
    /// <summary>
    /// UHF_TAG_AP's MainF01 against stubs/UhfReaderStandIn (a simulated Gen2 tag) on a pseudo-terminal.
    /// The test process has arguments, so a MainF01 made here takes the path it takes when BrideTo
    /// starts it (Open hidden, argv[1] as the port); the tests set the port and click Open/Start.
    /// </summary>
    public class UhfTagApTests
    {
        /// <summary>
        /// Lets the helpers reach the form's private designer fields and handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Reads a field of any visibility by name and casts it to T; the form is taken as object,
        /// so dialog forms work as well.
        /// </summary>
        static T C<T>(object form, string name) => (T)form.GetType().GetField(name, Any).GetValue(form);
        static object Call(object form, string name, params object[] args) => form.GetType().GetMethod(name, Any).Invoke(form, args);
        /// <summary>
        /// Calls a handler with a null sender and empty arguments; any modal work inside it
        /// finishes before it returns.
        /// </summary>
        static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);
        /// <summary>
        /// Carriage returns are dropped, so expected text uses a bare newline whatever the control
        /// stores.
        /// </summary>
        static string Log(MainF01 f) => C<RichTextBox>(f, "RTB_Show").Text.Replace("\r", "");

        /// <summary>
        /// Turns the message loop until until() holds or ms milliseconds pass, then tests once
        /// more, so the result is true whenever the condition held by the end; with a condition
        /// that is always false, it simply waits ms.
        /// </summary>
        static bool Pump(Func<bool> until, int ms = 5000)
        {
            for (var t = Stopwatch.StartNew(); !until() && t.ElapsedMilliseconds < ms; Thread.Sleep(10))
                Application.DoEvents();
            return until();
        }

        /// <summary>
        /// The program's settings singleton, cast to the base class so that Reset and Reload can be
        /// called directly.
        /// </summary>
        static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(MainF01).Assembly.GetType("UHF_TAG_AP.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>A shown MainF01 with the port set as BrideTo would pass it; closed (as the user closes it) after body.</summary>
        static void With(Device d, Action<MainF01> body)
        {
            // The finally closes the form even when an assertion in body fails, so no open port or
            // window reaches the next test.
            var f = new MainF01();
            try
            {
                f.Show();
                // The port is typed into the toolbar box, and Open reads it from there.
                C<ToolStripComboBox>(f, "TSCB_Port").Text = d.Port;
                body(f);
            }
            finally { f.Close(); }
        }

        /// <summary>As With, the port opened by Open, once the reader has answered the open frames.</summary>
        internal static void WithOpen(Device d, Action<MainF01> body) => With(d, f =>
        {
            // Waits up to 5 s for the reader's answer to the open frames to log (Success); without
            // this wait, the body's first command could meet that answer instead of its own.
            Click(f, "TSB_OpenClose_Click");
            Assert.True(Pump(() => Log(f).Contains("(Success)")));
            // A further 300 ms lets any remaining bytes of the open answer arrive and be logged
            // before Run measures the log.
            Pump(() => false, 300);
            body(f);
        });

        /// <summary>Sets the mode, then the given controls (no password or filter unless given), clicks Start, returns what the log gains.</summary>
        internal static string Run(MainF01 f, params (string control, object value)[] set)
        {
            // Defaults come first and the given pairs after, applied in order, so a later pair
            // overrides an earlier one for the same control; Password's (CK_AccessPW, true), for
            // example, replaces the default false, and a bank given after a password finds the
            // password already set.
            foreach (var (name, value) in new[] { ("TSCB_rMode", (object)""), ("CK_AccessPW", false), ("txt_AccessPW", ""), ("CB_FS_Type", "No filtering"), ("txt_F_Data", "") }.Concat(set))
            {
                object c = C<object>(f, name);
                // The value's type must fit the control: an int for a NumericUpDown, a bool for a
                // CheckBox, and a string for a toolbar item or any other control; otherwise the
                // cast throws.
                if (c is NumericUpDown n) n.Value = (int)value;
                else if (c is CheckBox k) k.Checked = (bool)value;
                else if (c is ToolStripItem i) i.Text = (string)value;
                else ((Control)c).Text = (string)value;
            }
            // Only text added after this length counts; if the log never grows within Pump's 5 s,
            // the result is an empty string.
            int before = Log(f).Length;
            Click(f, "TSB_RunD_Click");
            Pump(() => Log(f).Length > before);
            // Trim removes the final newline; a reply line "<-: E2 00  (Success)" keeps its two
            // inner spaces.
            return Log(f).Substring(before).Trim();
        }

        /// <summary>
        /// Each helper pairs the control that the value goes to with the value, ready for Run.
        /// </summary>
        internal static (string, object) Mode(string m) => ("TSCB_rMode", m);
        internal static (string, object) Bank(string b) => ("CB_Bank", b);
        internal static (string, object) Start(int s) => ("NUD_Start", s);
        internal static (string, object) Count(int n) => ("NUD_ReadBlock", n);
        static (string, object) Data(string d) => ("txt_WriteData", d);
        static (string, object)[] Password(string pw) => new[] { ("CK_AccessPW", (object)true), ("txt_AccessPW", pw) };
        /// <summary>
        /// Sets the filter bank, its pointer and data, and whether matching or non-matching tags
        /// are chosen; match defaults to true.
        /// </summary>
        static (string, object)[] Filter(string bank, int pointer, string data, bool match = true) =>
            new[] { ("CB_FS_Type", (object)bank), ("NUD_F_Access", pointer), ("txt_F_Data", data), ("CK_Match", match) };

        static SerialPort DeviceSide(Device d)
        {
            // The device end of the pair; the 5 s read timeout makes a missing frame fail with a
            // TimeoutException instead of hanging.
            var p = new SerialPort(d.DevicePort, 115200) { ReadTimeout = 5000 };
            p.Open();
            return p;
        }

        static string Received(SerialPort p, int count)
        {
            var b = new byte[count];
            // Loops because a read may return only part of the frame; it stops when count bytes
            // have come.
            for (int got = 0; got < count; ) got += p.Read(b, got, count - got);
            // Formats the bytes as upper-case hex pairs with single spaces, e.g. bytes 0xFF and
            // 0x02 give "FF 02".
            return BitConverter.ToString(b).Replace("-", " ");
        }

        // ---- the jobs

        [Fact]
        public void StartsOnThePortArgumentOrOnTheSavedPort()
        {
            // The program's saved user settings sit under local application data, in folders whose
            // path names its executable.
            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Func<string[]> configs = () => Directory.Exists(data) ? Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Where(p => p.Contains("UHF_TAG_AP.exe")).ToArray() : new string[0];
            // Single fails unless exactly one such config exists and it holds exactly one
            // rCommPort setting.
            Func<string> savedPort = () => XDocument.Load(configs().Single()).Descendants("setting").Single(s => (string)s.Attribute("name") == "rCommPort").Element("value").Value;
            // With earlier configs removed, any saved port found later was written by this test's
            // first run.
            foreach (var p in configs()) File.Delete(p);
            using (var d = new Device(null))
            using (var device = DeviceSide(d))
            {
                // Started with the port as its argument, the program opens that port at once and
                // sends the 15 bytes of open frames; the port is saved by the time the process has
                // exited.
                RunProgram(d.Port, () => Assert.Equal("FF 02 E0 00 02 1F 8E FF 03 91 00 01 01 62 87", Received(device, 15)));
                Assert.Equal(d.Port, savedPort());
                // Started with no argument, the program sends nothing to the device, though the
                // saved port is that device's, and the saved value is kept.
                RunProgram("", () => { });
                Assert.Equal(0, device.BytesToRead);
                Assert.Equal(d.Port, savedPort());
            }
        }

        /// <summary>Starts run/UHF_TAG_AP.exe as BrideTo does; once started, closes its window as a user does.</summary>
        static void RunProgram(string args, Action started)
        {
            // Mono runs the executable from the run folder, with args as the rest of its command
            // line.
            using (var p = Process.Start(new ProcessStartInfo("mono", "UHF_TAG_AP.exe " + args) { WorkingDirectory = Paths.Run, UseShellExecute = false }))
            {
                // started runs while the process is still up, so it can read what the program
                // sends at start-up.
                started();
                // Retries for up to 20 s, because the window must exist and be viewable under its
                // title before a close message is sent.
                Assert.True(SpinWait.SpinUntil(() => X11.Close("RW-TAG 20250101"), 20000));
                Assert.True(p.WaitForExit(10000));
                // A normal close must end the process within 10 s with exit code 0.
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void OpenSendsTheInitPairOncePerRunAndCloseSendsTheCloseFrame()
        {
            using (var d = new Device(null))
            using (var device = DeviceSide(d))
                With(d, f =>
                {
                    // The button's text names the action that its next click will take.
                    var button = C<ToolStripButton>(f, "TSB_OpenClose");
                    Click(f, "TSB_OpenClose_Click");
                    Assert.Equal("Close", button.Text);
                    // The first Open sends two frames, 15 bytes in all, which must arrive exactly.
                    Assert.Equal("FF 02 E0 00 02 1F 8E FF 03 91 00 01 01 62 87", Received(device, 15));
                    Click(f, "TSB_OpenClose_Click");
                    // Close sends a single 7-byte frame.
                    Assert.Equal("FF 02 E0 00 03 1F 8F", Received(device, 7));
                    Assert.Equal("Open", button.Text);
                    Assert.False(C<SerialPort>(f, "serialPort1").IsOpen);
                    Click(f, "TSB_OpenClose_Click");
                    Assert.True(C<SerialPort>(f, "serialPort1").IsOpen);
                    // The pause gives any frame from the second Open time to arrive; none does, so
                    // the open frames go out once per run.
                    Thread.Sleep(300);
                    Assert.Equal(0, device.BytesToRead);
                });
        }

        [Fact]
        public void ReadsWordsFromAStartAddressWithAndWithoutPasswordAndFilter()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    Assert.Equal("<-: E2 00 00 17  (Success)", Run(f, Mode("Read"), Bank("EPC"), Start(3), Count(2)));
                    // A TID read with a password and an EPC filter whose data equals the EPC words
                    // read above.
                    Assert.Equal("<-: E2 80 11 60 20 00  (Success)", Run(f, new[] { Mode("Read"), Bank("TID"), Start(1), Count(3) }
                        .Concat(Password("00000000")).Concat(Filter("EPC", 9, "E2000017")).ToArray()));
                });
        }

        [Fact]
        public void WindowAnswersWhileTheLogScrollsWithReads()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                UiThread.Watch(watch => WithOpen(d, f =>
                {
                    watch(f);
                    // Thirty reads add enough lines for the log to scroll.
                    for (int i = 0; i < 30; i++)
                        Assert.Equal("<-: E2 00 00 17  (Success)", Run(f, Mode("Read"), Bank("EPC"), Start(3), Count(2)));
                    // The first character now lies more than 200 pixels above the top, so the log
                    // scrolled as it grew.
                    Assert.True(C<RichTextBox>(f, "RTB_Show").GetPositionFromCharIndex(0).Y < -200);
                }));
        }

        [Fact]
        public void WritesABankAndReadsItBack()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    // Writes 12FFFF34, two words, from start 2; reading four words from start 1
                    // shows them in the middle with zeros on either side: 0000, 12FF, FF34, 0000.
                    Assert.Equal("<-: Success", Run(f, Mode("Write"), Bank("USER"), Start(2), Data("12FFFF34")));
                    Assert.Equal("<-: 00 00 12 FF FF 34 00 00  (Success)", Run(f, Mode("Read"), Bank("USER"), Start(1), Count(4)));
                });
        }

        [Fact]
        public void LocksUnlocksAndKillsWithThePasswords()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    // Puts the access password 11223344 on the tag for the steps below.
                    Assert.Equal("<-: Success", Run(f, Mode("Write"), Bank("Reserve"), Start(3), Data("11223344")));
                    // Without a password, the lock is refused by the program itself and nothing
                    // reaches the tag.
                    Assert.Equal("->: Access password not entered!", Run(f, Mode("Lock"), Bank("USER"), ("CB_Lock", "Temporary")));
                    Assert.Equal("<-: Success", Run(f, new[] { Mode("Lock"), Bank("USER"), ("CB_Lock", "Temporary") }.Concat(Password("11223344")).ToArray()));
                    // With USER locked, the tag refuses a write without the password, and the same
                    // write with the password succeeds.
                    Assert.Equal("<-: This area is locked and cannot be rewritten", Run(f, Mode("Write"), Bank("USER"), Start(1), Data("AAAA")));
                    Assert.Equal("<-: Success", Run(f, new[] { Mode("Write"), Bank("USER"), Start(1), Data("AAAA") }.Concat(Password("11223344")).ToArray()));
                    Assert.Equal("<-: Success", Run(f, new[] { Mode("Lock"), Bank("USER"), ("CB_Lock", "Unlock") }.Concat(Password("11223344")).ToArray()));
                    // After the unlock, a plain write works again.
                    Assert.Equal("<-: Success", Run(f, Mode("Write"), Bank("USER"), Start(1), Data("BBBB")));

                    Assert.Equal("->: Kill password not entered!", Run(f, Mode("Kill")));
                    // From start 1, the Reserve bank holds the kill password, which Kill takes
                    // from the access password box.
                    Assert.Equal("<-: Success", Run(f, Mode("Write"), Bank("Reserve"), Start(1), Data("CAFEBABE")));
                    Assert.Equal("<-: Success", Run(f, Mode("Kill"), ("txt_AccessPW", "CAFEBABE")));
                    // A killed tag no longer answers.
                    Assert.Equal("<-: TAG not found", Run(f, Mode("Read"), Bank("EPC"), Start(3), Count(1)));
                });
        }

        [Fact]
        public void ColoursAndFontAreSavedAndShownOnTheNextStartAndTheLogClears()
        {
            // Resetting, then showing and closing a form, leaves a saved file holding the defaults
            // before anything is changed; Reload then reads that file.
            Settings.Reset();
            var f = new MainF01();
            f.Show();
            f.Close();   // saves the settings that are still at their defaults
            Settings.Reload();
            Font font = new Font(FontFamily.GenericMonospace, 15);
            f = new MainF01();
            try
            {
                f.Show();
                var log = C<RichTextBox>(f, "RTB_Show");
                Assert.Equal(Color.Black, log.BackColor);
                EventHandler choose = null;
                // The ColorFont dialog is modal and opens inside the click, so the choice is made
                // from Idle, which fires in the dialog's loop; the handler removes itself first,
                // so it answers only once.
                Application.Idle += choose = (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ColorFont>().FirstOrDefault();
                    if (dialog == null) return;
                    Application.Idle -= choose;
                    C<Button>(dialog, "btn_Receive").BackColor = Color.Red;
                    C<Button>(dialog, "btn_Convey").BackColor = Color.Blue;
                    C<Button>(dialog, "btn_BackColor").BackColor = Color.White;
                    C<Button>(dialog, "btn_Font").Font = font;
                    // Calls the dialog's OK handler directly, with the button colours and the font
                    // as the new choices.
                    Click(dialog, "btn_OK_Click");
                };
                Click(f, "TSB_ColorFont_Click");
                Assert.Equal(Color.White, log.BackColor);
                // Clear must empty whatever text the log holds, here set directly.
                log.Text = "line\n";
                Click(f, "TSB_Clear_Click");
                Assert.Equal("", log.Text);
            }
            finally { f.Close(); }

            // Reload discards the values in memory, so the new form and dialog show what was saved
            // when the previous form closed.
            Settings.Reload();
            f = new MainF01();
            var colorFont = new ColorFont();
            try
            {
                f.Show();
                // The dialog is shown so that it loads its saved colours into its buttons.
                colorFont.Show();
                Assert.Equal(Color.White, C<RichTextBox>(f, "RTB_Show").BackColor);
                Assert.Equal(font.Name, C<RichTextBox>(f, "RTB_Show").Font.Name);
                Assert.Equal(15, C<RichTextBox>(f, "RTB_Show").Font.Size);
                Assert.Equal(Color.Red, C<Button>(colorFont, "btn_Receive").BackColor);
                Assert.Equal(Color.Blue, C<Button>(colorFont, "btn_Convey").BackColor);
            }
            finally { colorFont.Close(); f.Close(); }
        }

        // ---- the rules the jobs rest on

        [Fact]
        public void PortListTakesMonoNamesWholeAndAnUnlistedPortStaysClosed()
        {
            using (var d = new Device(null))
                With(d, f =>
                {
                    // The list holds the full port name, not a shortened one.
                    Assert.Contains(d.Port, C<ToolStripComboBox>(f, "TSCB_Port").Items.Cast<string>());
                    // The same name with a 0 added is not a listed port, so Open leaves the port
                    // closed.
                    C<ToolStripComboBox>(f, "TSCB_Port").Text = d.Port + "0";
                    Click(f, "TSB_OpenClose_Click");
                    Assert.Equal("Open", C<ToolStripButton>(f, "TSB_OpenClose").Text);
                    // Start on a closed port adds nothing to the log.
                    Click(f, "TSB_RunD_Click");
                    Assert.Equal("", Log(f));
                });
        }

        [Fact]
        public void IncompleteCommandsAreRefusedWithTheProgramsMessagesAndNotSent()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    int before = Log(f).Length;
                    // Three hex digits are refused as missing write data, while four pass that
                    // check in the cases that follow.
                    Assert.Equal("->: Write data not entered!", Run(f, Mode("Write"), Bank("USER"), Data("123")));
                    Assert.Equal("->: Filter data error!", Run(f, new[] { Mode("Write"), Bank("USER"), Data("1234") }.Concat(Filter("TID", 1, "E28")).ToArray()));
                    Assert.Equal("->: No filtering information!", Run(f, new[] { Mode("Read"), Bank("USER") }.Concat(Filter("EPC", 9, "")).ToArray()));
                    Assert.Equal("->: Please select a lock mode!", Run(f, new[] { Mode("Lock"), Bank("USER"), ("CB_Lock", "") }.Concat(Password("00000000")).ToArray()));
                    // A four-digit password counts as not entered.
                    Assert.Equal("->: Access password not entered!", Run(f, new[] { Mode("Write"), Bank("USER"), Data("1234") }.Concat(Password("1234")).ToArray()));
                    // Half a second more lets any reply arrive; the absence of "<-" in the new log
                    // shows that nothing was sent.
                    Pump(() => false, 500);
                    Assert.DoesNotContain("<-", Log(f).Substring(before));
                });
        }

        [Fact]
        public void FiltersSelectByBankPointerBitsAndMatch()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    // Whenever the tag is chosen, this read returns E2 00, the first EPC word.
                    var read = new[] { Mode("Read"), Bank("EPC"), Start(3), Count(1) };
                    // E201 differs from the tag's EPC at pointer 9, so matching chooses no tag,
                    // and not-matching chooses it.
                    Assert.Equal("<-: TAG not found", Run(f, read.Concat(Filter("EPC", 9, "E201")).ToArray()));
                    Assert.Equal("<-: E2 00  (Success)", Run(f, read.Concat(Filter("EPC", 9, "E201", match: false)).ToArray()));
                    // The TID begins E2 80, so E28 matches from pointer 1 but not from pointer 2.
                    Assert.Equal("<-: E2 00  (Success)", Run(f, read.Concat(Filter("TID", 1, "E28")).ToArray()));
                    Assert.Equal("<-: TAG not found", Run(f, read.Concat(Filter("TID", 2, "E28")).ToArray()));
                    // 72 zero digits checked against the all-zero USER bank choose the tag.
                    Assert.Equal("<-: E2 00  (Success)", Run(f, read.Concat(Filter("USER", 1, new string('0', 72))).ToArray()));
                });
        }

        [Fact]
        public void TagErrorsShowAsTheProgramsMessages()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    // Sets the access password that the later steps are judged against.
                    Assert.Equal("<-: Success", Run(f, Mode("Write"), Bank("Reserve"), Start(3), Data("11223344")));
                    // A wrong access password draws the tag's general error.
                    Assert.Equal("<-: General labeling error", Run(f, new[] { Mode("Read"), Bank("USER"), Start(1), Count(1) }.Concat(Password("11223340")).ToArray()));
                    // A kill with the access password in the box is refused by the tag.
                    Assert.Equal("<-: Unable to use the delete password", Run(f, Mode("Kill"), ("txt_AccessPW", "11223344")));
                    // After a permanent lock, both the unlock and the write fail, even with the
                    // password.
                    Assert.Equal("<-: Success", Run(f, new[] { Mode("Lock"), Bank("EPC"), ("CB_Lock", "Permanent") }.Concat(Password("11223344")).ToArray()));
                    Assert.Equal("<-: This area is locked and cannot be rewritten", Run(f, new[] { Mode("Lock"), Bank("EPC"), ("CB_Lock", "Unlock") }.Concat(Password("11223344")).ToArray()));
                    Assert.Equal("<-: This area is locked and cannot be rewritten", Run(f, new[] { Mode("Write"), Bank("EPC"), Start(3), Data("AAAA") }.Concat(Password("11223344")).ToArray()));
                });
        }

        [Fact]
        public void DebugLogShowsTheFramesInHex()
        {
            using (var d = new Device("UhfReaderStandIn.exe"))
                WithOpen(d, f =>
                {
                    // ShowDebug is static and shared, so the finally turns it off again before
                    // other tests run.
                    MyFunction.ShowDebug = true;
                    try
                    {
                        // With debug on, the log first shows the sent frame in hex.
                        Assert.Equal("->: FF 09 28 03 E8 00 03 00 00 00 00 01 B6 44", Run(f, Mode("Read"), Bank("USER"), Start(1), Count(1)));
                        // The reply frame follows in hex, and then the usual decoded result.
                        Assert.True(Pump(() => Log(f).Contains("<-: FF 03 28 00 00 00 00 00 ")));
                        Assert.EndsWith(" (Success)\n", Log(f));
                    }
                    finally { MyFunction.ShowDebug = false; }
                });
        }

        [Fact]
        public void ModeAndBankChoicesBoundTheFields()
        {
            using (var d = new Device(null))
                With(d, f =>
                {
                    // Choosing Write on the EPC bank sets the start to 3.
                    Run(f, Mode("Write"), Bank("EPC"));
                    Assert.Equal(3, C<NumericUpDown>(f, "NUD_Start").Value);
                    // From start 31 in USER only 2 words remain, so the count's maximum drops to
                    // 2.
                    Run(f, Mode("Read"), Bank("USER"), Start(31), Count(2));
                    Assert.Equal(2, C<NumericUpDown>(f, "NUD_ReadBlock").Maximum);
                    // The bank comes after the password, so the test can see that choosing Reserve
                    // clears the password box, resets the filter and disables it.
                    Run(f, new[] { Mode("Read") }.Concat(Password("11223344")).Concat(new[] { Bank("Reserve") }).ToArray());
                    Assert.False(C<CheckBox>(f, "CK_AccessPW").Checked);
                    Assert.Equal("No filtering", C<ComboBox>(f, "CB_FS_Type").Text);
                    Assert.False(C<GroupBox>(f, "GB_Filter").Enabled);
                });
        }
    }
}
