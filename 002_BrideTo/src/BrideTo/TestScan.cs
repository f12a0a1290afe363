/*
 * Shows the bytes that arrive on a serial port in a text box, either as characters or as hex, and
 * can answer each finished burst with one byte. On load, OpenComm calls Scout; for interface
 * setting 0 it then opens the port from saved settings and starts a 5 ms timer. The serial error
 * and data events run on port threads and only set flags and a counter. timer1_Tick reads those on
 * the UI thread: it discards input after an error, reads once the count passes its limit, or sends
 * the reply after an idle spell. The display font, colours and hex/decimal choice are kept in
 * Properties.Settings.
 */
namespace BrideTo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    public class TestScan : Form
    {
        /// <summary>
        /// Tick counter shared by DataReceived and timer1_Tick. It is reset to 0 on each arrival,
        /// after a read and after an idle spell, so it never climbs past 6 and the byte cannot
        /// wrap.
        /// </summary>
        private byte ChkCount;
        private IContainer components = null;
        /// <summary>
        /// Set on a serial thread by serialPort1_ErrorReceived, and read and cleared by timer1_Tick
        /// on the UI thread.
        /// </summary>
        private bool RS232Error = false;
        /// <summary>
        /// True from the first waiting byte until timer1_Tick discards after an error or sees an
        /// idle spell. While it is false the tick does nothing but poll.
        /// </summary>
        private bool Rs232Received = false;
        private MenuStrip menuStrip1;
        private RichTextBox richTextBox1;
        private SaveFileDialog saveFileDialog1;
        private SerialPort serialPort1;
        private ToolStripButton tsb_RTS;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem tsmi_BackColor;
        private ToolStripMenuItem tsmi_Clear;
        private ToolStripMenuItem tsmi_Communication;
        private ToolStripMenuItem tsmi_Control;
        private ToolStripMenuItem tsmi_Dec;
        private ToolStripMenuItem tsmi_Display;
        private ToolStripMenuItem tsmi_Font;
        private ToolStripMenuItem tsmi_ForeColor;
        private ToolStripMenuItem tsmi_Hex;
        private ToolStripMenuItem tsmi_Home;
        private ToolStripMenuItem tsmi_Operation;
        private ToolStripMenuItem tsmi_Save;
        private Timer timer1;
        private ToolStrip toolStrip1;
        private ToolStripComboBox tscb_Out;
        private ToolStripLabel tsl_CTS;

        public TestScan()
        {
            // Must run first, because every line below uses controls it creates.
            this.InitializeComponent();

            string fileName = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
            this.Icon = new Icon(fileName);
            // Top-level menu entries pass 0 and drop-down entries pass 1 as the fourth argument;
            // items without a picture pass "NULL".
            MyParameter.Create_tsmiObj(this.tsmi_Home, 0x53, "Home.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Communication, 0x11, "Communication.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Operation, 0x15, "Operation.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Display, 0x56, "Display.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Save, 0x17, "Save.Bmp", 1, true);
            MyParameter.Create_tsmiObj(this.tsmi_Clear, 0x57, "Clear.Bmp", 1, true);
            MyParameter.Create_tsmiObj(this.tsmi_Control, 0x58, "NULL", 1, false);
            MyParameter.Create_tsmiObj(this.tsmi_Font, 0x59, "NULL", 1, true);
            MyParameter.Create_tsmiObj(this.tsmi_BackColor, 90, "NULL", 1, true);
            MyParameter.Create_tsmiObj(this.tsmi_ForeColor, 0x5b, "NULL", 1, true);
            MyParameter.Create_tsmiObj(this.tsmi_Hex, 0x5c, "NULL", 1, false);
            MyParameter.Create_tsmiObj(this.tsmi_Dec, 0x5d, "NULL", 1, false);
            // The saved settings override the SeaGreen designer default; tsmi_DisplayClick writes
            // these same settings back.
            this.richTextBox1.Font = Properties.Settings.Default.TestShowFont;
            this.richTextBox1.BackColor = Properties.Settings.Default.TestShowBack;
            this.richTextBox1.ForeColor = Properties.Settings.Default.TestShowFore;
            this.tscb_Out.ToolTipText = MyParameter.LanguageCollectStr[0xe5];
            this.tsb_RTS.ToolTipText = MyParameter.LanguageCollectStr[230];
        }

        /// <summary>
        /// serialPort1 and timer1 were built with this.components, so disposing it releases the
        /// port and stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// toolStrip1 starts hidden, tsmi_Control starts disabled and timer1 ticks every 5 ms once
        /// enabled. Both start states are changed later by OpenComm and tsmi_Control_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestScan));
            this.menuStrip1 = new MenuStrip();
            this.tsmi_Home = new ToolStripMenuItem();
            this.tsmi_Communication = new ToolStripMenuItem();
            this.tsmi_Operation = new ToolStripMenuItem();
            this.tsmi_Save = new ToolStripMenuItem();
            this.tsmi_Clear = new ToolStripMenuItem();
            this.tsmi_Control = new ToolStripMenuItem();
            this.tsmi_Display = new ToolStripMenuItem();
            this.tsmi_Font = new ToolStripMenuItem();
            this.tsmi_BackColor = new ToolStripMenuItem();
            this.tsmi_ForeColor = new ToolStripMenuItem();
            this.tsmi_Hex = new ToolStripMenuItem();
            this.tsmi_Dec = new ToolStripMenuItem();
            this.richTextBox1 = new RichTextBox();
            this.serialPort1 = new SerialPort(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.timer1 = new Timer(this.components);
            this.toolStrip1 = new ToolStrip();
            this.tscb_Out = new ToolStripComboBox();
            this.tsb_RTS = new ToolStripButton();
            this.colorDialog1 = new ColorDialog();
            this.tsl_CTS = new ToolStripLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.tsmi_Home, this.tsmi_Communication, this.tsmi_Operation, this.tsmi_Display });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(632, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.tsmi_Home.ImageTransparentColor = Color.Transparent;
            this.tsmi_Home.Name = "tsmi_Home";
            this.tsmi_Home.Size = new Size(45, 20);
            this.tsmi_Home.Text = "Home";
            this.tsmi_Home.Click += new EventHandler(this.tsmi_Home_Click);
            this.tsmi_Communication.ImageTransparentColor = Color.Transparent;
            this.tsmi_Communication.Name = "tsmi_Communication";
            this.tsmi_Communication.Size = new Size(92, 20);
            this.tsmi_Communication.Text = "Communication";
            this.tsmi_Communication.Click += new EventHandler(this.tsmi_Communication_Click);
            this.tsmi_Operation.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_Save, this.tsmi_Clear, this.tsmi_Control });
            this.tsmi_Operation.ImageTransparentColor = Color.Transparent;
            this.tsmi_Operation.Name = "tsmi_Operation";
            this.tsmi_Operation.Size = new Size(63, 20);
            this.tsmi_Operation.Text = "Operation";
            this.tsmi_Save.ImageTransparentColor = Color.Transparent;
            this.tsmi_Save.Name = "tsmi_Save";
            this.tsmi_Save.Size = new Size(102, 22);
            this.tsmi_Save.Text = "Save";
            this.tsmi_Save.Click += new EventHandler(this.tsmi_Save_Click);
            this.tsmi_Clear.ImageTransparentColor = Color.Transparent;
            this.tsmi_Clear.Name = "tsmi_Clear";
            this.tsmi_Clear.Size = new Size(102, 22);
            this.tsmi_Clear.Text = "Clear";
            this.tsmi_Clear.Click += new EventHandler(this.tsmi_Clear_Click);
            this.tsmi_Control.Enabled = false;
            this.tsmi_Control.ImageTransparentColor = Color.Transparent;
            this.tsmi_Control.Name = "tsmi_Control";
            this.tsmi_Control.Size = new Size(102, 22);
            this.tsmi_Control.Text = "Contol";
            this.tsmi_Control.Click += new EventHandler(this.tsmi_Control_Click);
            this.tsmi_Display.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_Font, this.tsmi_BackColor, this.tsmi_ForeColor, this.tsmi_Hex, this.tsmi_Dec });
            this.tsmi_Display.ImageTransparentColor = Color.Transparent;
            this.tsmi_Display.Name = "tsmi_Display";
            this.tsmi_Display.Size = new Size(52, 20);
            this.tsmi_Display.Text = "Display";
            this.tsmi_Font.Name = "tsmi_Font";
            this.tsmi_Font.Size = new Size(121, 22);
            this.tsmi_Font.Text = "Font";
            this.tsmi_Font.Click += new EventHandler(this.tsmi_DisplayClick);
            this.tsmi_BackColor.BackColor = SystemColors.Control;
            this.tsmi_BackColor.Name = "tsmi_BackColor";
            this.tsmi_BackColor.Size = new Size(121, 22);
            this.tsmi_BackColor.Text = "BackColor";
            this.tsmi_BackColor.Click += new EventHandler(this.tsmi_DisplayClick);
            this.tsmi_ForeColor.Name = "tsmi_ForeColor";
            this.tsmi_ForeColor.Size = new Size(121, 22);
            this.tsmi_ForeColor.Text = "ForeColor";
            this.tsmi_ForeColor.Click += new EventHandler(this.tsmi_DisplayClick);
            this.tsmi_Hex.Name = "tsmi_Hex";
            this.tsmi_Hex.Size = new Size(121, 22);
            this.tsmi_Hex.Text = "Hex";
            this.tsmi_Hex.Click += new EventHandler(this.tsmi_DisplayClick);
            this.tsmi_Dec.Name = "tsmi_Dec";
            this.tsmi_Dec.Size = new Size(121, 22);
            this.tsmi_Dec.Text = "Dec";
            this.tsmi_Dec.Click += new EventHandler(this.tsmi_DisplayClick);
            this.richTextBox1.AcceptsTab = true;
            this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox1.BackColor = Color.SeaGreen;
            this.richTextBox1.Location = new Point(0, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(634, 423);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new KeyEventHandler(this.richTextBox1_KeyDown);
            this.richTextBox1.KeyPress += new KeyPressEventHandler(this.richTextBox1_KeyPress);
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            this.serialPort1.PinChanged += new SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            this.serialPort1.ErrorReceived += new SerialErrorReceivedEventHandler(this.serialPort1_ErrorReceived);
            this.timer1.Interval = 5;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.toolStrip1.Dock = DockStyle.Bottom;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tscb_Out, this.tsb_RTS, this.tsl_CTS });
            this.toolStrip1.Location = new Point(0, 421);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(632, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.tscb_Out.AutoSize = false;
            this.tscb_Out.BackColor = SystemColors.InactiveCaptionText;
            this.tscb_Out.Items.AddRange(new object[] { "None", "ACK", "NAK" });
            this.tscb_Out.Name = "tscb_Out";
            this.tscb_Out.Size = new Size(50, 20);
            this.tscb_Out.Text = "None";
            this.tscb_Out.KeyPress += new KeyPressEventHandler(this.tscb_Out_KeyPress);
            this.tsb_RTS.Image = (Image) resources.GetObject("tsb_RTS.Image");
            this.tsb_RTS.Name = "tsb_RTS";
            this.tsb_RTS.Size = new Size(46, 22);
            this.tsb_RTS.Text = "RTS";
            this.tsb_RTS.Click += new EventHandler(this.tsb_RTS_Click);
            this.colorDialog1.FullOpen = true;
            this.tsl_CTS.Name = "tsl_CTS";
            this.tsl_CTS.Size = new Size(26, 22);
            this.tsl_CTS.Text = "CTS";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 446);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TestScan";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TestScan";
            this.Load += new EventHandler(this.TestScan_Load);
            this.FormClosing += new FormClosingEventHandler(this.TestScan_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns true only when Get_Machinery_Set(4, 1) returns 0, after calling
        /// Get_Communication(true, 4). Any other result returns false with no further call.
        /// </summary>
        private bool Scout()
        {
            ZALRIVO_Communication communication = new ZALRIVO_Communication();
            MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[211] + MyParameter.LanguageCollectStr[210];
            if (communication.Get_Machinery_Set(4, 1) == 0)
            {
                communication.Get_Communication(true, 4);
                return true;
            }
            return false;
        }

        private void TestScan_Load(object sender, EventArgs e)
        {
            // Runs before the display setup, so DrawColor(4) can read the state of the port once
            // it is open. DrawColor(3) is not called here because OpenComm draws it after a
            // successful open.
            this.OpenComm();
            // A stored 0 checks Dec, and any other value checks Hex.
            if (Properties.Settings.Default.TestShowType == 0)
            {
                this.tsmi_Dec.Checked = true;
            }
            else
            {
                this.tsmi_Hex.Checked = true;
            }
            this.DrawColor(1);
            this.DrawColor(2);
            this.DrawColor(4);
        }

        /// <summary>
        /// Fills a 20x20 bitmap with one colour and uses it as an item image. Mode 1 shows the back
        /// colour, 2 the fore colour, 3 the RTS state (green when on, white when off), and any
        /// other value the CTS state.
        /// </summary>
        private void DrawColor(byte Mode)
        {
            Bitmap image = new Bitmap(20, 20);
            Graphics graphics = Graphics.FromImage(image);
            if (Mode == 1)
            {
                graphics.Clear(this.richTextBox1.BackColor);
                this.tsmi_BackColor.Image = image;
            }
            else if (Mode == 2)
            {
                graphics.Clear(this.richTextBox1.ForeColor);
                this.tsmi_ForeColor.Image = image;
            }
            else if (Mode == 3)
            {
                if (this.serialPort1.RtsEnable)
                {
                    graphics.Clear(Color.Green);
                }
                else
                {
                    graphics.Clear(Color.White);
                }
                this.tsb_RTS.Image = image;
            }
            else
            {
                // IsOpen is tested first because SerialPort.CtsHolding throws on a closed port.
                // With the port closed, Mode 4 draws white.
                if (this.serialPort1.IsOpen && this.serialPort1.CtsHolding)
                {
                    graphics.Clear(Color.Red);
                }
                else
                {
                    graphics.Clear(Color.White);
                }
                this.tsl_CTS.Image = image;
            }
        }

        /// <summary>
        /// A setting of 2 gives Keyboard, 1 gives USB, and any other value gives RS232 with the
        /// saved port parameters.
        /// </summary>
        private string ShowInterface()
        {
            if (Properties.Settings.Default.Sys_rInterface == 2)
            {
                return "Interface : Keyboard";
            }
            if (Properties.Settings.Default.Sys_rInterface == 1)
            {
                return "Interface : USB";
            }
            string str = "Interface : RS232, ";
            // Data bits and stop bits are stored as offsets, the same ones F_OpenComPort uses: a
            // stored DataBit of 1 shows 8, and a stored StopBit of 0 shows 1.
            str = string.Concat(new object[] { str, Properties.Settings.Default.Sys_rCommPort, ", ", Properties.Settings.Default.Sys_rBaudrate, ", ", Properties.Settings.Default.Sys_rParity, ", ", Properties.Settings.Default.Sys_rDataBit + 7, ", ", Properties.Settings.Default.Sys_rStopBit + 1 });
            return str;
        }

        /// <summary>
        /// Home and Communication are not affected, so the user can still leave or reconfigure when
        /// linking fails.
        /// </summary>
        private void EnabledState(bool Mode)
        {
            this.tsmi_Operation.Enabled = Mode;
            this.tsmi_Display.Enabled = Mode;
            this.richTextBox1.Enabled = Mode;
        }

        private void OpenComm()
        {
            // The title is rebuilt from scratch on every call, so reopening from
            // tsmi_Communication_Click does not pile up suffixes.
            this.Text = MyParameter.LanguageCollectStr[0x34];
            if (!this.Scout())
            {
                this.Text = this.Text + " (" + MyParameter.LanguageCollectStr[0xdd] + ")";
                this.EnabledState(false);
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[0xdd];
                MessageBox.Show(this.Text, "Link");
            }
            else
            {
                this.Text = this.Text + " (" + this.ShowInterface() + ")";
                if (Properties.Settings.Default.Sys_rInterface == 0)
                {
                    // If the port fails to open, F_OpenComPort has already shown a message box,
                    // and this returns before EnabledState(true) or the status line update.
                    if (!this.F_OpenComPort())
                    {
                        return;
                    }
                    // The Control item is enabled only for RS232, because the toolbar it shows
                    // drives RTS and the reply byte.
                    this.tsmi_Control.Enabled = true;
                    this.DrawColor(3);
                    // Each successful open resets the reply to None, so no byte is sent until the
                    // user picks one.
                    this.tscb_Out.Text = "None";
                }
                else
                {
                    this.tsmi_Control.Enabled = false;
                }
                this.EnabledState(true);
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[0xd3] + MyParameter.LanguageCollectStr[0xc0];
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive; "even", an unknown string or null all give
        /// Parity.None.
        /// </summary>
        internal static Parity F_ParityState(string Mode)
        {
            if (Mode == "Even")
            {
                return Parity.Even;
            }
            if (Mode == "Odd")
            {
                return Parity.Odd;
            }
            if (Mode == "Space")
            {
                return Parity.Space;
            }
            if (Mode == "Mark")
            {
                return Parity.Mark;
            }
            return Parity.None;
        }

        /// <summary>
        /// 1 gives One and any other value gives Two. Callers pass the stored value plus 1, so
        /// stored 0 gives One and stored 1 gives Two.
        /// </summary>
        internal static StopBits F_StopBits(int Mode)
        {
            if (Mode == 1)
            {
                return StopBits.One;
            }
            return StopBits.Two;
        }

        private bool F_OpenComPort()
        {
            try
            {
                // All parameters are set before Open; each stored value is read fresh, so changes
                // made in the Communication dialog take effect on reopen.
                this.serialPort1.PortName = Properties.Settings.Default.Sys_rCommPort;
                this.serialPort1.BaudRate = Properties.Settings.Default.Sys_rBaudrate;
                this.serialPort1.Parity = F_ParityState(Properties.Settings.Default.Sys_rParity);
                // Example: a stored DataBit of 1 becomes 8 data bits.
                this.serialPort1.DataBits = Properties.Settings.Default.Sys_rDataBit + 7;
                this.serialPort1.StopBits = F_StopBits(Properties.Settings.Default.Sys_rStopBit + 1);
                this.serialPort1.Open();
                // DTR and RTS are raised only after Open succeeds; DrawColor(3) in OpenComm then
                // shows RTS as green.
                this.serialPort1.DtrEnable = true;
                this.serialPort1.RtsEnable = true;
                // Clears flags left from an earlier session, so the first tick neither discards
                // nor replies for old data.
                this.RS232Error = false;
                this.Rs232Received = false;
                // The timer starts only on success, so a failed open leaves polling off.
                this.timer1.Enabled = true;
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(MyParameter.LanguageCollectStr[220], "Port Error");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error");
            }
            return false;
        }

        /// <summary>
        /// Returns true when the port object exists and Close did not throw; the timer is stopped
        /// only on that path.
        /// </summary>
        private bool F_CloseComPort()
        {
            try
            {
                if (this.serialPort1 != null)
                {
                    this.serialPort1.Close();
                    this.timer1.Enabled = false;
                    return true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error");
            }
            return false;
        }

        private void tsmi_Home_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void TestScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mirrors OpenComm, which only opens the port for interface 0.
            if (Properties.Settings.Default.Sys_rInterface == 0)
            {
                this.F_CloseComPort();
            }
        }

        /// <summary>
        /// The five listed error types set the flag, and any other type clears it. The tick then
        /// discards the pending input and ends the receive without replying.
        /// </summary>
        private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            switch (e.EventType)
            {
                case SerialError.Frame:
                    this.RS232Error = true;
                    return;

                case SerialError.TXFull:
                    this.RS232Error = true;
                    return;

                case SerialError.RXParity:
                    this.RS232Error = true;
                    return;

                case SerialError.RXOver:
                    this.RS232Error = true;
                    return;

                case SerialError.Overrun:
                    this.RS232Error = true;
                    return;
            }
            this.RS232Error = false;
        }

        /// <summary>
        /// Resetting ChkCount on each arrival makes the tick start its wait count again while data
        /// keeps coming. The event args are not read, so the tick can pass null.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (this.serialPort1.BytesToRead > 0)
            {
                this.Rs232Received = true;
                this.ChkCount = 0;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Mono's SerialPort never raises DataReceived: the tick notes waiting bytes itself.
            if (!this.Rs232Received && this.serialPort1.IsOpen && this.serialPort1.BytesToRead > 0)
                this.serialPort1_DataReceived(this.serialPort1, null);
            // No receive has started, so there is nothing to count, read or answer.
            if (this.Rs232Received)
            {
                // The error path wins over pending data: bytes are dropped and no reply is sent.
                if (this.RS232Error)
                {
                    if (this.serialPort1.BytesToRead > 0)
                    {
                        this.serialPort1.DiscardInBuffer();
                    }
                    this.Rs232Received = false;
                    this.RS232Error = false;
                }
                else if (this.serialPort1.BytesToRead > 0)
                {
                    // Counts ticks while bytes wait, and the read happens on the sixth one
                    // (ChkCount 6).
                    this.ChkCount = (byte)(this.ChkCount + 1);
                    if (this.ChkCount > 5)
                    {
                        int length = this.serialPort1.BytesToRead;
                        byte[] buffer = new byte[length];
                        length = this.serialPort1.Read(buffer, 0, length);
                        // In Dec mode each byte becomes the character with that code (0 to 255).
                        // Otherwise it becomes two uppercase hex digits and a space, so 10 gives
                        // "0A ". With both Dec and Hex unchecked, the hex form is used, since only
                        // Dec is tested.
                        foreach (byte num3 in buffer)
                        {
                            if (this.tsmi_Dec.Checked)
                            {
                                this.richTextBox1.AppendText(Convert.ToChar(num3).ToString());
                                continue;
                            }
                            string str = Convert.ToString(num3, 0x10).PadLeft(2, '0');
                            this.richTextBox1.AppendText(str.ToUpper() + " ");
                        }
                        this.richTextBox1.ScrollToCaret();
                        this.ChkCount = 0;
                    }
                }
                else
                {
                    // Nothing is waiting; once four such ticks pass (ChkCount 4), the burst counts
                    // as finished.
                    this.ChkCount = (byte)(this.ChkCount + 1);
                    if (this.ChkCount > 3)
                    {
                        // The reply goes only when the combo box is not "None", and at most one
                        // byte is sent per burst.
                        if (this.tscb_Out.Text != "None")
                        {
                            byte[] buffer2 = new byte[1];
                            if (this.tscb_Out.Text == "NAK")
                            {
                                // "NAK" writes the NAK code 0x15, and any other choice that is
                                // not "None" writes 6.
                                buffer2[0] = 0x15;
                            }
                            else
                            {
                                buffer2[0] = 6;
                            }
                            this.serialPort1.Write(buffer2, 0, 1);
                        }
                        // Ends the receive, so the tick goes back to polling for a new burst.
                        this.Rs232Received = false;
                        this.ChkCount = 0;
                    }
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// For RS232 the port is closed and the toolbar hidden before the modal dialog. OpenComm
        /// afterwards reopens the port with whatever settings the dialog left.
        /// </summary>
        private void tsmi_Communication_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Sys_rInterface == 0)
            {
                this.F_CloseComPort();
                if (this.toolStrip1.Visible)
                {
                    // Unchecks Control and grows the text box by the toolbar height, matching
                    // tsmi_Control_Click's hide branch, so the item, the toolbar and the layout
                    // stay in step.
                    this.tsmi_Control.Checked = false;
                    this.toolStrip1.Visible = false;
                    this.richTextBox1.Size = new Size(this.richTextBox1.Width, this.richTextBox1.Height + this.toolStrip1.Height);
                }
            }
            new Communication(1).ShowDialog();
            this.OpenComm();
        }

        /// <summary>
        /// Does nothing on an empty box. The last chosen path is kept in settings and offered as
        /// the next file name, and the whole text is written at once.
        /// </summary>
        private void tsmi_Save_Click(object sender, EventArgs e)
        {
            if (this.richTextBox1.Text.Length > 0)
            {
                this.saveFileDialog1.FileName = Properties.Settings.Default.Sys_SaveTextPath;
                this.saveFileDialog1.DefaultExt = "Txt";
                this.saveFileDialog1.Filter = "All-File|*.*";
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.Sys_SaveTextPath = this.saveFileDialog1.FileName;
                    System.IO.File.WriteAllText(Properties.Settings.Default.Sys_SaveTextPath, this.richTextBox1.Text);
                    MessageBox.Show(MyParameter.LanguageCollectStr[0xc0], MyParameter.DelText(MyParameter.LanguageCollectStr[0x17]));
                }
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, and only when there is text to clear.
        /// </summary>
        private void tsmi_Clear_Click(object sender, EventArgs e)
        {
            if (this.richTextBox1.Text.Length > 0)
            {
                string text = MyParameter.LanguageCollectStr[0x57] + "\r\n" + MyParameter.LanguageCollectStr[0xcc];
                if (MessageBox.Show(text, MyParameter.LanguageCollectStr[0x57], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.richTextBox1.Clear();
                }
            }
        }

        /// <summary>
        /// Shows or hides the bottom toolbar and shrinks or grows the text box by its height, so
        /// the two never overlap. Both branches must change the height by the same amount or the
        /// box drifts in size.
        /// </summary>
        private void tsmi_Control_Click(object sender, EventArgs e)
        {
            this.tsmi_Control.Checked = !this.tsmi_Control.Checked;
            if (this.tsmi_Control.Checked)
            {
                this.toolStrip1.Visible = true;
                this.richTextBox1.Size = new Size(this.richTextBox1.Width, this.richTextBox1.Height - this.toolStrip1.Height);
            }
            else
            {
                this.toolStrip1.Visible = false;
                this.richTextBox1.Size = new Size(this.richTextBox1.Width, this.richTextBox1.Height + this.toolStrip1.Height);
            }
        }

        /// <summary>
        /// One handler for all five Display items, chosen by the Name set in InitializeComponent;
        /// any name not matched, which here is only tsmi_Dec, falls to the final block. Checking
        /// Hex or Dec unchecks the other and saves the choice. Unchecking one leaves both unchecked
        /// and the setting unchanged.
        /// </summary>
        private void tsmi_DisplayClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            switch (item.Name)
            {
                case "tsmi_Font":
                {
                    // The dialog opens on the current font, so cancelling keeps it unchanged.
                    FontDialog dialog2 = new FontDialog {
                        Font = this.richTextBox1.Font
                    };
                    if (dialog2.ShowDialog() == DialogResult.OK)
                    {
                        this.richTextBox1.Font = dialog2.Font;
                        Properties.Settings.Default.TestShowFont = dialog2.Font;
                    }
                    return;
                }
                case "tsmi_BackColor":
                    this.colorDialog1.Color = this.richTextBox1.BackColor;
                    if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.richTextBox1.BackColor = this.colorDialog1.Color;
                        Properties.Settings.Default.TestShowBack = this.colorDialog1.Color;
                        // Redraws the menu swatch so it matches the new colour.
                        this.DrawColor(1);
                    }
                    return;

                case "tsmi_ForeColor":
                    this.colorDialog1.Color = this.richTextBox1.ForeColor;
                    if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.richTextBox1.ForeColor = this.colorDialog1.Color;
                        Properties.Settings.Default.TestShowFore = this.colorDialog1.Color;
                        this.DrawColor(2);
                    }
                    return;

                case "tsmi_Hex":
                    item.Checked = !item.Checked;
                    if (item.Checked)
                    {
                        this.tsmi_Dec.Checked = false;
                        Properties.Settings.Default.TestShowType = 1;
                    }
                    return;
            }
            item.Checked = !item.Checked;
            if (item.Checked)
            {
                this.tsmi_Hex.Checked = false;
                Properties.Settings.Default.TestShowType = 0;
            }
        }

        /// <summary>
        /// Only reachable from the toolbar, which is only shown for RS232 while the port is open.
        /// The swatch is redrawn to show the new RTS state.
        /// </summary>
        private void tsb_RTS_Click(object sender, EventArgs e)
        {
            this.serialPort1.RtsEnable = !this.serialPort1.RtsEnable;
            this.DrawColor(3);
        }

        /// <summary>
        /// Replacing each typed character with '\0' blocks typing, so the text can only be one of
        /// the listed None, ACK or NAK.
        /// </summary>
        private void tscb_Out_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For any interface other than RS232, each typed character is put at the caret instead
            // of the key itself. In Hex mode 'A' (65) becomes "41 ". With RS232, keys are typed as
            // normal.
            if (Properties.Settings.Default.Sys_rInterface != 0)
            {
                if (this.tsmi_Hex.Checked)
                {
                    string str = Convert.ToString((int) e.KeyChar, 0x10).PadLeft(2, '0');
                    this.richTextBox1.SelectedText = str.ToUpper() + " ";
                }
                else
                {
                    this.richTextBox1.SelectedText = Convert.ToString(e.KeyChar);
                }
                e.KeyChar = '\0';
                this.richTextBox1.ScrollToCaret();
            }
        }

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a serial-port thread, and DrawColor(4) is passed to the UI thread to set the CTS
        /// label image.
        /// </summary>
        private void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // DSR changes and any other pin changes do nothing; only a CTS change redraws.
            switch (e.EventType)
            {
                case SerialPinChange.DsrChanged:
                    return;

                case SerialPinChange.CtsChanged:
                    this.BeginInvoke(new MethodInvoker(() => this.DrawColor(4)));
                    return;
            }
        }
    }
}
