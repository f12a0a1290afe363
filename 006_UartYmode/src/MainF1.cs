/*
 * Opens a serial port from saved settings, shows incoming bytes, sends typed commands, and uploads
 * a .bin file using YMODEM-style framing: a header block, 1024-byte data blocks with CRC, EOT,
 * then an empty closing header. The UART_rThread1 timer is the only reader of the port. Each tick
 * copies received bytes into inBuf and ReadNum and advances WaitRun once it has been armed.
 * ReadBegin and CheckReply never read the port themselves. They arm WaitRun, pump messages with
 * Application.DoEvents so ticks can run, and judge the reply from inBuf. Callers clear ReadNum
 * before sending anything whose answer they want to see.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;

namespace Uart_Ymode
{  
    public partial class MainF1 : Form
    {
        /// <summary>
        /// Whole contents of the selected file, read at the start of each flash run; SendCount
        /// indexes into it while blocks are sent.
        /// </summary>
        byte[] UpdateBuf;   // Flash 記錄

        public MainF1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the saved parity text to a Parity value; any text other than the four listed names
        /// gives Parity.None.
        /// </summary>
        private Parity F_ParityState(string Mode)
        {
            if (Mode == "Even") return Parity.Even;
            else if (Mode == "Odd") return Parity.Odd;
            else if (Mode == "Space") return Parity.Space;
            else if (Mode == "Mark") return Parity.Mark;
            else return Parity.None;
        }
        /// <summary>
        /// Only the exact text "1 stop bit" gives StopBits.One; any other text gives StopBits.Two.
        /// </summary>
        private StopBits F_StopBits(string Mode)
        {
            if (Mode == "1 stop bit") return StopBits.One;
            else return StopBits.Two ;
        }
          
        /// <summary>
        /// Repaints the four line indicators as new 20x20 images. Mode 1 to 4 refreshes only RTS,
        /// DTR, CTS or DSR, 0 refreshes all four from the port, and 5 paints all four black without
        /// reading the port.
        /// </summary>
        private void Check_UART_State(byte Mode)
        {
            switch (Mode)
            {
                case 0:
                case 1:
                case 5:
                    Bitmap oImageRts = new Bitmap(20, 20);             
                    Graphics oGraphicsRts = Graphics.FromImage(oImageRts);
                    // Output lines (RTS, DTR) show green when enabled; the input lines below show
                    // red when the far end holds them.
                    if (Mode != 5 && serialPort1.RtsEnable) oGraphicsRts.Clear(Color.Green);
                    else oGraphicsRts.Clear(Color.Black);                       
                    TSB_RTS.Image = oImageRts;
                    break;
            }
            switch (Mode)
            {
                case 0:
                case 2:
                case 5:
                    Bitmap oImageDtr = new Bitmap(20, 20);
                    Graphics oGraphicDtr = Graphics.FromImage(oImageDtr);
                    if (Mode != 5 && serialPort1.DtrEnable) oGraphicDtr.Clear(Color.Green);                     
                    else oGraphicDtr.Clear(Color.Black);                  
                    TSB_DTR.Image = oImageDtr;
                    break;
            }
            switch (Mode)
            {
                case 0:
                case 3:
                case 5:
                    Bitmap oImageCts = new Bitmap(20, 20);
                    Graphics oGraphicCts = Graphics.FromImage(oImageCts);
                    if (Mode != 5 && serialPort1.CtsHolding) oGraphicCts.Clear(Color.Red);
                    else oGraphicCts.Clear(Color.Black);
                    TSB_CTS.Image = oImageCts;
                    break;
            }
            switch (Mode)
            {
                case 0:
                case 4:
                case 5:
                    Bitmap oImageDsr = new Bitmap(20, 20);
                    Graphics oGraphicDsr = Graphics.FromImage(oImageDsr);
                    if (Mode != 5 && serialPort1.DsrHolding) oGraphicDsr.Clear(Color.Red);                      
                    else oGraphicDsr.Clear(Color.Black);                  
                    TSB_DSR.Image = oImageDsr;
                    break;
            }
        }       
             
        /// <summary>
        /// Only CTS and DSR changes are handled; each refreshes just its own indicator (modes 3 and
        /// 4).
        /// </summary>
        private void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case SerialPinChange.CtsChanged:
                    // PinChanged is raised on a SerialPort worker thread, so the repaint is posted
                    // to the UI thread rather than touching the toolbar directly.
                    this.BeginInvoke((MethodInvoker)delegate { Check_UART_State(3); });
                    break;
                case SerialPinChange.DsrChanged:
                    this.BeginInvoke((MethodInvoker)delegate { Check_UART_State(4); });
                    break;
            }
        }

        /// <summary>
        /// Applies the saved port settings and opens the port. Returns true only when it opened.
        /// Returns false if the same port is already open or if opening throws; in the throwing
        /// case the error is shown first.
        /// </summary>
        private bool UART_Open()
        {
            try
            {
                // Reopening the port it already holds is refused, so settings are never changed on
                // an open port of the same name.
                if (serialPort1.PortName == Properties.Settings.Default.My_rCommPort && serialPort1.IsOpen)
                {
                    TSL_ShowState.Text = "通訊埠已開啟!";
                    return false;
                }
                serialPort1.PortName = Properties.Settings.Default.My_rCommPort;
                serialPort1.BaudRate = Convert.ToInt32(Properties.Settings.Default.My_rBaudrate, 10);
                serialPort1.Parity = F_ParityState(Properties.Settings.Default.My_rParity);
                // Only the first character of the saved data-bit text is parsed, so a value
                // starting with "8" gives 8 data bits.
                serialPort1.DataBits = Convert.ToByte(Properties.Settings.Default.My_rDataBit.Substring(0, 1), 10);
                serialPort1.StopBits = F_StopBits(Properties.Settings.Default.My_rStopBit);
                // The saved delay is in hundreds of milliseconds: a setting of "5" gives a 500 ms
                // write timeout.
                serialPort1.WriteTimeout = Convert.ToInt32(Properties.Settings.Default.My_rDelay, 10) * 100;
                serialPort1.Open();              
                // DTR and RTS are raised after Open succeeds, then the timer starts reading.
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                UART_rThread1.Enabled = true;
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                TSL_ShowState.Text = "Open Port Error !";
                MessageBox.Show("Error !", "Open Port");
            }
            catch (System.Exception ex)
            {
                TSL_ShowState.Text = ex.Message;
                MessageBox.Show(ex.Message, "Error Open");
            }
            return false;
        }     
        /// <summary>
        /// Returns true only if an open port was closed. UnauthorizedAccessException is swallowed
        /// without a message, and any other error is shown; both return false.
        /// </summary>
        private bool UART_Close()
        {
            try
            {
                if (serialPort1 != null && serialPort1.IsOpen)
                {
                    // The timer is stopped before Close so no tick reads from a port that is
                    // shutting down.
                    UART_rThread1.Enabled = false;
                    serialPort1.Close();
                    return true;
                }
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.Exception ex)
            {
                TSL_ShowState.Text = ex.Message;
                MessageBox.Show(ex.Message, "Error Close");
            }
            return false;
        }
        /// <summary>
        /// Builds the one-line summary logged after opening, such as "COM3, 115200, None, 8, 1 stop
        /// bit" plus CRLF, in the order port, baud, parity, data bits, stop bits.
        /// </summary>
        private string InterfaceState()
        {
            string strString = Properties.Settings.Default.My_rCommPort + ", ";
            strString = strString + Properties.Settings.Default.My_rBaudrate + ", ";
            strString = strString + Properties.Settings.Default.My_rParity + ", ";
            strString = strString + Properties.Settings.Default.My_rDataBit + ", ";
            strString = strString + Properties.Settings.Default.My_rStopBit + "\r\n";
            return strString;
        }   
        /// <summary>
        /// Tick counter: 0 means idle; once a waiter sets it to 1, each timer tick adds one.
        /// ReadBegin and CheckReply compare it with their limits, so limits are counted in ticks,
        /// not milliseconds.
        /// </summary>
        private int WaitRun = 0;
        /// <summary>
        /// Set by the timer to the number of bytes in the latest read, modulo 5 but never 0 after a
        /// read. A nonzero value means a reply has arrived since a caller last cleared it.
        /// </summary>
        private int ReadNum = 0;
        /// <summary>
        /// Holds up to five bytes of the most recent read; inBuf[0] is the first reply byte that
        /// CheckReply inspects.
        /// </summary>
        private byte[] inBuf = new byte[5];
        /// <summary>
        /// True only while a tick is copying bytes out of the port; a tick that finds it set
        /// returns at once.
        /// </summary>
        private bool RunChk = false;

        /// <summary>
        /// Sole reader of the serial port. It advances the WaitRun counter, drains all pending
        /// bytes, and optionally echoes them to txt_Show, with each byte formatted by
        /// MyFunction.gSwapASCII.
        /// </summary>
        private void UART_rThread1_Tick(object sender, EventArgs e)
        {
            if (RunChk) return;
            // Counting only starts after a waiter sets WaitRun to 1, so an idle form leaves it at
            // 0.
            if (WaitRun > 0) WaitRun++;
            Application.DoEvents();            
            if (serialPort1 != null && serialPort1.IsOpen)
            {
                if (serialPort1.BytesToRead > 0)
                {
                    RunChk = true;
                    int R_num;
                    R_num = serialPort1.BytesToRead;
                    byte[] ByteArray = new byte[R_num];
                    R_num = serialPort1.Read(ByteArray, 0, R_num);
                    if (Properties.Settings.Default.My_ShowMeg) txt_Show.SelectionStart = txt_Show.TextLength;
                    // ReadNum restarts for every read, so inBuf describes only this read, not
                    // bytes left over from earlier ticks.
                    ReadNum = 0;
                    foreach (byte n in ByteArray)
                    {
                        inBuf[ReadNum++] = n;
                        if (ReadNum > 4) ReadNum = 0;
                        if (Properties.Settings.Default.My_ShowMeg) txt_Show.SelectedText = MyFunction.gSwapASCII(n, 1);
                    }
                    // A read of exactly 5 or 10 bytes wraps ReadNum to 0. It is forced to 1 so the
                    // waiters still see that data arrived. Example: reading 06 43 gives
                    // inBuf[0]=06, inBuf[1]=43 and ReadNum=2.
                    if (ReadNum == 0) ReadNum = 1;
                    if(Properties.Settings.Default.My_ShowMeg) txt_Show.ScrollToCaret();
                }
                RunChk = false;
            }
        }

        /// <summary>
        /// Sets the Show menu caption from the saved display flag and blanks all four line
        /// indicators.
        /// </summary>
        private void MainF1_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.My_ShowMeg) TSMI_Show.Text = "Show";
            else TSMI_Show.Text = "Not Display";
            Check_UART_State(5);
        }
        private void MainF1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving here keeps the last file path and the display flag, both changed at run time,
            // for the next start.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The menu caption doubles as the port state: "Open" means closed and runs the settings
        /// dialog before opening; "Stop" closes the port. The item is disabled while the handler
        /// runs so it cannot be clicked twice.
        /// </summary>
        private void TSMI_CommPort_Click(object sender, EventArgs e)
        {
            TSMI_CommPort.Enabled = false;
            if (TSMI_CommPort.Text == "Open")
            {
                // Cleared before the dialog so that only a nonzero value set during this dialog
                // leads to opening the port.
                MyFunction.bRunType = 0;
                CommPort frm1 = new CommPort();
                frm1.ShowDialog();
                if (MyFunction.bRunType > 0)
                {
                    if (UART_Open())
                    {
                        TSL_ShowState.Text = InterfaceState();
                        txt_Show.SelectionStart = txt_Show.TextLength;
                        txt_Show.SelectedText = TSL_ShowState.Text;
                        txt_Show.ScrollToCaret();
                        // Send and Flash are usable only while the port is open; the close branch
                        // below disables them again.
                        TSMI_CommPort.Text = "Stop";
                        TSMI_Send.Enabled = true;
                        TSMI_Flash.Enabled = true;
                    }
                }
            }
            else
            {
                if (UART_Close())
                {
                    TSL_ShowState.Text = "";
                    TSMI_CommPort.Text = "Open";
                    TSMI_Send.Enabled = false;
                    TSMI_Flash.Enabled = false;
                }
            }
            TSMI_CommPort.Enabled = true;
        }  
        /// <summary>
        /// Shows the command dialog and, if bRunType is nonzero afterwards, writes
        /// MyFunction.ShowOrder to the port.
        /// </summary>
        private void TSMI_Send_Click(object sender, EventArgs e)
        {
            TSMI_Send.Enabled = false;
            MyFunction.bRunType = 0;
            SendOrder frm1 = new SendOrder();
            frm1.ShowDialog();
            if (MyFunction.bRunType > 0)
            {
                // The string goes out with the port's text encoding; the CRLF is added only to the
                // on-screen log, not to what is sent.
                serialPort1.Write(MyFunction.ShowOrder);
                txt_Show.SelectionStart = txt_Show.TextLength;
                txt_Show.SelectedText = MyFunction.ShowOrder+"\r\n";
                txt_Show.ScrollToCaret();                
            }            
            TSMI_Send.Enabled = true;
        }


        /// <summary>
        /// Waits up to 3000 ticks for the device to send anything, writing a space to prompt it.
        /// Returns true as soon as any reply has arrived and the short grace period ends, false on
        /// timeout.
        /// </summary>
        private bool ReadBegin()
        {
            byte[] ByteArray = new byte[1];
            bool NumComplete = false;
            ReadNum = 0;
            WaitRun = 1;
            while (WaitRun < 3000)
            {
                Application.DoEvents();
                if (ReadNum > 0 && !NumComplete)
                {
                    // Once a reply is seen, unsent prompt spaces are dropped from the output
                    // buffer.
                    serialPort1.DiscardOutBuffer();
                    // Jumping to 2990 ends the loop about ten ticks later, leaving time for the
                    // rest of the reply to arrive before the caller goes on.
                    WaitRun = 2990;
                    NumComplete = true;
                }
                else if (WaitRun == 750 || WaitRun == 1)
                {
                    // A space is sent on every pass while WaitRun is still 1 (before the first
                    // tick) and again when it reaches 750, with 10 ms between writes.
                    ByteArray[0] = 0x20;
                    serialPort1.Write(ByteArray, 0, 1);
                    txt_Show.SelectedText = "← Space\r\n";                      
                    System.Threading.Thread.Sleep(10);
                }
                TSL_ShowState.Text = "Wait Link " + WaitRun.ToString();
            }
            return NumComplete;
        }
        /// <summary>
        /// Waits up to Wait ticks for a reply and judges only inBuf[0] and inBuf[1]. It never
        /// clears ReadNum, so callers clear it before sending. Mode 1 wants ACK, mode 2 wants 'C',
        /// and mode 3 wants ACK alone or ACK followed by 'C'.
        /// </summary>
        private bool CheckReply(int Wait , byte Mode)
        {
            WaitRun = 1;
            while (WaitRun < Wait)
            {
                Application.DoEvents();
                if (ReadNum > 0)
                {                    
                    // NAK as the first byte fails at once in every mode, so a rejected block is
                    // resent without waiting out the timeout.
                    if (inBuf[0] == 0x15) return false;   // Error.
                    if (Mode == 1 && inBuf[0] == 0x6) return true;
                    if (Mode == 2 && inBuf[0] == 0x43)
                    {
                        return true;
                    }
                    // Mode 3 accepts ACK as a one-byte read, or ACK then 'C' in a single two-byte
                    // read; other reads keep it waiting until the timeout.
                    if (Mode == 3)
                    {
                        if (ReadNum == 1 && inBuf[0] == 0x6) return true;
                        if (ReadNum == 2 && inBuf[0] == 0x6 && inBuf[1] == 0x43) return true;
                    }
                }                
                TSL_ShowState.Text = ReadNum.ToString()+" Wait ... "+WaitRun.ToString();
            }
            return false;
        }
        /// <summary>
        /// Index of the next byte of UpdateBuf to send; moved back to the block start when a block
        /// must be resent.
        /// </summary>
        private int SendCount = 0;

        /// <summary>
        /// High-byte lookup table for OutCRC16, indexed by (running high byte XOR data byte), so
        /// indices range over 0 to 255.
        /// </summary>
        private byte[] CRC16Data_Hi = { 0x00, 0x10, 0x20, 0x30, 0x40, 0x50, 0x60, 0x70,
            0x81, 0x91, 0xA1, 0xB1, 0xC1, 0xD1, 0xE1, 0xF1, 0x12, 0x02, 0x32, 0x22,
            0x52, 0x42, 0x72, 0x62, 0x93, 0x83, 0xB3, 0xA3, 0xD3, 0xC3, 0xF3, 0xE3,
            0x24, 0x34, 0x04, 0x14, 0x64, 0x74, 0x44, 0x54, 0xA5, 0xB5, 0x85, 0x95,
            0xE5, 0xF5, 0xC5, 0xD5, 0x36, 0x26, 0x16, 0x06, 0x76, 0x66, 0x56, 0x46,
            0xB7, 0xA7, 0x97, 0x87, 0xF7, 0xE7, 0xD7, 0xC7, 0x48, 0x58, 0x68, 0x78,
            0x08, 0x18, 0x28, 0x38, 0xC9, 0xD9, 0xE9, 0xF9, 0x89, 0x99, 0xA9, 0xB9,
            0x5A, 0x4A, 0x7A, 0x6A, 0x1A, 0x0A, 0x3A, 0x2A, 0xDB, 0xCB, 0xFB, 0xEB,
            0x9B, 0x8B, 0xBB, 0xAB, 0x6C, 0x7C, 0x4C, 0x5C, 0x2C, 0x3C, 0x0C, 0x1C,
            0xED, 0xFD, 0xCD, 0xDD, 0xAD, 0xBD, 0x8D, 0x9D, 0x7E, 0x6E, 0x5E, 0x4E,
            0x3E, 0x2E, 0x1E, 0x0E, 0xFF, 0xEF, 0xDF, 0xCF, 0xBF, 0xAF, 0x9F, 0x8F,
            0x91, 0x81, 0xB1, 0xA1, 0xD1, 0xC1, 0xF1, 0xE1, 0x10, 0x00, 0x30, 0x20,
            0x50, 0x40, 0x70, 0x60, 0x83, 0x93, 0xA3, 0xB3, 0xC3, 0xD3, 0xE3, 0xF3,
            0x02, 0x12, 0x22, 0x32, 0x42, 0x52, 0x62, 0x72, 0xB5, 0xA5, 0x95, 0x85,
            0xF5, 0xE5, 0xD5, 0xC5, 0x34, 0x24, 0x14, 0x04, 0x74, 0x64, 0x54, 0x44,
            0xA7, 0xB7, 0x87, 0x97, 0xE7, 0xF7, 0xC7, 0xD7, 0x26, 0x36, 0x06, 0x16,
            0x66, 0x76, 0x46, 0x56, 0xD9, 0xC9, 0xF9, 0xE9, 0x99, 0x89, 0xB9, 0xA9,
            0x58, 0x48, 0x78, 0x68, 0x18, 0x08, 0x38, 0x28, 0xCB, 0xDB, 0xEB, 0xFB,
            0x8B, 0x9B, 0xAB, 0xBB, 0x4A, 0x5A, 0x6A, 0x7A, 0x0A, 0x1A, 0x2A, 0x3A,
            0xFD, 0xED, 0xDD, 0xCD, 0xBD, 0xAD, 0x9D, 0x8D, 0x7C, 0x6C, 0x5C, 0x4C,
            0x3C, 0x2C, 0x1C, 0x0C, 0xEF, 0xFF, 0xCF, 0xDF, 0xAF, 0xBF, 0x8F, 0x9F,
            0x6E, 0x7E, 0x4E, 0x5E, 0x2E, 0x3E, 0x0E, 0x1E
        };        
        /// <summary>
        /// Low-byte lookup table for OutCRC16, indexed by the same value as CRC16Data_Hi.
        /// </summary>
        private byte[] CRC16Data_Lo = {
            0x00, 0x21, 0x42, 0x63, 0x84, 0xa5, 0xc6, 0xe7, 0x08, 0x29, 0x4a, 0x6b,
            0x8c, 0xad, 0xce, 0xef,	0x31, 0x10, 0x73, 0x52, 0xb5, 0x94, 0xf7, 0xd6,
            0x39, 0x18, 0x7b, 0x5a, 0xbd, 0x9c, 0xff, 0xde, 0x62, 0x43, 0x20, 0x01,
            0xe6, 0xc7, 0xa4, 0x85, 0x6a, 0x4b, 0x28, 0x09, 0xee, 0xcf, 0xac, 0x8d,
            0x53, 0x72, 0x11, 0x30, 0xd7, 0xf6, 0x95, 0xb4, 0x5b, 0x7a, 0x19, 0x38,
            0xdf, 0xfe, 0x9d, 0xbc, 0xc4, 0xe5, 0x86, 0xa7, 0x40, 0x61, 0x02, 0x23,
            0xcc, 0xed, 0x8e, 0xaf, 0x48, 0x69, 0x0a, 0x2b, 0xf5, 0xd4, 0xb7, 0x96,
            0x71, 0x50, 0x33, 0x12, 0xfd, 0xdc, 0xbf, 0x9e, 0x79, 0x58, 0x3b, 0x1a,
            0xa6, 0x87, 0xe4, 0xc5, 0x22, 0x03, 0x60, 0x41, 0xae, 0x8f, 0xec, 0xcd,
            0x2a, 0x0b, 0x68, 0x49, 0x97, 0xb6, 0xd5, 0xf4, 0x13, 0x32, 0x51, 0x70,
            0x9f, 0xbe, 0xdd, 0xfc, 0x1b, 0x3a, 0x59, 0x78, 0x88, 0xa9, 0xca, 0xeb,
            0x0c, 0x2d, 0x4e, 0x6f, 0x80, 0xa1, 0xc2, 0xe3, 0x04, 0x25, 0x46, 0x67,
            0xb9, 0x98, 0xfb, 0xda, 0x3d, 0x1c, 0x7f, 0x5e, 0xb1, 0x90, 0xf3, 0xd2,
            0x35, 0x14, 0x77, 0x56, 0xea, 0xcb, 0xa8, 0x89, 0x6e, 0x4f, 0x2c, 0x0d,
            0xe2, 0xc3, 0xa0, 0x81, 0x66, 0x47, 0x24, 0x05, 0xdb, 0xfa, 0x99, 0xb8,
            0x5f, 0x7e, 0x1d, 0x3c, 0xd3, 0xf2, 0x91, 0xb0, 0x57, 0x76, 0x15, 0x34,
            0x4c, 0x6d, 0x0e, 0x2f, 0xc8, 0xe9, 0x8a, 0xab, 0x44, 0x65, 0x06, 0x27,
            0xc0, 0xe1, 0x82, 0xa3, 0x7d, 0x5c, 0x3f, 0x1e, 0xf9, 0xd8, 0xbb, 0x9a,
            0x75, 0x54, 0x37, 0x16, 0xf1, 0xd0, 0xb3, 0x92, 0x2e, 0x0f, 0x6c, 0x4d,
            0xaa, 0x8b, 0xe8, 0xc9, 0x26, 0x07, 0x64, 0x45, 0xa2, 0x83, 0xe0, 0xc1,
            0x1f, 0x3e, 0x5d, 0x7c, 0x9b, 0xba, 0xd9, 0xf8, 0x17, 0x36, 0x55, 0x74,
            0x93, 0xb2, 0xd1, 0xf0  };

        /// <summary>
        /// Computes a 16-bit CRC over the first sLen bytes with both halves starting at 0 and
        /// writes it after the block. For each byte, index = high XOR byte, new high = low XOR
        /// Hi[index], new low = Lo[index]. Both tables hold 0 at index 0, so an all-zero block
        /// gives CRC 00 00.
        /// </summary>
        private void OutCRC16(byte[] cData , int sLen)
        {
            byte[] ByteArray= new byte[1];
            int iCrcHi = 0;
            int iCrcLo = 0;
            int Temp_1 = 0 ;
            
            for(int i= 0 ;i<sLen;i++)
            {
               Temp_1 = iCrcHi ^ cData[i];
               iCrcHi = iCrcLo ^ CRC16Data_Hi[Temp_1];
               iCrcLo =CRC16Data_Lo[Temp_1];
            }
            // The high byte is sent first, then the low byte.
            ByteArray[0] = (byte)iCrcHi;
            serialPort1.Write(ByteArray, 0, 1);
            ByteArray[0] = (byte)iCrcLo;
            serialPort1.Write(ByteArray, 0, 1);
        }

        /// <summary>
        /// Returns the text after the last backslash or slash. A path with no separator after
        /// position 0 gives an empty string, so a bare file name is sent as an empty name.
        /// </summary>
        private string GetFileName(string fPath)
        {
            string fName = "";
            if (fPath.Length > 0)
            {
                for (int t = fPath.Length - 1; t > 0; t--)
                {
                    if (fPath.Substring(t, 1) == "\\" || fPath.Substring(t, 1) == "/")
                    {
                        fName = fPath.Substring(t + 1, fPath.Length - (t + 1)); break;
                    }
                }
            }
            return fName;
        }
        /// <summary>
        /// Sends the header block that carries the file name and size. It first needs a 'C' from
        /// the device, then tries the header up to three times. It returns true once the device
        /// answers ACK or ACK+'C'.
        /// </summary>
        private bool UpdateStart(string oFileName, string MaxSize)
        {            
            byte[] ByteArray = new byte[128];
            // Example: name "app.bin" and size "4096" give the bytes of "app.bin 4096"; the space
            // is then replaced by 0, separating name and size.
            byte[] LdName = Encoding.Default.GetBytes(oFileName + " " + MaxSize);            
            // Overwrites the space between name and size with a zero byte. The index is the
            // encoded byte length of the name, so it matches the byte layout of LdName.
            LdName[Encoding.Default.GetByteCount(oFileName)] = 0 ;

            if ( !CheckReply(100,2) ) return false;
            // Three attempts in all; each one resends the whole header and waits up to 150 ticks
            // for the reply.
            for (int i = 0 ; i<3 ; i++)
            {
                // The header frame is SOH (0x01), block number 0 and its complement 0xFF.
                ByteArray[0] = 0x1;
                serialPort1.Write(ByteArray, 0, 1);
                ByteArray[0] = 0x0;
                serialPort1.Write(ByteArray, 0, 1);
                ByteArray[0] = 0xff;
                serialPort1.Write(ByteArray, 0, 1);
                int t;
                for (t = 0; t < 128; t++)
                {
                    // The payload is fixed at 128 bytes: longer name/size data is cut off and
                    // shorter data is padded with zeros.
                    if (t < LdName.Length) ByteArray[t] = LdName[t]; else ByteArray[t] = 0x00;
                }
                serialPort1.Write(ByteArray, 0, 128);
                OutCRC16(ByteArray, 128);
                txt_Show.SelectedText = "← <File>" + i.ToString() + " " + oFileName + " " + MaxSize + "\r\n";
                TSL_ShowState.Text = "傳送檔案資訊 " + i.ToString();
                System.Threading.Thread.Sleep(10);
                // A NAK or a timeout falls through to the next attempt.
                if (CheckReply(150,3)) return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the whole upload in this handler, pumping messages while it waits. The order is:
        /// pick file, prompt the device, send '1', wait for 'C', send the header, send data blocks,
        /// send EOT, send the closing empty header, send '2', then close the port.
        /// </summary>
        private void TSMI_Flash_Click(object sender, EventArgs e)
        {
            TSMI_Flash.Enabled = false;
            openFileDialog1.FileName = Properties.Settings.Default.My_FilePath;
            openFileDialog1.DefaultExt = "Bin";
            openFileDialog1.Filter = "BIN-File|*.bin;*.Bin;*.BIN";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.My_FilePath = openFileDialog1.FileName;
                TSL_ShowState.Text = openFileDialog1.FileName;
                txt_Show.SelectionStart = txt_Show.TextLength;
                txt_Show.SelectedText = TSL_ShowState.Text + "\r\n" ;
                txt_Show.ScrollToCaret();
                UpdateBuf = System.IO.File.ReadAllBytes(Properties.Settings.Default.My_FilePath);
                // Files under 1024 bytes are rejected before anything is sent to the device.
                if (UpdateBuf.Length < 1024)
                {
                    MessageBox.Show("不是燒錄檔案");
                    TSMI_Flash.Enabled = true;
                }
                else
                {
                    byte[] ByteArray = new byte[1];
                    // Retry counter: a failed block aborts once it passes 5. Starting at 1, the
                    // first block is abandoned on its 5th failure (counts 2 to 6). After any
                    // success it resets to 0, so later blocks are abandoned on the 6th failure.
                    byte RtyCount = 1; 
                    if (ReadBegin())
                    {                        
                        ReadNum = 0;
                        txt_Show.SelectedText = "要燒錄機台程式?\r\n" ;
                        // 1 Start update
                        ByteArray[0] = 0x31;
                        serialPort1.Write(ByteArray, 0, 1);
                        txt_Show.SelectedText = "← <1>開始更新\r\n";
                        TSL_ShowState.Text = "開始更新" ;
                        System.Threading.Thread.Sleep(500);
                        // After writing '1' and pausing 500 ms, the device must answer 'C' within
                        // 150 ticks before the header is sent.
                        if (CheckReply(150, 2) )
                        {
                            ReadNum = 0;
                            string strName = GetFileName(Properties.Settings.Default.My_FilePath);                            
                            if (!UpdateStart(strName, UpdateBuf.Length.ToString()))
                            {                                
                                txt_Show.SelectedText = "傳送檔案資訊失敗.\r\n";
                                MessageBox.Show("傳送檔案資訊失敗.");
                                TSMI_Flash.Enabled = true;
                            }
                            else
                            {
                                TSMI_CommPort.Enabled = false;
                                toolStripProgressBar1.Visible = true;
                                // The progress bar maximum equals the file length, and the loop
                                // below compares SendCount against it.
                                toolStripProgressBar1.Maximum = UpdateBuf.Length;
                                SendCount = 0;
                                int countI = 1;
                                byte[] TempAry= new byte[1024];
                                while (SendCount < toolStripProgressBar1.Maximum)
                                {
                                    // Kept so a rejected block can be resent from its first byte.
                                    int BlockStart = SendCount;
                                    ReadNum = 0;
                                    ByteArray[0] = 0x02;
                                    serialPort1.Write(ByteArray, 0, 1);
                                    // Each block starts with STX, its number, and 255 minus the
                                    // number: block 1 sends 02 01 FE.
                                    ByteArray[0] = (byte)countI;
                                    serialPort1.Write(ByteArray, 0, 1);
                                    ByteArray[0] = (byte)(255 - countI);
                                    serialPort1.Write(ByteArray, 0, 1);
                                    int t;
                                    for (t = 0; t < 1024; t++)
                                    {
                                        // Past the end of the file the block is padded with zeros.
                                        // Example: a 2500-byte file needs 3 blocks, and the last
                                        // one carries 452 file bytes and 572 zeros.
                                        if (SendCount < toolStripProgressBar1.Maximum) TempAry[t] = UpdateBuf[SendCount++]; else TempAry[t] = 0x00;
                                        ByteArray[0] = TempAry[t];
                                        serialPort1.Write(ByteArray, 0, 1);
                                    }
                                    // The CRC covers the padded 1024-byte TempAry, matching
                                    // exactly what was written.
                                    OutCRC16(TempAry, 1024);
                                    toolStripProgressBar1.Value = SendCount;
                                    if (Properties.Settings.Default.My_ShowMeg) txt_Show.SelectedText = "← Page " + countI.ToString() + "\r\n";
                                    System.Windows.Forms.Application.DoEvents();
                                    if (!CheckReply(150,1))
                                    {
                                        // NAK or timeout: rewind to the block start and resend the
                                        // same block number.
                                        SendCount = BlockStart;
                                        if((++RtyCount)>5)
                                        {                                           
                                            txt_Show.SelectedText = "更新失敗.\r\n";
                                            MessageBox.Show("更新失敗.");
                                            TSMI_Flash.Enabled = true;
                                            TSMI_CommPort.Enabled = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Block numbers count 1 to 255, then wrap to 0.
                                        if ((++countI) > 0xff) countI = 0;
                                        RtyCount = 0;
                                    }
                                }
                                txt_Show.SelectedText = "← <END> \r\n";
                                // EOT (0x04) is resent, with ReadNum cleared each time, until the
                                // device answers ACK or ACK+'C'; there is no retry limit.
                                do
                                {
                                    ReadNum = 0;
                                    ByteArray[0] = 0x04;
                                    serialPort1.Write(ByteArray, 0, 1);
                                } while (!CheckReply(100,3));
                                // The closing header is SOH, block 0 and 0xFF, followed by an
                                // empty payload.
                                ByteArray[0] = 0x01;
                                serialPort1.Write(ByteArray, 0, 1);
                                ByteArray[0] = 0x00;
                                serialPort1.Write(ByteArray, 0, 1);
                                ByteArray[0] = 0xff;
                                serialPort1.Write(ByteArray, 0, 1);
                                ByteArray[0] = 0x00;
                                int i;
                                // 130 zeros cover the 128 data bytes plus the two CRC bytes, since
                                // the CRC of an all-zero block is 00 00.
                                for (i = 0; i < (128 + 2); i++)
                                  serialPort1.Write(ByteArray, 0, 1);
                                RtyCount = 0;
                                // The reply is not checked; the call only gives a short pause
                                // before the final command.
                                CheckReply(10, 2);
                                // Sends '2' (0x32) after the transfer ends.
                                ByteArray[0] = 0x32;
                                serialPort1.Write(ByteArray, 0, 1);
                                txt_Show.SelectedText = "← <2> \r\n";
                                toolStripProgressBar1.Visible = false;
                                TSL_ShowState.Text = "更新完成"; 
                                // With the caption still "Stop", this closes the port, resets the
                                // menu items, and re-enables the port button disabled during the
                                // transfer.
                                TSMI_CommPort_Click(sender, e);
                            }
                        }                        
                    }
                    else
                    {                        
                        txt_Show.SelectedText = "沒有連上機台.\r\n";
                        MessageBox.Show("沒有連上機台.");
                        TSMI_Flash.Enabled = true;
                    }
                }              
            }
            else
                TSMI_Flash.Enabled = true;
        }

        /// <summary>
        /// Toggles the saved flag that controls whether received bytes and per-page messages are
        /// written to txt_Show; the flag is saved when the form closes.
        /// </summary>
        private void TSMI_Show_Click(object sender, EventArgs e)
        {   
            Properties.Settings.Default.My_ShowMeg = !Properties.Settings.Default.My_ShowMeg;
            if (Properties.Settings.Default.My_ShowMeg) TSMI_Show.Text = "Show";
            else TSMI_Show.Text = "Not Display";
        }
    }
}
