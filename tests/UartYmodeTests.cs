/*
 * Drives the Uart_Ymode program's main form inside the test process through reflection: private
 * handlers are called as clicks, private fields are read, and the settings class is reset, set and
 * reloaded by name. A click that opens a modal dialog blocks until the dialog closes, so each test
 * first arms Answer. Answer's timer fires inside the dialog's own message loop and fills in and
 * closes the newest modal form. Devices are pseudo-terminal pairs from Device. Some tests start
 * the stub device program on the far end; others play the device themselves by reading and writing
 * its side. NewMain resets the settings before every form it makes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Uart_Ymode;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests run on the xUnit thread, which creates the forms and so serves as their UI thread;
    /// only Pump and the nested loops of modal dialogs let messages posted to the forms, and
    /// timers, run.
    /// </summary>
    public class UartYmodeTests
    {
        /// <summary>
        /// Instance and static, public and private, so the helpers reach the form's private
        /// handlers and designer fields by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Looked up by name through the program's assembly, so the tests need no compile-time
        /// reference to the settings class.
        /// </summary>
        static readonly Type SettingsType = typeof(MainF1).Assembly.GetType("Uart_Ymode.Properties.Settings");
        /// <summary>
        /// The shared settings instance; Reset, Reload and Set all act on it, and the program's
        /// forms read the same object.
        /// </summary>
        static object Settings => SettingsType.GetProperty("Default").GetValue(null);
        static void Set(string name, object value) => SettingsType.GetProperty(name).SetValue(Settings, value);
        /// <summary>
        /// Reads a field of any visibility and casts it; a misspelt name makes GetField return
        /// null, so the call fails with a NullReferenceException rather than a clear message.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// An exception thrown inside the invoked method reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        /// <summary>
        /// Calls an event handler directly with a null sender; it returns only when the handler
        /// does, including any dialog the handler shows.
        /// </summary>
        static void Click(MainF1 f, string handler) => Call(f, handler, null, EventArgs.Empty);
        static ToolStripMenuItem Menu(MainF1 f, string name) => Get<ToolStripMenuItem>(f, name);
        /// <summary>
        /// Searches the form's whole control tree; Single throws when the name is missing or found
        /// more than once.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        static void Pump(int ms)
        {
            // Keeps the calling thread's message loop turning for about ms milliseconds, so
            // replies the form posts to itself are handled before the test looks at the form.
            for (var w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms; Thread.Sleep(10)) Application.DoEvents();
        }

        /// <summary>Answers the next modal dialog (CommPort, SendOrder, the file dialog, a MessageBox).</summary>
        static void Answer(Action<Form> answer)
        {
            // The timer belongs to the test thread's message loop, and a modal dialog runs a
            // nested loop on that same thread, so its ticks fire while the dialog waits; Answer
            // must therefore be called before the click that shows the dialog.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The last visible modal form is the newest dialog; until one appears, the tick
                // does nothing and the timer keeps polling every 100 ms.
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (d == null) return;
                // Disposed before answer runs, so the answer happens once, and an answer may arm
                // its own Answer for a dialog that its click opens.
                t.Dispose();
                answer(d);
            };
            t.Start();
        }

        /// <summary>
        /// The body text of a message box is read from this private field of its form; the form's
        /// Text holds its title.
        /// </summary>
        static string MessageText(Form box) => Get<string>(box, "msgbox_text");

        static MainF1 NewMain()
        {
            // Returns every setting to its default, so a port or path saved by an earlier test
            // does not reach this form.
            SettingsType.GetMethod("Reset").Invoke(Settings, null);
            var f = new MainF1();
            // Showing the form raises Load and creates its window handle before any handler is
            // called.
            f.Show();
            return f;
        }

        /// <summary>Opens the port through the CommPort dialog, picking port from its list.</summary>
        static MainF1 OpenOn(string port)
        {
            MainF1 f = NewMain();
            // The port is chosen with SelectedItem, so it must be one of the names the dialog
            // lists; OK opens it.
            Answer(d => { Ctl<ComboBox>(d, "cmb_Comm").SelectedItem = port; Ctl<Button>(d, "btn_OK").PerformClick(); });
            Click(f, "TSMI_CommPort_Click");
            return f;
        }

        /// <summary>A new folder holding fw.bin of the given size.</summary>
        static string Firmware(int size, out byte[] data)
        {
            // A fresh folder per call keeps one test's firmware and received copy apart from every
            // other test's.
            string dir = Path.Combine(Path.GetTempPath(), "uart_ymode_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            data = new byte[size];
            // Seeded with the size, so a given size gives the same bytes in every run, and a
            // failing comparison can be repeated.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(Path.Combine(dir, "fw.bin"), data);
            return Path.Combine(dir, "fw.bin");
        }

        /// <summary>Chooses My_FilePath, already in the file dialog's name box, with its Open button.</summary>
        static void ChooseFile(Action then = null) => Answer(d => { then?.Invoke(); ((Button)d.AcceptButton).PerformClick(); });

        [Fact]
        public void OpenAndCloseThroughCommPortKeepTheSettings()
        {
            // No program runs on the device side; opening the port needs only the pseudo-terminal
            // pair.
            using (var dev = new Device(null))
            {
                MainF1 f = NewMain();
                Answer(d =>
                {
                    Ctl<ComboBox>(d, "cmb_Comm").SelectedItem = dev.Port;
                    Ctl<ComboBox>(d, "cmb_BaudRate").SelectedItem = "9600";
                    Ctl<ComboBox>(d, "cmb_StopBit").SelectedItem = "2 stop bits";
                    Ctl<Button>(d, "btn_OK").PerformClick();
                });
                // Blocks until the armed answer has clicked OK and the handler has opened the
                // port.
                Click(f, "TSMI_CommPort_Click");
                var port = Get<SerialPort>(f, "serialPort1");
                Assert.True(port.IsOpen);
                Assert.Equal(dev.Port, port.PortName);
                Assert.Equal(9600, port.BaudRate);
                Assert.Equal(StopBits.Two, port.StopBits);
                Assert.Equal("Stop", Menu(f, "TSMI_CommPort").Text);
                Assert.True(Menu(f, "TSMI_Send").Enabled && Menu(f, "TSMI_Flash").Enabled);
                // The log begins with the opened port's settings, in this order and wording.
                Assert.StartsWith(dev.Port + ", 9600, None, 8 Bits, 2 stop bits", Get<TextBox>(f, "txt_Show").Text);

                // A second click on the same item closes the port and turns the menu back.
                Click(f, "TSMI_CommPort_Click");
                Assert.False(port.IsOpen);
                Assert.Equal("Open", Menu(f, "TSMI_CommPort").Text);
                Assert.False(Menu(f, "TSMI_Send").Enabled || Menu(f, "TSMI_Flash").Enabled);

                // The checks below rely on closing the form having saved the settings; Reload
                // drops the values held in memory and reads the saved ones back.
                f.Close();
                SettingsType.GetMethod("Reload").Invoke(Settings, null);
                // A new CommPort that is never shown is enough: its combo boxes already hold the
                // saved choices.
                var next = new CommPort();
                Assert.Equal(dev.Port, Ctl<ComboBox>(next, "cmb_Comm").Text);
                Assert.Equal("9600", Ctl<ComboBox>(next, "cmb_BaudRate").Text);
                Assert.Equal("2 stop bits", Ctl<ComboBox>(next, "cmb_StopBit").Text);
            }
        }

        [Fact]
        public void TheAnswerToASentCommandShowsOnlyWhileShowIsOn()
        {
            // The stub device program is given the temporary folder as the place for files it
            // receives.
            using (var dev = new Device("YmodemStandIn.exe", Path.GetTempPath()))
            {
                MainF1 f = OpenOn(dev.Port);
                var show = Get<TextBox>(f, "txt_Show");
                // The SendOrder dialog takes the command text, and OK sends it.
                Answer(d => { Ctl<TextBox>(d, "txt_Order").Text = "1"; Ctl<Button>(d, "btn_OK").PerformClick(); });
                Click(f, "TSMI_Send_Click");
                Pump(700);
                Assert.Matches("1\r\nC+$", show.Text);   // '1' starts the device's receive, which answers 'C'

                // Turns display off: bytes are still read and counted in ReadNum but are no longer
                // added to the log.
                Click(f, "TSMI_Show_Click");
                Assert.Equal("Not Display", Menu(f, "TSMI_Show").Text);
                string before = show.Text;
                // Zeroing the private counter makes the check below prove that reading went on
                // while display was off.
                typeof(MainF1).GetField("ReadNum", Any).SetValue(f, 0);
                Pump(2500);   // the device repeats its 'C' every second
                Assert.True(Get<int>(f, "ReadNum") > 0);
                Assert.Equal(before, show.Text);
                f.Close();
            }
        }

        [Fact]
        public void FlashUploadsTheChosenBinFile()
        {
            byte[] data;
            // 2500 bytes fill two 1024-byte blocks and part of a third; the device program writes
            // what it receives into the received folder under the sent file's name.
            string fw = Firmware(2500, out data), received = Path.Combine(Path.GetDirectoryName(fw), "received");
            Directory.CreateDirectory(received);
            using (var dev = new Device("YmodemStandIn.exe", received))
            {
                MainF1 f = OpenOn(dev.Port);
                // The device's answer to a space wakes the upload's link check at once; without it
                // the first space goes out only at tick 750 (about 75 s).
                Answer(d => { Ctl<TextBox>(d, "txt_Order").Text = " "; Ctl<Button>(d, "btn_OK").PerformClick(); });
                // Sends the space through the SendOrder dialog; Pump gives the device's answer
                // time to arrive before the upload starts.
                Click(f, "TSMI_Send_Click");
                Pump(300);
                // The file dialog opens with this saved path in its name box, so ChooseFile only
                // has to press Open.
                Set("My_FilePath", fw);
                ChooseFile();
                // The upload runs inside the handler, so it has ended, and the port has been
                // closed, by the time Click returns.
                Click(f, "TSMI_Flash_Click");
                // Equality needs the received file to be exactly 2500 bytes long, so it cannot end
                // with filler from the last block.
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(received, "fw.bin")));
                Assert.Equal("Open", Menu(f, "TSMI_CommPort").Text);   // the port is closed after the upload
                f.Close();
            }
        }

        [Fact]
        public void FlashRefusesAFileUnderOneBlock()
        {
            byte[] data;
            MainF1 f = NewMain();
            // 1023 bytes is one byte short of a 1024-byte block, and no port is opened, so the
            // size check alone decides.
            Set("My_FilePath", Firmware(1023, out data));
            string message = null;
            // The message box opens once Open is clicked, so its answer is armed just before that
            // click.
            ChooseFile(() => Answer(box => { message = MessageText(box); box.Close(); }));
            Click(f, "TSMI_Flash_Click");
            Assert.Equal("不是燒錄檔案", message);
            // The refusal leaves the Flash item usable.
            Assert.True(Menu(f, "TSMI_Flash").Enabled);
            f.Close();
        }

        [Fact]
        public void StartsFromTheFlashFolderAsBrideToStartsIt()
        {
            // Starts the built executable directly, with the run folder as its working directory.
            var p = Process.Start(new ProcessStartInfo(Path.Combine(Paths.Run, "Flash", "Uart_Ymode.exe")) { UseShellExecute = false, WorkingDirectory = Paths.Run });
            try
            {
                // Still running after 4 s means that start-up did not fail.
                Assert.False(p.WaitForExit(4000));   // the window is up and waiting
            }
            finally
            {
                // Killed here so the process does not outlive the test.
                if (!p.HasExited) p.Kill();
            }
        }

        [Fact]
        public void CancelledDialogsOpenAndSendNothing()
        {
            using (var dev = new Device(null))
            {
                MainF1 f = NewMain();
                // A valid saved port is preselected in the dialog, so only the closing of the
                // dialog keeps the port shut.
                Set("My_rCommPort", dev.Port);
                // Closes the dialog without pressing OK.
                Answer(d => d.Close());
                Click(f, "TSMI_CommPort_Click");
                Assert.False(Get<SerialPort>(f, "serialPort1").IsOpen);
                Assert.Equal("Open", Menu(f, "TSMI_CommPort").Text);
                f.Close();

                f = OpenOn(dev.Port);
                string before = Get<TextBox>(f, "txt_Show").Text;
                // A command is typed, but the dialog is closed instead of confirmed.
                Answer(d => { Ctl<TextBox>(d, "txt_Order").Text = "X"; d.Close(); });
                Click(f, "TSMI_Send_Click");
                // Nothing is waiting to go out and the log is unchanged, so nothing was sent.
                Assert.Equal(0, Get<SerialPort>(f, "serialPort1").BytesToWrite);
                Assert.Equal(before, Get<TextBox>(f, "txt_Show").Text);
                Assert.True(Menu(f, "TSMI_Send").Enabled);
                f.Close();
            }
        }

        [Fact]
        public void AFailedOpenIsReportedAndChangesNothing()
        {
            MainF1 f = NewMain();
            string message = null;
            Answer(d =>
            {
                // A name that is not in the list can only be typed in as Text, because
                // SelectedItem accepts only listed items.
                Ctl<ComboBox>(d, "cmb_Comm").Text = "/dev/ttyS_missing";
                // Armed inside the first answer, before OK, because the error box appears while
                // OK's click is still running in the CommPort dialog; the box's Text is its title.
                Answer(box => { message = box.Text; box.Close(); });
                Ctl<Button>(d, "btn_OK").PerformClick();
            });
            Click(f, "TSMI_CommPort_Click");
            Assert.Equal("Error Open", message);
            Assert.Equal("Open", Menu(f, "TSMI_CommPort").Text);
            Assert.False(Menu(f, "TSMI_Send").Enabled || Menu(f, "TSMI_Flash").Enabled);
            f.Close();
        }

        /// <summary>
        /// The reply checks look at the first bytes of the latest read: the header's reply is a
        /// lone ACK or ACK 'C' in one read, and a 'C' answers only a 'C' check.
        /// </summary>
        [Fact]
        public void RepliesAreJudgedOnTheLatestRead()
        {
            // The test plays the device itself through a write-only stream with a one-byte buffer;
            // together with Flush, each reply goes out at once.
            using (var dev = new Device(null))
            using (var device = new FileStream(dev.DevicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                MainF1 f = OpenOn(dev.Port);
                Func<byte[], int, byte, bool> reply = (bytes, wait, mode) =>
                {
                    // Drops earlier bytes and zeroes ReadNum, so CheckReply sees only the bytes
                    // written for this case.
                    Get<SerialPort>(f, "serialPort1").DiscardInBuffer();
                    typeof(MainF1).GetField("ReadNum", Any).SetValue(f, 0);
                    device.Write(bytes, 0, bytes.Length);
                    device.Flush();
                    // The cases expected to fail get a shorter wait, which keeps them quick when
                    // no matching reply comes.
                    return (bool)Call(f, "CheckReply", wait, mode);
                };
                // 0x06 is ACK, 0x43 is 'C' and 0x15 is NAK. Mode 3 accepts ACK then 'C' in one
                // read, but not two ACKs or a lone 'C'; mode 2 accepts a lone 'C' but not a lone
                // ACK.
                Assert.True(reply(new byte[] { 0x06, 0x43 }, 30, 3));
                Assert.False(reply(new byte[] { 0x06, 0x06 }, 5, 3));
                Assert.False(reply(new byte[] { 0x43 }, 5, 3));
                Assert.True(reply(new byte[] { 0x43 }, 30, 2));
                Assert.False(reply(new byte[] { 0x06 }, 5, 2));
                f.Close();
            }
        }

        /// <summary>
        /// A NAKed block goes out again whole, with the same number; the upload gives up with the
        /// program's message once block 1 has been refused five times.
        /// </summary>
        [Fact]
        public void ANakedBlockIsResentUntilTheUploadGivesUp()
        {
            byte[] data;
            string fw = Firmware(3000, out data);
            using (var dev = new Device(null))
            using (var input = new FileStream(dev.DevicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(dev.DevicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                MainF1 f = OpenOn(dev.Port);
                var blocks = new System.Collections.Generic.List<byte[]>();
                // Loops because a read may return fewer bytes than asked; it ends only when n
                // bytes have come.
                Func<int, byte[]> read = n => { var b = new byte[n]; for (int i = 0; i < n;) i += input.Read(b, i, n - i); return b; };
                Action<byte> send = b => { output.WriteByte(b); output.Flush(); };
                // The device's side of the upload runs on its own thread, since the test thread is
                // held inside the Flash handler.
                var script = new Thread(() => { try {
                    // Skips bytes until the space that the upload sends to wake the link.
                    while (read(1)[0] != 0x20) { }
                    send(0x20);   // the answer to the wake-up space
                    // Waits for the '1' that starts a receive, then sends 'C' twice, 1.2 s apart,
                    // then reads the 128-byte header block with its three leading and two trailing
                    // bytes and answers ACK.
                    while (read(1)[0] != 0x31) { }
                    send(0x43);
                    Thread.Sleep(1200);
                    send(0x43);
                    read(3 + 128 + 2);
                    send(0x06);
                    // Each 1024-byte data block comes with three leading and two trailing bytes;
                    // five are recorded, and each is answered with NAK.
                    for (int i = 0; i < 5; i++) { blocks.Add(read(3 + 1024 + 2)); send(0x15); }
                } catch (IOException) { } }) { IsBackground = true };
                script.Start();
                // Gives the script thread time to start reading before the upload's first byte
                // goes out.
                Pump(300);
                Set("My_FilePath", fw);
                string message = null;
                ChooseFile(() => Answer(box => { message = MessageText(box); box.Close(); }));
                Click(f, "TSMI_Flash_Click");
                Assert.Equal("更新失敗.", message);
                Assert.Equal(5, blocks.Count);
                // STX, then block number 1, then its complement 0xFE.
                Assert.Equal(new byte[] { 0x02, 0x01, 0xFE }, blocks[0].Take(3));
                Assert.Equal(data.Take(1024), blocks[0].Skip(3).Take(1024));
                // Every resend equals the first, so the refused block went out whole and with the
                // same number.
                Assert.All(blocks, b => Assert.Equal(blocks[0], b));
                Assert.True(Menu(f, "TSMI_Flash").Enabled);
                f.Close();
            }
        }
    }
}
