/*
 * Talks to either a USB-HID device or a serial port, as chosen by saved settings. Opening the
 * connection starts a polling thread that appends received bytes to a shared list of byte arrays.
 * A 200 ms UI timer shows the entries from ObjArrayIndex on in the rich text box, gathers text
 * from "{" to "}" into MyParameter.CommandS and, with ASK on, sends back the answer from
 * OrderCheck.Command. ChkRun_T_State carries the thread's state between the two. Orders typed in
 * the tool strip go out through Send_Order, which on HID also reads the answers itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SybeVia {

    public class Main_F1 : Form {

        #region USB-HID && RS-232C 參數

        /// <summary>
        /// Thread state: 0 makes Thread_ReadUART's loop end, 1 keeps it idle, 2 lets it poll and 3
        /// is set during a read. F_CloseUART waits while it is 3 before dropping it to 1, so a
        /// close never cuts into a read.
        /// </summary>
        private byte ChkRun_T_State = 0;
        private System.Threading.Thread Obj_MyThread_UART = null;
        /// <summary>
        /// Queue of received byte arrays. The reading thread appends under SyncRoot and the timer
        /// shows entries from ObjArrayIndex on. The list is cleared only after the timer has shown
        /// every entry and the line has stayed quiet.
        /// </summary>
        private System.Collections.ArrayList MyObj_ArrD_UART = new System.Collections.ArrayList(); 
        /// <summary>
        /// Index of the next queued array not yet shown. In the HID path the thread reads again
        /// only when this equals the list's count.
        /// </summary>
        private int ObjArrayIndex = 0;

        #endregion

        #region RS-232 參數

        /// <summary>
        /// True while a tick is inside its body; both exits of that body clear it again.
        /// </summary>
        private bool ChkShow = false;
        private long R_Total = 0;
        /// <summary>
        /// Ticks in a row with nothing new to show: after 6 the caret is scrolled once, after 51
        /// the shown list is cleared.
        /// </summary>
        private byte WaitCount = 0;
        /// <summary>
        /// Last byte shown outside an order, used to add the chosen ending after a carriage return
        /// (13). It is 0 at start and after each "}", and 1 once the one-tick wait that 0 causes is
        /// done.
        /// </summary>
        private byte B_1310;
        /// <summary>
        /// True from a "{" until its "}", while bytes are gathered as an order; no 13 tracking
        /// happens meanwhile.
        /// </summary>
        private bool IsOrder = false;

        #endregion

        #region Initial

        public Main_F1() {
            
            InitializeComponent();
        }

        /// <summary>
        /// Builds the caption from the settings. For a serial port it adds the port, the baud rate
        /// and the first character of the parity, data-bit and stop-bit texts, e.g. "COM3 , 9600 ,
        /// N , 8 , 1" for None, 8 and "1 stop bit".
        /// </summary>
        private void ShowInterface() {

            if (Properties.Settings.Default.My_Interface == "USB-HID") {
                this.Text = Properties.Settings.Default.My_Interface;
            } else {
                this.Text = Properties.Settings.Default.My_Interface + " , ";
                this.Text = this.Text + Properties.Settings.Default.My_rCommPort + " , ";
                this.Text = this.Text + Properties.Settings.Default.My_rBaudrate + " , ";
                this.Text = this.Text + Properties.Settings.Default.My_rParity.Substring(0, 1) + " , ";
                this.Text = this.Text + Properties.Settings.Default.My_rDataBit.Substring(0, 1) + " , ";
                this.Text += Properties.Settings.Default.My_rStopBit.Substring(0, 1);
            }
        }

        /// <summary>
        /// Applies the saved colours, font, ASK and ACK button images, last order and ending
        /// choice, and sets MyParameter.MyDebugMessage to the same RichTextBox.
        /// </summary>
        private void Main_F1_Load(object sender, EventArgs e) {

            RTB_Show.BackColor = Properties.Settings.Default.My_BackColor;
            RTB_Show.Font = Properties.Settings.Default.My_Font;
            
            if (Properties.Settings.Default.My_ASK_S) TSB_ASK.Image = global::SybeVia.Properties.Resources.Select_On;
            else TSB_ASK.Image = global::SybeVia.Properties.Resources.Select_Off;

            TSTB_Order.Text = Properties.Settings.Default.My_Order;

            if (Properties.Settings.Default.My_HID_ACK) TSB_ACK.Image = global::SybeVia.Properties.Resources.Select_On;
            else TSB_ACK.Image = global::SybeVia.Properties.Resources.Select_Off;

            MyParameter.MyDebugMessage = RTB_Show;

            TSCB_AddEnd.Text = Properties.Settings.Default.MyAddEnd;
        }

        #endregion

        #region 按鈕事件

        #region ASK On / Off 啟動回傳值

        /// <summary>
        /// Flips the saved ASK flag and swaps the image. The timer reads this flag to decide
        /// whether to answer received orders, and the HID reading path reads it to decide whether
        /// to poll at all.
        /// </summary>
        private void TSB_ASK_Click(object sender, EventArgs e) {
            Properties.Settings.Default.My_ASK_S = !Properties.Settings.Default.My_ASK_S;
            if (Properties.Settings.Default.My_ASK_S) TSB_ASK.Image = global::SybeVia.Properties.Resources.Select_On;
            else TSB_ASK.Image = global::SybeVia.Properties.Resources.Select_Off;
        }
        #endregion

        #region ACK On / Off (USB-HID 才可使用)

        /// <summary>
        /// Flips the saved My_HID_ACK setting and shows its state on the button.
        /// </summary>
        private void TSB_ACK_Click(object sender, EventArgs e) {
            Properties.Settings.Default.My_HID_ACK = !Properties.Settings.Default.My_HID_ACK;
            if (Properties.Settings.Default.My_HID_ACK) TSB_ACK.Image = global::SybeVia.Properties.Resources.Select_On;
            else TSB_ACK.Image = global::SybeVia.Properties.Resources.Select_Off;
        }
        #endregion

        #region Color & Font Edit

        private void TSB_Layout_Click(object sender, EventArgs e) {

            ColorFont obj_Form = new ColorFont();
            obj_Form.ShowDialog();

            // A bRunType of 1 after the dialog is taken as confirmation; only then are the new
            // colour and font copied from settings.
            if (MyParameter.bRunType == 1) {
                RTB_Show.BackColor = Properties.Settings.Default.My_BackColor;
                RTB_Show.Font      = Properties.Settings.Default.My_Font;
            }
        }
        #endregion

        #region Order Edit

        /// <summary>
        /// Echoes an order in the send colour and transmits it. On serial the string is just
        /// written, and any answer arrives through the thread and timer. On HID the call blocks the
        /// UI: it writes, shows the written bytes as (1), pauses, then reads a reply and shows it
        /// as (2). A "{M ALL n}" reply announces n lines, of which n-1 more are read as (3) before
        /// HID_W_ACK.
        /// </summary>
        private void Send_Order(string Order) {

            RTB_Show.SelectionStart = RTB_Show.TextLength;
            RTB_Show.SelectionColor = Properties.Settings.Default.My_SendColor;
            RTB_Show.SelectedText = Order + "\r\n";
            // The tool strip stays disabled for the whole exchange, so DoEvents cannot start a
            // second order midway.
            this.toolStrip1.Enabled = false;
            Application.DoEvents();

            if (Properties.Settings.Default.My_Interface == "USB-HID") {
                // Shared buffer: the write echo and each later read reuse it, so every read
                // overwrites the previous one.
                byte[] rByte_A = new byte[512];
                Int16  rWR_Bytes;
                
                rWR_Bytes = MyParameter.HID_New_Write(Order, rByte_A);
                if (rWR_Bytes > 0) {
                    RTB_Show.SelectionStart = RTB_Show.TextLength;
                    RTB_Show.SelectionColor = Properties.Settings.Default.My_ReadColor;
                    RTB_Show.SelectedText = "(1) ";
                    // Shows only the first rWR_Bytes bytes: the counter drops per byte and the
                    // loop breaks at zero, e.g. 3 bytes shows indexes 0, 1 and 2.
                    foreach (byte data in rByte_A) {
                        RTB_Show.SelectedText = MyParameter.gSwapASCII(data);
                        if (--rWR_Bytes == 0) break;
                    }
                    RTB_Show.SelectedText = "\r\n";
                }
                // My_rDelay is parsed as decimal and scaled by 10, e.g. "20" gives a 200 ms pause
                // before the reply is read.
                System.Threading.Thread.Sleep(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 10);
                Application.DoEvents();
                rWR_Bytes = MyParameter.HID_ASK_Read(rByte_A, false);
                if (rWR_Bytes > 0) {        // {M ALL (2)}
                    string rStr_MyData = System.Text.Encoding.Default.GetString(rByte_A, 0, rWR_Bytes);
                    RTB_Show.SelectionStart = RTB_Show.TextLength;
                    RTB_Show.SelectionColor = Properties.Settings.Default.My_ReadColor;
                    if (rStr_MyData.StartsWith("{M ALL")) {  // Multi_Line
                        RTB_Show.SelectedText = "(2) " + rStr_MyData + "\r\n";
                        // The count sits between "{M ALL " (7 characters) and the closing
                        // character. For "{M ALL 4}", Substring(7, 1) is "4", so 3 further lines
                        // are read. A reply of 8 characters or fewer skips both the loop and the
                        // ACK.
                        if ((rStr_MyData.Length - 8) > 0) {
                            int Line_Total = Convert.ToUInt16(rStr_MyData.Substring(7, rStr_MyData.Length - 8)) - 1;
                            for (int i = 0; i < Line_Total; i++) {
                                // Each further line is read with the flag set to true. An empty
                                // read ends the loop early, and HID_W_ACK is still sent
                                // afterwards.
                                rWR_Bytes = MyParameter.HID_ASK_Read(rByte_A, true);
                                if (rWR_Bytes > 0) {
                                    RTB_Show.SelectionStart = RTB_Show.TextLength;
                                    RTB_Show.SelectionColor = Properties.Settings.Default.My_ReadColor;
                                    rStr_MyData = System.Text.Encoding.Default.GetString(rByte_A, 0, rWR_Bytes);
                                    RTB_Show.SelectedText = "(3) " + rStr_MyData + "\r\n";
                                } else {
                                    break;
                                }
                                Application.DoEvents();
                            }
                            MyParameter.HID_W_ACK();  
                        }
                    } else {    // Single_Line
                        // Any other reply is shown byte by byte through gSwapASCII, limited to the
                        // read length as above.
                        foreach (byte data in rByte_A) {
                            RTB_Show.SelectedText = MyParameter.gSwapASCII(data);
                            if (--rWR_Bytes == 0) break;
                        }
                        RTB_Show.SelectedText = "\r\n";
                    }
                    RTB_Show.ScrollToCaret();
                }
            }
            else serialPort1.Write(Order);
            this.toolStrip1.Enabled = true;
        }

        /// <summary>
        /// Stores the current text as My_Order before the Command dialog runs, and reads the
        /// dialog's result back from that setting. On confirmation the order is sent at once if the
        /// button shows a port is open.
        /// </summary>
        private void TSB_Command_Click(object sender, EventArgs e) {

            Properties.Settings.Default.My_Order = TSTB_Order.Text;
            Form obj_Form = new Command();
            obj_Form.ShowDialog();

            if (MyParameter.bRunType == 1) {
                TSTB_Order.Text = Properties.Settings.Default.My_Order;
                if (TSB_OpenStop.Text != "Open") Send_Order(TSTB_Order.Text);
            }

        }

        private void TSTB_Order_KeyPress(object sender, KeyPressEventArgs e) {

            // Enter sends the order only when a port is open and the box is not empty. The key is
            // then swapped for char 0 in place of the carriage return.
            if (e.KeyChar == '\r') {
                if (TSB_OpenStop.Text != "Open" && TSTB_Order.Text.Length > 0) Send_Order(TSTB_Order.Text);
                
                e.KeyChar = (char)0;
            }
        }
        #endregion

        #endregion

        #region USB-HID && RS-232C 使用的副程式

        /// <summary>
        /// Returns true when rPort matches a name from SerialPort.GetPortNames, either as listed or
        /// as "COM" plus its leading digits.
        /// </summary>
        private bool PortExists(string rPort) {

            string rStr_CPort;

            byte[] rByte_Tmp;
            
            string[] rStrA_Ports = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string s in rStrA_Ports) {
                // A listed name that matches exactly (Mono lists /dev/tty* names) is found; of the
                // others only names beginning with "COM" are checked, and trailing non-digit
                // characters are cut off, so "COM3x" matches "COM3".
                if (s == rPort) return true;
                if (s.Substring(0, 3) == "COM") {
                    rStr_CPort = s;
                    // Scans from index 3. The empty statement after the digit test keeps the scan
                    // going, and the first non-digit cuts the name there.
                    for (int i = 3; i < s.Length; i++) {
                        rByte_Tmp = System.Text.Encoding.Default.GetBytes(s.Substring(i, 1));
                        if ((rByte_Tmp[0] <= (byte)'9') && (rByte_Tmp[0] >= (byte)'0')) ;
                        else {
                            rStr_CPort = s.Substring(0, i);
                            break;
                        }
                    }
                    if (rStr_CPort == rPort) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any text other than the four names, including "None", gives Parity.None.
        /// </summary>
        private System.IO.Ports.Parity F_ParityState(string Mode) {

            if (Mode == "Even") return System.IO.Ports.Parity.Even;

            else if (Mode == "Odd") return System.IO.Ports.Parity.Odd;

            else if (Mode == "Space") return System.IO.Ports.Parity.Space;

            else if (Mode == "Mark") return System.IO.Ports.Parity.Mark;

            return System.IO.Ports.Parity.None;
        }

        private System.IO.Ports.StopBits F_StopBits(string Mode) {

            // Only the exact text "1 stop bit" gives one stop bit; every other text gives two.
            if (Mode == "1 stop bit") return System.IO.Ports.StopBits.One;

            else return System.IO.Ports.StopBits.Two;
        }

        #endregion

        #region Functions for RS-232

        #region Thread_ReadUART
        /// <summary>
        /// Background loop: it sets state 1, then polls every millisecond until the state is 0. In
        /// state 2 it reads whatever the chosen source has and appends it to the list. In other
        /// states it moves to 2 once the button reads "Stop".
        /// </summary>
        private void Thread_ReadUART() {

            try {

                ChkRun_T_State = 1;

                while (ChkRun_T_State != 0) {
                    // A pause between polls: the window's events are the UI thread's to take.
                    System.Threading.Thread.Sleep(1);

                    if (ChkRun_T_State == 2) {  // Open : Start Read UART

                        if (Properties.Settings.Default.My_Interface == "USB-HID") {

                            // As the emulator (ASK) the device's orders come as HID reports; the
                            // next read waits until the timer has answered the last one, whose
                            // HID writes read the device's ACKs.
                            if (Properties.Settings.Default.My_ASK_S && ObjArrayIndex == MyObj_ArrD_UART.Count) {
                                // Sized to CommandS and cut to the length read before queuing, so
                                // each queued array holds just the report's bytes.
                                byte[] My_Data = new byte[MyParameter.CommandS.Length];
                                ChkRun_T_State = 3;
                                int MyRead_Length = MyParameter.HID_Read(My_Data);
                                if (MyRead_Length > 0) {
                                    Array.Resize(ref My_Data, MyRead_Length);
                                    lock (MyObj_ArrD_UART.SyncRoot) MyObj_ArrD_UART.Add(My_Data);
                                    R_Total += MyRead_Length;
                                }
                                // Goes back to 2 only if still 3, so a drop to 1 by F_CloseUART
                                // during the read is kept.
                                if (ChkRun_T_State == 3) ChkRun_T_State = 2;
                            }
                        } else {

                            if (serialPort1 != null) {
                                if (serialPort1.BytesToRead > 0 && serialPort1.IsOpen) {

                                    // BytesToRead is read once to size the array for one Read
                                    // call.
                                    int MyRead_Length = serialPort1.BytesToRead;
                                    byte[] My_Data = new byte[MyRead_Length];

                                    ChkRun_T_State = 3;
                                    MyRead_Length = serialPort1.Read(My_Data, 0, MyRead_Length);
                                    if (MyRead_Length > 0) {
                                        lock (MyObj_ArrD_UART.SyncRoot) MyObj_ArrD_UART.Add(My_Data);

                                        R_Total += MyRead_Length;
                                    }

                                    if (ChkRun_T_State == 3) ChkRun_T_State = 2;
                                }                                
                            }
                        }
                    } else {
                        if (TSB_OpenStop.Text == "Stop") ChkRun_T_State = 2;
                    }
                }

                Obj_MyThread_UART.Join();
            } catch (Exception) {
                
                // Any error ends the loop with state 0, so the next Open starts a fresh thread.
                ChkRun_T_State = 0;
                if (Obj_MyThread_UART != null)  Obj_MyThread_UART.Abort();
            }
        }
        #endregion
        /// <summary>
        /// Turns the Add Ending text into the string shown after orders and replies; "Auto" behaves
        /// like "CRLF". Any other two-character entry is read as a hex byte, e.g. "0D" gives byte
        /// 13, passed through gSwapASCII. Anything else gives an empty string.
        /// </summary>
        private string ShowAddEnd() {

            if (TSCB_AddEnd.Text == "CRLF" || TSCB_AddEnd.Text == "Auto") return "\r\n";
            else if (TSCB_AddEnd.Text == "CR") return "\r";
            else if (TSCB_AddEnd.Text == "LF") return "\n";
            else if (TSCB_AddEnd.Text == "None") return "";
            else if (TSCB_AddEnd.Text.Length == 2) {
                byte Data = Convert.ToByte(TSCB_AddEnd.Text, 16);
                return MyParameter.gSwapASCII(Data);
            }

            return "";
        }

        #region Timer_UART_Tick
        /// <summary>
        /// Runs on the UI thread every 200 ms. It shows every queued array not yet shown, feeding
        /// each byte to the order parser. When nothing new has arrived, it counts idle ticks to
        /// settle the display and finally empty the list.
        /// </summary>
        private void Timer_UART_Tick(object sender, EventArgs e) {

            // Window events are handled first. Because that can run another tick, ChkShow guards
            // the body below.
            Application.DoEvents();

            if (ChkShow == false) {
                if (MyObj_ArrD_UART != null) {
                    ChkShow = true;
                    if (ObjArrayIndex < MyObj_ArrD_UART.Count) {
                        // While B_1310 is 0, the first tick that finds new data only sets it to 1.
                        // The data is left for the next tick, 200 ms later.
                        if (B_1310 == 0) {
                            B_1310 = 1;
                            ChkShow = false;
                            return;
                        }
                        RTB_Show.SelectionStart = RTB_Show.TextLength;
                        // j is taken once, so arrays the thread adds during this loop wait for the
                        // next tick; ObjArrayIndex ends equal to j.
                        for (int j = MyObj_ArrD_UART.Count; ObjArrayIndex < j; ObjArrayIndex++) {

                            byte[] rByte_Tmp;
                            lock (MyObj_ArrD_UART.SyncRoot) rByte_Tmp = (byte[])MyObj_ArrD_UART[ObjArrayIndex];
                            
                            foreach (byte data in rByte_Tmp) {

                                RTB_Show.SelectionColor = Properties.Settings.Default.My_ReadColor;
                                RTB_Show.SelectedText = MyParameter.gSwapASCII(data);
                                // Every byte is also copied into CommandS while there is room.
                                // This leaves the last slot free for the terminating 0 written at
                                // "}".
                                if (MyParameter.rTotalNum < MyParameter.CommandS.Length - 1)
                                    MyParameter.CommandS[MyParameter.rTotalNum++] = data;
                                // A "{" restarts the buffer with just the brace, dropping earlier
                                // bytes: "ab{T1}" leaves "{T1}" with rTotalNum 4.
                                if (data == 0x7b) {        // Symbol - "{" , Start to receive order
                                    MyParameter.CommandS[0] = 0x7b;
                                    MyParameter.rTotalNum = 1;
                                    IsOrder = true;
                                } else {
                                    if (data == 0x7d) {    // Symbol - "}" , Start to execute from ".."
                                        // The 0 after the "}" ends the text. GetString below takes
                                        // rTotalNum bytes, which include the "}" but not this 0.
                                        MyParameter.CommandS[MyParameter.rTotalNum] = 0;   // Ending

                                        // The ending is added only for an order that opened with
                                        // "{" and holds more than the brace, so a stray "}" adds
                                        // none.
                                        if (IsOrder)
                                            if (MyParameter.rTotalNum > 1)
                                                if (MyParameter.CommandS[0] == 0x7b) RTB_Show.SelectedText = ShowAddEnd();

                                        B_1310 = 0;

                                        // With ASK on, the gathered text, stripped of 0
                                        // characters, goes to OrderCheck.Command. Its answer is
                                        // sent on the open interface and echoed in the send
                                        // colour.
                                        if (Properties.Settings.Default.My_ASK_S) {
                                            RTB_Show.SelectionColor = Properties.Settings.Default.My_SendColor;
                                            string MyMsg = System.Text.Encoding.Default.GetString(MyParameter.CommandS, 0, MyParameter.rTotalNum);
                                            string Send_Order = OrderCheck.Command(MyMsg.Trim('\0'));
                                            // When bASK_Rows is above 1 and ASK_Content is set,
                                            // those rows are sent in place of the single answer. i
                                            // runs from 0 to bASK_Rows inclusive, so 3 gives four
                                            // writes, indexes 0 to 3.
                                            if (MyParameter.bASK_Rows > 1 && MyParameter.ASK_Content != null) {
                                                for (byte i = 0; i <= MyParameter.bASK_Rows; i++) {
                                                    if (Properties.Settings.Default.My_Interface == "USB-HID")
                                                        MyParameter.HID_Write(MyParameter.ASK_Content[i]);
                                                    else
                                                        serialPort1.Write(MyParameter.ASK_Content[i]);
                                                    RTB_Show.SelectedText = MyParameter.ASK_Content[i] + ShowAddEnd();
                                                    RTB_Show.SelectionColor = Properties.Settings.Default.My_SendColor;
                                                }
                                            } else {
                                                // An empty answer is neither sent nor shown.
                                                if (Send_Order.Length > 0) {
                                                    if (Properties.Settings.Default.My_Interface == "USB-HID")
                                                        MyParameter.HID_Write(Send_Order);
                                                    else
                                                        serialPort1.Write(Send_Order);
                                                    RTB_Show.SelectedText = Send_Order + ShowAddEnd();
                                                }
                                            }
                                        }
                                        // The buffer and order flag reset after every "}",
                                        // answered or not.
                                        MyParameter.rTotalNum = 0;
                                        IsOrder = false;

                                    } else {    // Other data , Read operation
                                        // When the previous byte was 13, the ending is written
                                        // after the current byte, which is already shown.
                                        if (IsOrder == false) {
                                            if (B_1310 == 13) {
                                                RTB_Show.SelectedText = ShowAddEnd();
                                                RTB_Show.ScrollToCaret();
                                            }
                                            B_1310 = data;
                                        }
                                    }
                                }
                            }
                            // Outside an order the gather count restarts for each array, so only
                            // an order can span arrays.
                            if (IsOrder == false) MyParameter.rTotalNum = 0;
                        }

                        // A batch whose last byte is 13 gets its ending at once.
                        if (B_1310 == 13) RTB_Show.SelectedText = ShowAddEnd();
                        RTB_Show.ScrollToCaret();

                        WaitCount = 0;
                    } else if (MyObj_ArrD_UART.Count > 0) {
                        // With everything shown, each tick counts up. On the sixth idle tick
                        // (about 1.2 s) the caret is scrolled once and B_1310 cleared. On the 51st
                        // (about 10 s) the list is emptied under the lock, unless the thread added
                        // to it meanwhile, and the count restarts.
                        if ((++WaitCount) > 5) {
                            if (B_1310 != 0) {
                                RTB_Show.ScrollToCaret();
                                B_1310 = 0;
                            }
                            if (WaitCount > 50) {
                                lock (MyObj_ArrD_UART.SyncRoot) {
                                    if (ObjArrayIndex >= MyObj_ArrD_UART.Count) {
                                        MyObj_ArrD_UART.Clear();
                                        ObjArrayIndex = 0;
                                    }
                                }
                                WaitCount = 0;
                            }
                        }
                    }
                    ChkShow = false;
                }
            }
        }
        #endregion

        #region F_OpenUART
        /// <summary>
        /// Opens the interface chosen in settings and returns 0 on success or 1 on failure. Most
        /// failures show a message box, but a serial port that PortExists cannot find returns 1
        /// silently.
        /// </summary>
        private byte F_OpenUART() {

            // USB-HID
            int VID, PID;
            byte Return_Value;

            try {

                if (Properties.Settings.Default.My_Interface == "USB-HID") {
                    // VID and PID are parsed as decimal text; non-numeric text throws and is
                    // reported by the general catch. A handle of -1 counts as failure.
                    VID = int.Parse(Properties.Settings.Default.My_rVID);
                    PID = int.Parse(Properties.Settings.Default.My_rPID);

                    MyParameter.HID_Handle = MyParameter.OpenUsbKb(VID, PID);
                    if (MyParameter.HID_Handle == -1) {
                      
                        MessageBox.Show("無法開啟 !", "Open USB-HID");
                        return 1;
                    }    

                } else {
                    if (!PortExists(Properties.Settings.Default.My_rCommPort)) {
                        return 1;
                    }
                    serialPort1.PortName     = Properties.Settings.Default.My_rCommPort;
                    serialPort1.BaudRate     = System.Convert.ToInt32(Properties.Settings.Default.My_rBaudrate);
                    serialPort1.Parity       = F_ParityState(Properties.Settings.Default.My_rParity);
                    serialPort1.DataBits     = Convert.ToInt32(Properties.Settings.Default.My_rDataBit.Substring(0, 1));
                    serialPort1.StopBits     = F_StopBits(Properties.Settings.Default.My_rStopBit);
                    // WriteTimeout is My_rDelay × 100 ms, e.g. "20" gives 2000 ms, ten times the
                    // HID pause taken from the same setting.
                    serialPort1.WriteTimeout = Convert.ToInt32(Properties.Settings.Default.My_rDelay, 10) * 100;
                    serialPort1.Open();

                    // Set after Open: "OFF" clears DTR and RTS, "RTS/CTS" raises only RTS,
                    // "DSR/DTR" only DTR, and any other text raises both.
                    if (Properties.Settings.Default.My_rFlowControl == "OFF") {
                        serialPort1.DtrEnable = false;
                        serialPort1.RtsEnable = false;
                    } else if (Properties.Settings.Default.My_rFlowControl == "RTS/CTS") {
                        serialPort1.DtrEnable = false;
                        serialPort1.RtsEnable = true;
                    } else if (Properties.Settings.Default.My_rFlowControl == "DSR/DTR") {
                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = false;
                    } else {
                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;
                    }

                }
                Return_Value = 0;
            } catch (UnauthorizedAccessException) {

                // Denied access gets an interface-specific message; every other exception shows
                // its own text.
                if (Properties.Settings.Default.My_Interface == "USB-HID")
                    MessageBox.Show("USB-HID 無法開啟 !", "Open HID Error");
                else
                    MessageBox.Show("COM Port 可能在使用中, 無法開啟 !", "Open COM Error");
                Return_Value = 1;
            } catch (Exception err) {
                MessageBox.Show(err.Message, "Error");
                Return_Value = 1;
            }

            return Return_Value;
        }
        #endregion

        #region F_CloseUART
        /// <summary>
        /// Sets the button back to "Open" and pumps messages while a read is in progress. It then
        /// drops the thread to idle and closes the handle or port. Returns true once closed,
        /// otherwise false, so the caller can restore "Stop".
        /// </summary>
        private bool F_CloseUART() {
            try { 
            
                TSB_OpenStop.Text = "Open";
                while (ChkRun_T_State == 3) Application.DoEvents();
                // The thread stays alive at state 1; reopening sets 2 again.
                if (ChkRun_T_State > 1) ChkRun_T_State = 1;
                if (Properties.Settings.Default.My_Interface == "USB-HID") {
                    if (MyParameter.CloseHandle(MyParameter.HID_Handle) > 0) return true;
                } else {
                    if (serialPort1 != null) {
                        serialPort1.Close();
                        return true;
                    }
                }
            } catch (Exception err) {
                MessageBox.Show(err.Message, "Error");
            }

            return false;
        }
        #endregion  

        #region Open Close
        /// <summary>
        /// The button text doubles as the connection state, "Open" meaning closed. Opening runs the
        /// Communication dialog and, on confirmation, opens the interface. A reading thread starts
        /// only if none exists or the last one ended; the timer is then enabled and state 2 set.
        /// </summary>
        private void TSB_OpenStop_Click(object sender, EventArgs e) {

            if (TSB_OpenStop.Text == "Open") {

                Form obj_Form = new Communication();
                obj_Form.ShowDialog();

                if (MyParameter.bRunType == 1) {

                    byte Return_Value = 1;

                    Return_Value = F_OpenUART();

                    if (Return_Value == 0) {

                        if (ChkRun_T_State == 0 || Obj_MyThread_UART == null) {
                            Obj_MyThread_UART = new System.Threading.Thread(new System.Threading.ThreadStart(Thread_ReadUART));
                            Obj_MyThread_UART.Start();
                        }

                        Timer_UART.Enabled = true;
                    }

                    if (Return_Value == 0) {
                        TSB_OpenStop.Text = "Stop";
                        ChkRun_T_State = 2;
                    }
                }

            } else {

                // If closing fails, the button goes back to "Stop" and the timer keeps running.
                if (F_CloseUART())
                    Timer_UART.Enabled = false;
                else
                    TSB_OpenStop.Text = "Stop";
            }
        }
        #endregion

        #endregion

        #region Main_F1_FormClosing
        /// <summary>
        /// Saves the order text and ending choice and closes an open port. State 0 then lets the
        /// reading loop end, and the thread is also aborted.
        /// </summary>
        private void Main_F1_FormClosing(object sender, FormClosingEventArgs e) {

            Properties.Settings.Default.My_Order = TSTB_Order.Text;
            Properties.Settings.Default.MyAddEnd = TSCB_AddEnd.Text;
            Properties.Settings.Default.Save();

            if (TSB_OpenStop.Text != "Open") {
                F_CloseUART();
                Timer_UART.Enabled = false;
            }

            ChkRun_T_State = 0;
            if (Obj_MyThread_UART != null) Obj_MyThread_UART.Abort();

            e.Cancel = false;
        }
        #endregion

        private void RTB_Show_KeyPress(object sender, KeyPressEventArgs e) {
        }

        #region ==========   Designer   ==========

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tool strip with its seven items and the output box, with ASK and ACK hidden.
        /// Load replaces the output box's default colours and font. The UART timer's 200 ms
        /// interval sets the tick pace.
        /// </summary>
        private void InitializeComponent() {
            this.components           = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_F1));
            this.toolStrip1           = new System.Windows.Forms.ToolStrip();
            this.TSB_OpenStop         = new System.Windows.Forms.ToolStripButton();
            this.TSB_Layout           = new System.Windows.Forms.ToolStripButton();
            this.TSTB_Order           = new System.Windows.Forms.ToolStripTextBox();
            this.TSB_Command          = new System.Windows.Forms.ToolStripButton();
            this.TSCB_AddEnd          = new System.Windows.Forms.ToolStripComboBox();
            this.TSB_ASK              = new System.Windows.Forms.ToolStripButton();
            this.TSB_ACK              = new System.Windows.Forms.ToolStripButton();
            this.RTB_Show             = new System.Windows.Forms.RichTextBox();
            this.serialPort1          = new System.IO.Ports.SerialPort(this.components);
            this.Timer_UART           = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font      = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_OpenStop,
            this.TSB_Layout,
            this.TSTB_Order,
            this.TSB_Command,
            this.TSCB_AddEnd,
            this.TSB_ASK,
            this.TSB_ACK});
            this.toolStrip1.Location  = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name      = "toolStrip1";
            this.toolStrip1.Size      = new System.Drawing.Size(790, 26);
            this.toolStrip1.TabIndex  = 0;
            this.toolStrip1.Text      = "toolStrip1";
            // 
            // TSB_OpenStop
            // 
            this.TSB_OpenStop.Image                 = ((System.Drawing.Image)(resources.GetObject("TSB_OpenStop.Image")));
            this.TSB_OpenStop.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_OpenStop.Name                  = "TSB_OpenStop";
            this.TSB_OpenStop.Size                  = new System.Drawing.Size(67, 23);
            this.TSB_OpenStop.Text                  = "Open";
            this.TSB_OpenStop.Click                 += new System.EventHandler(this.TSB_OpenStop_Click);
            // 
            // TSB_Layout
            // 
            this.TSB_Layout.Image                   = ((System.Drawing.Image)(resources.GetObject("TSB_Layout.Image")));
            this.TSB_Layout.ImageTransparentColor   = System.Drawing.Color.Transparent;
            this.TSB_Layout.Name                    = "TSB_Layout";
            this.TSB_Layout.Size                    = new System.Drawing.Size(76, 23);
            this.TSB_Layout.Text                    = "Layout";
            this.TSB_Layout.Click                   += new System.EventHandler(this.TSB_Layout_Click);
            // 
            // TSTB_Order
            // 
            this.TSTB_Order.AutoToolTip             = true;
            this.TSTB_Order.BorderStyle             = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TSTB_Order.Name                    = "TSTB_Order";
            this.TSTB_Order.Size                    = new System.Drawing.Size(250, 26);
            // Held at that width: Mono's tool strip lays its text box out as wide as the text in it.
            this.TSTB_Order.TextBox.MinimumSize     = this.TSTB_Order.TextBox.MaximumSize = new System.Drawing.Size(250, 0);
            this.TSTB_Order.ToolTipText             = "Please Enter!";
            this.TSTB_Order.KeyPress                += new System.Windows.Forms.KeyPressEventHandler(this.TSTB_Order_KeyPress);
            // 
            // TSB_Command
            // 
            this.TSB_Command.Image                  = ((System.Drawing.Image)(resources.GetObject("TSB_Command.Image")));
            this.TSB_Command.ImageTransparentColor  = System.Drawing.Color.Transparent;
            this.TSB_Command.Name                   = "TSB_Command";
            this.TSB_Command.Size                   = new System.Drawing.Size(102, 23);
            this.TSB_Command.Text                   = "Command";
            this.TSB_Command.Click                  += new System.EventHandler(this.TSB_Command_Click);
            // 
            // TSCB_AddEnd
            // 
            this.TSCB_AddEnd.FlatStyle              = System.Windows.Forms.FlatStyle.System;
            this.TSCB_AddEnd.Items.AddRange(new object[] {
            "CRLF",
            "CR",
            "LF",
            "None",
            "Auto"});
            this.TSCB_AddEnd.Name                   = "TSCB_AddEnd";
            this.TSCB_AddEnd.Size                   = new System.Drawing.Size(75, 26);
            this.TSCB_AddEnd.Text                   = "CRLF";
            this.TSCB_AddEnd.ToolTipText            = "Add Ending";
            // 
            // TSB_ASK
            // 
            this.TSB_ASK.Image                      = global::SybeVia.Properties.Resources.Select_Off;
            this.TSB_ASK.ImageTransparentColor      = System.Drawing.Color.Transparent;
            this.TSB_ASK.Name                       = "TSB_ASK";
            this.TSB_ASK.Size                       = new System.Drawing.Size(58, 23);
            this.TSB_ASK.Text                       = "ASK";
            this.TSB_ASK.Visible                    = false;
            this.TSB_ASK.Click                      += new System.EventHandler(this.TSB_ASK_Click);
            // 
            // TSB_ACK
            // 
            this.TSB_ACK.Image                      = global::SybeVia.Properties.Resources.Select_Off;
            this.TSB_ACK.ImageTransparentColor      = System.Drawing.Color.Transparent;
            this.TSB_ACK.Name                       = "TSB_ACK";
            this.TSB_ACK.Size                       = new System.Drawing.Size(59, 23);
            this.TSB_ACK.Text                       = "ACK";
            this.TSB_ACK.Visible                    = false;
            this.TSB_ACK.Click                      += new System.EventHandler(this.TSB_ACK_Click);
            // 
            // RTB_Show
            // 
            this.RTB_Show.BackColor                 = System.Drawing.SystemColors.WindowText;
            this.RTB_Show.ForeColor                 = System.Drawing.SystemColors.Window;
            this.RTB_Show.Location                  = new System.Drawing.Point(0, 30);
            this.RTB_Show.Name                      = "RTB_Show";
            this.RTB_Show.ScrollBars                = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.RTB_Show.Size                      = new System.Drawing.Size(790, 535);
            this.RTB_Show.TabIndex                  = 1;
            this.RTB_Show.Text                      = "";
            this.RTB_Show.KeyPress                  += new System.Windows.Forms.KeyPressEventHandler(this.RTB_Show_KeyPress);
            // 
            // Timer_UART
            // 
            this.Timer_UART.Interval                = 200;
            this.Timer_UART.Tick                    += new System.EventHandler(this.Timer_UART_Tick);
            // 
            // Main_F1
            // 
            this.AutoScaleDimensions                = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode                      = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize                         = new System.Drawing.Size(790, 564);
            this.Controls.Add(this.RTB_Show);
            this.Controls.Add(this.toolStrip1);
            this.Font                               = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle                    = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon                               = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin                             = new System.Windows.Forms.Padding(4);
            this.MaximizeBox                        = false;
            this.Name                               = "Main_F1";
            this.StartPosition                      = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text                               = "Test Window 24/01/01";
            this.Load                               += new System.EventHandler(this.Main_F1_Load);
            this.FormClosing                        += new System.Windows.Forms.FormClosingEventHandler(this.Main_F1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.RichTextBox RTB_Show;
        private System.Windows.Forms.ToolStripButton TSB_OpenStop;
        private System.Windows.Forms.ToolStripButton TSB_Layout;
        private System.Windows.Forms.ToolStripTextBox TSTB_Order;
        /// <summary>
        /// Used only in the serial branches; F_OpenUART sets it up and opens it on each Open.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer Timer_UART;
        private System.Windows.Forms.ToolStripButton TSB_ASK;
        private System.Windows.Forms.ToolStripButton TSB_Command;
        private System.Windows.Forms.ToolStripButton TSB_ACK;
        private System.Windows.Forms.ToolStripComboBox TSCB_AddEnd;

        #endregion
    }
}
