/*
 * Drives the SybeVia main window and its dialogs from the outside, reaching their private fields
 * and event handlers by reflection, and calls OrderCheck and MyParameter directly. Each test gets
 * default settings, a zeroed rTotalNum and a freshly shown Main_F1, which Dispose closes. Modal
 * dialogs are answered by a timer set up before the click that opens them. Results that arrive
 * later are awaited by pumping the message loop in Pump. Link tests open a Device port, and Side
 * or HidHost plays the far end, either as raw bytes or as 9-byte HID reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SybeVia;
using Xunit;

namespace Tests
{
    public class SybeViaTests : IDisposable
    {
        /// <summary>
        /// Includes non-public and static members so Field and Call can reach designer fields and
        /// handlers. GetField with NonPublic does not return private fields declared on a base
        /// class, so each name must belong to the runtime type itself.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // SybeVia's user settings (internal): SybeVia.Properties.Settings.Default.
        static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(Main_F1).Assembly.GetType("SybeVia.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// An unknown name makes GetField return null, so the test ends with a
        /// NullReferenceException rather than a quiet default.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Event handlers are invoked here as (sender, args), and tests pass null for the sender.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        // Runs the message loop until the condition holds (or fails after a few seconds, saying what it saw).
        static void Pump(Func<bool> until, Func<string> seen = null)
        {
            // The condition is checked before each 20 ms sleep, so a condition that already holds
            // returns at once. The deadline is fixed at 8 seconds from the first pass.
            for (var end = DateTime.Now.AddSeconds(8); !until(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out; seen: " + seen?.Invoke());
                // Processing queued messages here lets window timers, marshalled callbacks and
                // Answer's timer run on this test thread.
                Application.DoEvents();
            }
        }

        // Answers the next modal dialog of type T once it shows.
        static void Answer<T>(Action<T> act) where T : Form
        {
            // A Forms timer ticks on the UI thread even inside a ShowDialog loop, so the callback
            // can act while the click that opened the dialog is still blocked. For that reason it
            // must be started before that click.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Requiring Visible waits until the dialog is on screen, not merely constructed.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopping before act keeps the callback to one run even if act pumps messages and
                // another tick comes due.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        readonly Main_F1 window;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from its own window and
        /// freshly reset settings.
        /// </summary>
        public SybeViaTests()
        {
            // Every setting back to its default (Mono's Reset() saves and reloads them empty).
            foreach (SettingsProperty p in Settings.Properties)
                Settings[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
            // A static field survives between tests, so it is zeroed before the window reads it.
            MyParameter.rTotalNum = 0;
            window = new Main_F1();
            window.Show();
        }

        public void Dispose()
        {
            // Tests that close the window themselves leave it disposed, and closing it twice would
            // fail. Closing also runs the window's save path, which the exit test relies on.
            if (!window.IsDisposed) window.Close();
        }

        static string Shown(Main_F1 f) => Field<RichTextBox>(f, "RTB_Show").Text;
        static void Click(object o, string button) => Field<ToolStripItem>(o, button).PerformClick();

        // Opens the link through the Communication dialog, on the given port.
        static void Open(Main_F1 f, string port)
        {
            Answer<Communication>(d =>
            {
                Field<ComboBox>(d, "cmb_Comm").Text = port;
                Field<Button>(d, "btn_OK").PerformClick();
            });
            Click(f, "TSB_OpenStop");
        }

        /// <summary>
        /// Simulates pressing Enter in the order box by calling its KeyPress handler. The handler
        /// must swallow the key by setting KeyChar to '\0'.
        /// </summary>
        static void Enter(Main_F1 f, string order)
        {
            Field<ToolStripTextBox>(f, "TSTB_Order").Text = order;
            var enter = new KeyPressEventArgs('\r');
            Call(f, "TSTB_Order_KeyPress", null, enter);
            Assert.Equal('\0', enter.KeyChar);
        }

        // The device side of a pseudo-terminal pair, for a test that plays the scanner or the host
        // (one stream reads on its own thread, the other writes).
        sealed class Side
        {
            readonly FileStream output;
            readonly StringBuilder received = new StringBuilder();
            /// <summary>
            /// Opens the path twice with buffer size 1, so every write reaches the device at once.
            /// The background reader ends on an IOException when the device goes away and never
            /// keeps the process alive.
            /// </summary>
            public Side(string path)
            {
                var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                new Thread(() =>
                {
                    var buffer = new byte[256];
                    try { for (int n; (n = input.Read(buffer, 0, buffer.Length)) > 0;) lock (received) received.Append(Encoding.Default.GetString(buffer, 0, n)); }
                    catch (IOException) { }
                }) { IsBackground = true }.Start();
            }
            /// <summary>
            /// Takes the lock so the snapshot never overlaps an append from the reader thread.
            /// </summary>
            public string Received { get { lock (received) return received.ToString(); } }
            public void Write(string text)
            {
                byte[] bytes = Encoding.Default.GetBytes(text);
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }

        // Opens the USB-HID link through the Communication dialog, reads waiting 1 s at most; the
        // stand-in UsbKbLib finds the device on the path USBKB_DEVICE names.
        static void OpenHid(Main_F1 f, string port)
        {
            // The environment variable must be set before the click, because the HID library reads
            // the device path from it when the link opens.
            Environment.SetEnvironmentVariable("USBKB_DEVICE", port);
            Answer<Communication>(d =>
            {
                Field<ComboBox>(d, "cmb_Interface").Text = "USB-HID";
                Field<TextBox>(d, "txt_Delay").Text = "1";
                Field<Button>(d, "btn_OK").PerformClick();
            });
            Click(f, "TSB_OpenStop");
            // Unlike Open, this helper waits here until the button reads Stop.
            Pump(() => Field<ToolStripItem>(f, "TSB_OpenStop").Text == "Stop");
        }

        // The host side of the USB-HID link, for SybeVia as the scanner (ASK): sends reports (ID 0,
        // 8 bytes, FF after the data) and keeps the data of those it gets, in ACK mode decoded
        // from hex pairs and each answered 06 FF at once; counts the ACKs it gets.
        sealed class HidHost
        {
            readonly FileStream output;
            readonly List<byte> data = new List<byte>();
            public int Acks;
            /// <summary>
            /// Reports are 9 bytes: byte 0 is the report ID and bytes 1 to 8 carry data.
            /// </summary>
            public HidHost(string path, bool ackMode)
            {
                var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                new Thread(() =>
                {
                    var r = new byte[9];
                    try
                    {
                        // A short read leaves n at the bytes gathered so far, and the next read
                        // fills the rest of the same report.
                        for (int n = 0, m; (m = input.Read(r, n, 9 - n)) > 0;)
                        {
                            if ((n += m) < 9) continue;
                            n = 0;
                            // A report beginning 06 FF is an ACK. It is only counted, and its
                            // bytes are kept out of the data.
                            if (r[1] == 6 && r[2] == 0xFF) { Interlocked.Increment(ref Acks); continue; }
                            // Data stops at the first FF or the report's end. In ACK mode each two
                            // ASCII hex characters become one byte, so "7B" adds 0x7B, '{', and at
                            // most 4 bytes come from one report.
                            lock (data)
                                for (int i = 1; i < 9 && r[i] != 0xFF; i += ackMode ? 2 : 1)
                                    data.Add(ackMode ? Convert.ToByte(Encoding.ASCII.GetString(r, i, 2), 16) : r[i]);
                            // Each data report in ACK mode is answered with an ACK, which Send
                            // pads to 00 06 FF FF FF FF FF FF FF.
                            if (ackMode) Send("\x06");
                        }
                    }
                    catch (IOException) { }
                }) { IsBackground = true }.Start();
            }
            public string Received { get { lock (data) return Encoding.ASCII.GetString(data.ToArray()); } }
            public void Send(string text)
            {
                // The lock keeps the reader thread's ACKs from interleaving with a report the test
                // is sending.
                lock (output)
                    for (int i = 0; i < text.Length; i += 8)
                    {
                        // Index i-1 supplies report ID 0, the next 8 indices take characters, and
                        // any past the end become FF. "{MG001R}" fills exactly one report, 00 7B
                        // 4D 47 30 30 31 52 7D, while a 16-character hex string makes two.
                        byte[] r = Enumerable.Range(i - 1, 9).Select(k => k < i ? (byte)0 : k < text.Length ? (byte)text[k] : (byte)0xFF).ToArray();
                        output.Write(r, 0, 9);
                        output.Flush();
                    }
            }
        }

        // ---- The jobs, each from the window as the program starts it ----

        [Fact]
        public void OpenAndCloseTheLinkThroughTheDialog()
        {
            using (var scanner = new Device("ScannerStandIn.exe"))
            {
                Open(window, scanner.Port);
                Pump(() => Field<ToolStripItem>(window, "TSB_OpenStop").Text == "Stop");
                // The window's own SerialPort must be open on the device's port name once the
                // button reads Stop.
                var port = Field<System.IO.Ports.SerialPort>(window, "serialPort1");
                Assert.True(port.IsOpen);
                Assert.Equal(scanner.Port, port.PortName);
                Click(window, "TSB_OpenStop");
                Assert.Equal("Open", Field<ToolStripItem>(window, "TSB_OpenStop").Text);
                Assert.False(port.IsOpen);
                // Closing saves the chosen port, and after Reload a new Communication dialog shows
                // it in cmb_Comm.
                window.Close();
                Settings.Reload();
                Assert.Equal(scanner.Port, Field<ComboBox>(new Communication(), "cmb_Comm").Text);
            }
        }

        [Fact]
        public void MonitorShowsControlBytesAsTagsAndTheChosenEnding()
        {
            using (var pair = new Device(null))
            {
                Field<ToolStripComboBox>(window, "TSCB_AddEnd").Text = "LF";
                Open(window, pair.Port);
                Pump(() => Field<ToolStripItem>(window, "TSB_OpenStop").Text == "Stop");
                // Writing to the other end of the pair plays the scanner without a separate
                // program.
                var scanner = new Side(pair.DevicePort);
                scanner.Write("AB\x01\r");
                // The byte 0x01 is shown as [SOH] and CR as [CR], followed by the LF ending chosen
                // above.
                Pump(() => Shown(window).EndsWith("AB[SOH][CR]\n"));
                scanner.Write("{M VERRXXX.XXX}");
                // The second chunk gets its own line with the same LF ending.
                Pump(() => Shown(window) == "AB[SOH][CR]\n{M VERRXXX.XXX}\n");
            }
        }

        [Fact]
        public void TypedOrderReadsWritesAndReadsAgain()
        {
            using (var scanner = new Device("ScannerStandIn.exe"))
            {
                Open(window, scanner.Port);
                Pump(() => Field<ToolStripItem>(window, "TSB_OpenStop").Text == "Stop");
                Enter(window, "{MG001R}");
                Pump(() => Shown(window).Contains("{MG001R5}"));
                // The read after this write must return 9, so the value written is kept between
                // orders.
                Enter(window, "{MG001W9}");
                Pump(() => Shown(window).Contains("{MG001WOK}"));
                Enter(window, "{MG001R}");
                Pump(() => Shown(window).Contains("{MG001R9}"));
            }
        }

        [Fact]
        public void WindowAnswersWhileTheMonitorScrollsWithReplies()
        {
            using (var scanner = new Device("ScannerStandIn.exe"))
                UiThread.Watch(watch =>
                {
                    var f = new Main_F1();
                    try
                    {
                        f.Show();
                        watch(f);
                        Open(f, scanner.Port);
                        Pump(() => Field<ToolStripItem>(f, "TSB_OpenStop").Text == "Stop");
                        // Forty replies are more than the monitor shows at once, so it must scroll
                        // while the window keeps answering.
                        for (int i = 1; i <= 40; i++)
                        {
                            Enter(f, "{MG001R}");
                            // Splitting on '\n' leaves the '\r' on each line, so the i-th reply
                            // line reads "{MG001R5}\r".
                            Pump(() => Shown(f).Split('\n').Count(l => l == "{MG001R5}\r") == i);
                        }
                        // Character 0 sitting far above the top shows the box has scrolled down to
                        // the latest replies.
                        Assert.True(Field<RichTextBox>(f, "RTB_Show").GetPositionFromCharIndex(0).Y < -500);
                    }
                    finally { f.Close(); }
                });
        }

        [Fact]
        public void CommandDialogBuildsTheOrderAndSendsIt()
        {
            using (var scanner = new Device("ScannerStandIn.exe"))
            {
                Open(window, scanner.Port);
                Pump(() => Field<ToolStripItem>(window, "TSB_OpenStop").Text == "Stop");
                Answer<Command>(d =>
                {
                    Field<ToolStripComboBox>(d, "TSCB_Category").Text = "Read(R)";
                    Field<ToolStripComboBox>(d, "TSCB_TypeCode").Text = "MS001";
                    Field<ToolStripComboBox>(d, "TSCB_BarID").Text = "EAN-13-\"21\"";
                    Click(d, "TSB_Default");
                    Click(d, "TSB_OK_exit");
                });
                Click(window, "TSB_Command");
                // The built order is copied into the order box and saved to My_Order before the
                // reply arrives.
                Assert.Equal("{MS001R21}", Field<ToolStripTextBox>(window, "TSTB_Order").Text);
                Assert.Equal("{MS001R21}", Settings["My_Order"]);
                // The order and the scanner's reply, which echoes barcode ID 21 with value 1, each
                // show on their own CRLF line.
                Pump(() => Shown(window) == "{MS001R21}\r\n{MS001R21,1}\r\n");
            }
        }

        [Fact]
        public void AskModeAnswersOrdersAsAScanner()
        {
            Settings["My_ASK_S"] = true;
            using (var pair = new Device(null))
            {
                Open(window, pair.Port);
                Pump(() => Field<ToolStripItem>(window, "TSB_OpenStop").Text == "Stop");
                var host = new Side(pair.DevicePort);
                host.Write("{MG001R}");
                // In ASK mode the window answers the host itself, as a scanner would, with the
                // same reply OrderCheck gives.
                Pump(() => host.Received == "{MG001R5}", () => host.Received + " / " + Shown(window));
                host.Write("{M ALLR}");
                // Nine braces are the earlier reply, the {M ALLR7} reply and its 7 rows: 1 + 1 + 7
                // = 9.
                Pump(() => host.Received.Count(c => c == '}') == 9, () => host.Received);
                Assert.StartsWith("{MG001R5}{M ALLR7}{MGA00R01,4;", host.Received);
                Assert.EndsWith("{MSA12R01,1;02,1,99;03,XX;04,0;05,0;06,0;07,0;08,0;09,0,#00;10,0;11,0;12,0}", host.Received);
            }
        }

        [Fact]
        public void UsbHidOrderGetsTheScannersReplyInReports()
        {
            using (var scanner = new Device("ScannerStandIn.exe"))
            {
                OpenHid(window, scanner.Port);
                // Over HID, Enter returns only after the whole exchange, so the log is asserted
                // without pumping. "{MG001W9}" needs two reports, the 8 bytes 7B…39 and then 7D
                // padded with FF. The 10-character reply likewise comes in two.
                Enter(window, "{MG001W9}");
                // SybeVia's log of the reports: the order's two, the scanner's ACK between them, its
                // reply's two with SybeVia's ACK between.
                Assert.Equal("{MG001W9}|W: 007B4D473030315739|R: 0006FFFFFFFFFFFFFF|W: 007DFFFFFFFFFFFFFF|"
                    + "R: 007B4D47303031574F|W: 0006FFFFFFFFFFFFFF|R: 004B7DFFFFFFFFFFFF|{MG001WOK}|", Shown(window).Replace("\r\n", "|"));
                Enter(window, "{MG001R}");
                // The read after the write over HID must return the new value 9.
                Assert.EndsWith("{MG001R9}\r\n", Shown(window));
                Click(window, "TSB_OpenStop");
                Assert.Equal("Open", Field<ToolStripItem>(window, "TSB_OpenStop").Text);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AskModeAnswersOverUsbHidWithAndWithoutAcks(bool ackMode)
        {
            Settings["My_ASK_S"] = true;
            Settings["My_HID_ACK"] = ackMode;
            using (var pair = new Device(null))
            {
                OpenHid(window, pair.Port);
                var host = new HidHost(pair.DevicePort, ackMode);
                // In ACK mode the order travels as hex pairs, so its 16 characters fill two
                // reports that decode to "{MG001R}".
                host.Send(ackMode ? "7B4D47303031527D" : "{MG001R}");
                Pump(() => host.Received.StartsWith("{MG001R5}"), () => host.Received + " / " + Shown(window));
                // In ACK mode the window's 9-byte reply needs three reports of hex pairs. The last
                // holds 7D followed by three 00 pairs, which decode to the trailing '\0'
                // characters.
                Assert.Equal(ackMode ? "{MG001R5}\0\0\0" : "{MG001R5}", host.Received);
                // In ACK mode the host's two reports each draw an ACK from the window. Without ACK
                // mode none arrive.
                Assert.Equal(ackMode, host.Acks > 1);
                Assert.Contains("{MG001R}", Shown(window));
            }
        }

        [Fact]
        public void LayoutDialogChangesColoursAndFontForTheNextStart()
        {
            // Setting the buttons' colour and font stands for the user's choice, which OK carries
            // to the window.
            Answer<ColorFont>(d =>
            {
                Field<Button>(d, "btn_BackColor").BackColor = Color.Navy;
                Field<Button>(d, "btn_Font").Font = new Font(FontFamily.GenericMonospace, 10);
                Field<Button>(d, "btn_OK").PerformClick();
            });
            Click(window, "TSB_Layout");
            Assert.Equal(Color.Navy, Field<RichTextBox>(window, "RTB_Show").BackColor);
            Assert.Equal(10f, Field<RichTextBox>(window, "RTB_Show").Font.Size);
            window.Close();
            Settings.Reload();
            using (var next = new Main_F1())
            {
                next.Show();
                // Compared by ARGB, because a colour reloaded from settings need not equal the
                // named Color.Navy under Color's own equality.
                Assert.Equal(Color.Navy.ToArgb(), Field<RichTextBox>(next, "RTB_Show").BackColor.ToArgb());
                Assert.Equal(10f, Field<RichTextBox>(next, "RTB_Show").Font.Size);
                // A colour the dialog did not touch keeps its default.
                Assert.Equal(Color.Yellow, Settings["My_ReadColor"]);
            }
        }

        [Fact]
        public void ExitSavesOrderEndingAndSettings()
        {
            Field<ToolStripTextBox>(window, "TSTB_Order").Text = "{MG001R}";
            Field<ToolStripComboBox>(window, "TSCB_AddEnd").Text = "CR";
            // Closing the window saves the order box and the ending. Every other setting stays at
            // the default the constructor restored.
            window.Close();
            Settings.Reload();
            Assert.Equal("{MG001R}", Settings["My_Order"]);
            Assert.Equal("CR", Settings["MyAddEnd"]);
            Assert.Equal(Color.Black, Settings["My_BackColor"]);
            Assert.Equal(Color.Yellow, Settings["My_ReadColor"]);
            Assert.Equal(12f, ((Font)Settings["My_Font"]).Size);
            Assert.Equal(false, Settings["My_ASK_S"]);
            Assert.Equal("15", Settings["My_rDelay"]);
        }

        // ---- The rules the jobs rest on ----

        [Fact]
        public void OpenFailsQuietlyOnAMissingPort()
        {
            // Opening a port that does not exist must leave the button on Open and start neither
            // the read timer nor the reader thread.
            Open(window, "/dev/ttyS_none");
            Assert.Equal("Open", Field<ToolStripItem>(window, "TSB_OpenStop").Text);
            Assert.False(Field<System.Windows.Forms.Timer>(window, "Timer_UART").Enabled);
            Assert.Null(Field<Thread>(window, "Obj_MyThread_UART"));
        }

        [Fact]
        public void CommunicationListsDeviceNamesAndFiltersKeys()
        {
            using (var pair = new Device(null))
            using (var dialog = new Communication())
            {
                // The port list includes the pair's device name, not only COM-style names.
                Assert.Contains(pair.Port, Field<ComboBox>(dialog, "cmb_Comm").Items.Cast<string>());
                foreach (var key in new[] { '/', 't', 'C', '3', '-' })
                {
                    var press = new KeyPressEventArgs(key);
                    Call(dialog, "Port_KeyPress", null, press);
                    // Slashes, letters and digits may be typed into a port name, but '-' is
                    // swallowed.
                    Assert.Equal(key == '-' ? '\0' : key, press.KeyChar);
                }
                var digit = new KeyPressEventArgs('a');
                Call(dialog, "txt_Delay_KeyPress", null, digit);
                Assert.Equal('\0', digit.KeyChar);
                // Choosing USB-HID disables the serial port box and enables the VID box.
                Field<ComboBox>(dialog, "cmb_Interface").Text = "USB-HID";
                Assert.False(Field<ComboBox>(dialog, "cmb_Comm").Enabled);
                Assert.True(Field<TextBox>(dialog, "txt_VID").Enabled);
            }
        }

        [Fact]
        public void MonitorKeepsAnOrderAcrossChunksAndRestartsItAtABrace()
        {
            Field<ToolStripComboBox>(window, "TSCB_AddEnd").Text = "LF";
            // Chunks go straight into the list that the serial reader fills, so the tick runs
            // without any port.
            var chunks = Field<System.Collections.ArrayList>(window, "MyObj_ArrD_UART");
            foreach (string chunk in new[] { "x}", "{A{M V", "ERR}" }) chunks.Add(Encoding.ASCII.GetBytes(chunk));
            Call(window, "Timer_UART_Tick", null, EventArgs.Empty);
            // The first tick shows nothing, and all three chunks appear together on the second.
            Assert.Equal("", Shown(window));
            Call(window, "Timer_UART_Tick", null, EventArgs.Empty);
            Assert.Equal("x}{A{M VERR}\n", Shown(window));
            // The order buffer restarts at the last '{', drops "{A" and ends with a zero byte.
            Assert.Equal("{M VERR}\0", Encoding.ASCII.GetString(MyParameter.CommandS, 0, 9));
        }

        [Fact]
        public void LineEndingsAndControlByteTags()
        {
            var ending = Field<ToolStripComboBox>(window, "TSCB_AddEnd");
            // Each entry is "ending name:expected text". CRLF and Auto both give CRLF, a hex name
            // such as 1B gives its tag, and an unknown name gives nothing.
            foreach (var c in new[] { "CRLF:\r\n", "Auto:\r\n", "CR:\r", "LF:\n", "None:", "1B:[ESC]", "xyz:" })
            {
                ending.Text = c.Substring(0, c.IndexOf(':'));
                Assert.Equal(c.Substring(c.IndexOf(':') + 1), Call(window, "ShowAddEnd"));
            }
            // Control bytes and DEL show as tags, '[' is wrapped as "[[]" so it cannot be read as
            // a tag, printable bytes stay as they are, and bytes above 0x7F show in hex.
            Assert.Equal("[NUL][CR][[]A[DEL][0xC8]", string.Concat(new byte[] { 0, 13, 0x5B, 0x41, 0x7F, 0xC8 }.Select(MyParameter.gSwapASCII)));
        }

        [Fact]
        public void OrderCheckReadsWritesRangesAndDefaults()
        {
            // A read gives the stored value, a write gives OK, '?' gives the allowed range, '*'
            // gives the default, and a read carrying a value gives WNG.
            Assert.Equal("{MG001R5}", OrderCheck.Command("{MG001R}"));
            Assert.Equal("{MG001WOK}", OrderCheck.Command("{MG001W7}"));
            Assert.Equal("{MG001?4~8:12:14}", OrderCheck.Command("{MG001?}"));
            Assert.Equal("{MG001*6}", OrderCheck.Command("{MG001*}"));
            Assert.Equal("{MG001WNG}", OrderCheck.Command("{MG001R1}"));
            Assert.Equal("{M ASKWNG}", OrderCheck.Command("{M ASKW2}"));
            Assert.Equal("{M VERRXXX.XXX}", OrderCheck.Command("{M VERR}"));
            Assert.Equal("{M DEFWOK}", OrderCheck.Command("{M DEFW}"));
        }

        [Fact]
        public void OrderCheckEchoesTheBarcodeId()
        {
            // Barcode-ID orders echo the ID before the value, and {MS002R} is rejected with WNG.
            Assert.Equal("{MS001R21,1}", OrderCheck.Command("{MS001R21}"));
            Assert.Equal("{MS004W05,OK}", OrderCheck.Command("{MS004W05,1}"));
            Assert.StartsWith("{MSA05R01,1;", OrderCheck.Command("{MSA05R}"));
            Assert.Equal("{ME003R2,1,48}", OrderCheck.Command("{ME003R2}"));
            Assert.Equal("{ME006R1,3,10,1,A,1}", OrderCheck.Command("{ME006R1,3}"));
            Assert.Equal("{ME007W1,4,OK}", OrderCheck.Command("{ME007W1,4,2,AB}"));
            Assert.Equal("{MS002WNG}", OrderCheck.Command("{MS002R}"));
        }

        [Fact]
        public void OrderCheckGivesNoReplyToShortUnbracedOrUnknownOrders()
        {
            // Null, a five-character order, a missing brace at either end, and an unknown order
            // all give an empty reply.
            foreach (string order in new[] { null, "{M V}", "MG001R}", "{MG001R", "{M XYZ}", "{ZZ001R}" })
                Assert.Equal("", OrderCheck.Command(order));
        }

        [Fact]
        public void MAllLeavesItsRowsUntilTheNextOrder()
        {
            Assert.Equal("{M ALL*7}", OrderCheck.Command("{M ALL*}"));
            // {M ALL*} leaves 7 rows in ASK_Content after its own reply at index 0, for ASK mode
            // to send one by one.
            Assert.Equal(7, MyParameter.bASK_Rows);
            Assert.Equal(new[] { "{MGA00*", "{MRA00*", "{MTA00*", "{MSA01*", "{MSA05*", "{MSA09*", "{MSA12*" }, MyParameter.ASK_Content.Skip(1).Select(r => r.Substring(0, 7)));
            Assert.Equal("{MG001R5}", OrderCheck.Command("{MG001R}"));
            // Any other order clears the row count back to 0.
            Assert.Equal(0, MyParameter.bASK_Rows);
            Assert.Equal("{M ALLWNG}", OrderCheck.Command("{M ALLX}"));
        }

        [Fact]
        public void CommandRefreshBuildsEachKindOfOrder()
        {
            using (var dialog = new Command())
            {
                // Each case is "category|type|barcode ID|expected text". The last case has an
                // empty category and leaves the text as the previous case built it.
                foreach (var c in new[] { "Write(W)|MG001||{MG001W5}", "Read(R)|ME003||{ME003R0}", "Range(?)|MSA|Codabar-\"05\"|{MSA05?}", "Default(*)|MG002||{MG002*}", "|MG001||{MG002*}" })
                {
                    string[] part = c.Split('|');
                    Field<ToolStripComboBox>(dialog, "TSCB_Category").Text = part[0];
                    Field<ToolStripComboBox>(dialog, "TSCB_TypeCode").Text = part[1];
                    if (part[2].Length > 0) Field<ToolStripComboBox>(dialog, "TSCB_BarID").Text = part[2];
                    Click(dialog, "TSB_Default");
                    Assert.Equal(part[3], Field<TextBox>(dialog, "Txt_Parameter").Text);
                }
                // An empty parameter makes OK leave bRunType at 0, so nothing is queued to run.
                Field<TextBox>(dialog, "Txt_Parameter").Text = "";
                Click(dialog, "TSB_OK_exit");
                Assert.Equal(0, MyParameter.bRunType);
            }
        }

        [Fact]
        public void CommandStartsFromTheSavedOrder()
        {
            Settings["My_Order"] = "{MSA05W01,1}";
            using (var dialog = new Command())
            {
                // The load handler is called directly, as this test does not show the dialog. It
                // splits the saved order into category, type code and barcode ID.
                Call(dialog, "Command_Load", null, EventArgs.Empty);
                Assert.Equal("Write(W)", Field<ToolStripComboBox>(dialog, "TSCB_Category").Text);
                Assert.Equal("MSA05", Field<ToolStripComboBox>(dialog, "TSCB_TypeCode").Text);
                Assert.Equal("Codabar-\"05\"", Field<ToolStripComboBox>(dialog, "TSCB_BarID").Text);
                Assert.True(Field<ToolStripComboBox>(dialog, "TSCB_BarID").Enabled);
            }
            // A saved order without a listed barcode ID keeps the first type, which the templates need.
            foreach (string order in new[] { "{MS001R}", "{MS001W99,1}" })
            {
                Settings["My_Order"] = order;
                using (var dialog = new Command())
                {
                    Call(dialog, "Command_Load", null, EventArgs.Empty);
                    Assert.Equal("Code 39-\"01\"", Field<ToolStripComboBox>(dialog, "TSCB_BarID").Text);
                }
            }
        }
    }
}
