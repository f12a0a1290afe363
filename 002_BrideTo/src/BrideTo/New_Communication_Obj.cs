/*
 * Drives a device link over either USB HID or a SerialPort. HID traffic goes through the native
 * UsbKbLib calls as 9-byte reports whose first byte is zero and whose other eight carry payload.
 * Get_Machinery_Set is the entry point: Init_Interface loads settings and resets buffers,
 * Open_Communication opens the link, Link_Communication probes it with "{M VERR}" and may scan
 * ports and settings, then Get_All_Parameter or Set_All_Parameter exchange orders and close the
 * link. Incoming bytes are stored as byte-array chunks in MyObj_R_Array, filled by HID reads or by
 * a background thread polling the serial port, and consumed from ObjArrayIndex by a WinForms timer
 * tick, Read_Communication or CheckALL_HID_Data, which cut frames running from '{' (0x7B) to '}'
 * (0x7D) and hand them to OBJ_OrderCheck.Chk_rCommand, whose result becomes MyParameter.ASK_MSG.
 * ChkRun_T_State is shared between the UI thread and the reader thread: 0 stops it, 1 idles it, 2
 * asks for a read and 3 marks a read in progress.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BrideTo
{
    public class New_Communication_Obj
    {
        /// <summary>
        /// Link settings and buffers in one value type; because Obj_Communication is a field,
        /// assignments through it change the stored copy directly. ReceiveBuff is reallocated at
        /// 1024 bytes by Init_Interface and TransferBuff is replaced by each send.
        /// </summary>
        struct ST_Communication
        {
            public Byte InterfaceType;      //1:USB-HID,0:RS-232
            /// <summary>
            /// Set from OpenUsbKb in Open_Communication and reset to 0 by Init_Interface; R_HID_ack
            /// reads only while it is positive, and -1 left after trying every VID/PID row makes
            /// the open fail.
            /// </summary>
            public Int32 HandleNumber;      //Handle number
            public String PortName;         //Communication Port Number 
            public Int32 Baudrate;          //Communication Baud rate
            public String Parity;           //Parity
            public Byte DataBit;            //data bit
            public Byte StopBit;            //Stop bit
            public Byte FlowControl;        //Flow Control
            /// <summary>
            /// Used as milliseconds for serial write timeouts and HID read timeouts, as a countdown
            /// in the HID read loops and as a tick limit in Chk_Receive_D. Init_Interface sets it
            /// to the USB delay setting times 1000 or the RS-232 setting times 100, so an RS-232
            /// setting of 5 gives 500.
            /// </summary>
            public Int32 WaitDelay;         //Waiting time
            public Boolean Automatic;       //Automatic connection

            public Byte[] ReceiveBuff;      //Receive buffer storage area
            /// <summary>
            /// Write index into ReceiveBuff; the frame parsers set it to 1 at a '{' and back to 0
            /// after a '}'.
            /// </summary>
            public Int32 ReceiveLen;        //accept length
            public Byte[] TransferBuff;	    //Transmit buffer
            public Int32 TransferLen;       //Transfer length
        };

        ST_Communication Obj_Communication = new ST_Communication();
        /// <summary>
        /// Received bytes as one byte array per read, in arrival order. Producers append; consumers
        /// walk from ObjArrayIndex, and the list is cleared after an idle spell in the timer tick,
        /// after an {M ALL} exchange and in Init_Interface.
        /// </summary>
        ArrayList MyObj_R_Array = new ArrayList();
        /// <summary>
        /// Count of bytes added to MyObj_R_Array by the read paths. HID_ALL_Read in RepairB-zero
        /// mode reuses it as the expected frame length, which is why HID_ReadCheck zeroes it before
        /// each read and then stores the read length in it.
        /// </summary>
        Int64 R_BuffTotal = new Int64();
        /// <summary>
        /// Index of the first chunk not yet consumed; Chk_UHF_Receive treats any gap between it and
        /// the list count as pending data.
        /// </summary>
        Int32 ObjArrayIndex = 0;
        public Boolean IsHID_CHKr = true;// 是否检查資料
        /// <summary>
        /// RepairB pads the unused payload bytes of outgoing HID reports and ack reports and ends
        /// the payload of incoming ones in HID_Read; a value of 0 switches HID_ALL_Read to
        /// header-length framing and turns on the raw report dumps.
        /// </summary>
        public Byte RepairB = 0xFF;// 是否檢查HID 違禁字母
        /// <summary>
        /// Advanced once per timer tick (150 ms interval), so Chk_Receive_D measures its wait in
        /// ticks; it only moves while the timer is enabled and messages are being pumped.
        /// </summary>
        private Int32 WaitTimer = 0;
        private System.Threading.Thread Obj_MyThread_Read;
        /// <summary>
        /// One port object reused across opens; Open_Communication closes it before reconfiguring.
        /// </summary>
        System.IO.Ports.SerialPort Obj_UART = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Returns a device handle; Open_Communication stops at the first value of 0 or more.
        /// </summary>
        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        private static extern int OpenUsbKb(int PID, int VID);

        /// <summary>
        /// Fills a 9-byte report; the code takes a return of 9 as a full report and any other value
        /// as no data, and passes WaitDelay as the time argument.
        /// </summary>
        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        private static extern Int16 ReadUsbKb(int hUsbKb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)]Byte[] buffer, Int16 time);
        
        /// <summary>
        /// Sends one 9-byte report; callers put 0 in byte 0 and payload in bytes 1 to 8.
        /// </summary>
        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        private static extern Boolean WriteUsbKb(int hUsbKb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)]Byte[] buffer, Int16 buffersize);

        /// <summary>
        /// Closes the HID handle; a positive result counts as success in Close_Communication.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 CloseHandle(Int32 hObject);

        /// <summary>
        /// Keeps IsHID_CHKr in step with the padding byte: 0 turns the reply check flag off, any
        /// other value turns it on.
        /// </summary>
        public void Set_RepairB_S(Byte SRB)
        {
            RepairB = SRB;
            if (RepairB == 0) IsHID_CHKr = false;
            else IsHID_CHKr = true;
        }

        /// <summary>
        /// Reads HID reports until ReadUsbKb returns 0 or less, storing each full report's payload
        /// as a chunk with a trailing zero and returning the bytes stored. Payload stops at the
        /// first RepairB byte unless RepairB is 0. Example with RepairB 0xFF: report 00 41 42 43 FF
        /// FF FF FF FF breaks at index 4, so R_Len becomes 3 and the chunk is 41 42 43 00; a report
        /// of padding only yields 0 bytes and adds nothing.
        /// </summary>
        private Int32 HID_Read()
        {
            Byte[] MyBuff=new Byte[9];
            Byte[] RBuff=new Byte[8];
            Int16 MyLen=1;
            Int32 Tol=0;
            while (MyLen > 0)
            {
                MyLen = ReadUsbKb(Obj_Communication.HandleNumber, MyBuff, (Int16)Obj_Communication.WaitDelay);
                if (MyLen == 9)
                {
                    Int16 R_Len = 1;
                    R_Len = 1;
                    for (; R_Len < 9; R_Len++)
                    {
                        if (MyBuff[R_Len] == RepairB && RepairB!=0x00) break;
                        RBuff[R_Len - 1] = MyBuff[R_Len];
                    }
                    // Turns the stop index, which counts from report byte 1, into the number of
                    // payload bytes copied; a report with no padding ends at 9 and yields 8.
                    R_Len--;
                    if (R_Len > 0)
                    {
                        Byte[] Obj_NS = new Byte[R_Len + 1];
                        for (Int32 i = 0; i < R_Len; i++) Obj_NS[i] = RBuff[i];
                        Obj_NS[R_Len] = 0;
                        MyObj_R_Array.Add(Obj_NS);
                        R_BuffTotal += R_Len;
                        Tol += R_Len;
                    }
                }
            }
            return Tol;
        }

        /// <summary>
        /// Reads one report within WaitDelay and returns true when byte 1 is 0x06 and byte 2 is
        /// RepairB or 0xFF; a nonpositive handle, a short read or other content returns false.
        /// </summary>
        private Boolean R_HID_ack()
        {
            Byte[] MyBuff = new Byte[9];
            if (Obj_Communication.HandleNumber > 0)
            {
                Int16 MyLen = ReadUsbKb(Obj_Communication.HandleNumber, MyBuff, (Int16)Obj_Communication.WaitDelay);
                if (MyLen == 9)
                {
                    if(RepairB==0 && MyParameter.blWin_DebugShow ) MyParameter.Obj_ShowDebugWin.ShowStr(MyBuff, 9, false);
                    if (MyBuff[1] == 0x06 && (MyBuff[2] == RepairB || MyBuff[2] == 0xFF)) return true;
                }
            }
            return false;
        }

        //Transfer
        private Boolean HID_Write()
        {
            // Sends TransferBuff in 8-byte payloads, padding the last report with RepairB, and
            // needs a positive R_HID_ack after every report; a failed write or ack returns false
            // at once. Example: TransferLen 10 sends bytes 0 to 7, then bytes 8 and 9 plus six
            // padding bytes.
            Byte[] MyBuff = new Byte[9];
            Byte i = 0x01;
            MyBuff[0] = 0x00;
            for (Int32 j = 0; j < Obj_Communication.TransferLen; j++)
            {
                i = 1;
                for (; i < 9; i++, j++)
                {
                    if (j < Obj_Communication.TransferLen) MyBuff[i] = Obj_Communication.TransferBuff[j];
                    else MyBuff[i] = RepairB;
                }
                // The inner loop leaves j one past the last byte placed; stepping back lets the
                // outer j++ land on the next unsent byte, so 8 becomes 7 and then 8 again in the
                // example above.
                j--;
                // The inner loop only exits with i at 9, so every filled report is written.
                if (i == 9)
                {
                    if (WriteUsbKb(Obj_Communication.HandleNumber, MyBuff, (Int16)9))
                    {
                        if (!R_HID_ack()) return false;
                    }
                    else return false;
                    i = 1;
                    MyBuff[0] = 0x00;
                    // Pumping messages between reports keeps the window responsive during long
                    // writes.
                    Application.DoEvents();
                }
            }
           return true;
        }

        /// <summary>
        /// Collects a reply report by report, optionally opening with an ack report, and acks each
        /// report before reading the next. Each report's payload is stored as a chunk cut after its
        /// first 0x7D; the method returns 0x00 when that 0x7D is found and the last payload byte is
        /// RepairB or 0x7D, and 0x05 when a read is short, an ack write fails or the countdown runs
        /// out.
        /// </summary>
        private Byte HID_ASK_Read(Boolean iSend)
        {
            Byte[] MyBuff ={0x00,0x06,0xFF,0xFF,0xFF,0xFF,0xFF,0xff,0xff};
            Byte[] ReadBuff=new Byte[9];
            Byte[] Ary=new Byte[8];
            Int16 MyD;
            if(iSend)
            {
                // The ack report is 00 06 followed by seven RepairB bytes.
                for (MyD = 2; MyD < 9; MyD++) MyBuff[MyD] = RepairB;
                WriteUsbKb(Obj_Communication.HandleNumber, MyBuff, 9);
            }
            
            // Without a send and with RepairB 0, bytes 2 to 8 still have to be zeroed for the acks
            // written in the loop; with a nonzero RepairB and no send they stay 0xFF.
            if (RepairB == 0)
            {
                for (MyD = 2; MyD < 9; MyD++) MyBuff[MyD] = RepairB;
            }

            Int16 i, Ay_Len;
            Int32 MyC = Obj_Communication.WaitDelay;
            while ((--MyC) > 0)
            {
                MyD = ReadUsbKb(Obj_Communication.HandleNumber,ReadBuff, (Int16)Obj_Communication.WaitDelay);
                if (MyD == 9)
                {
                    Ay_Len = 0;
                    for (MyD = 1; MyD < 9; MyD++)
                    {
                        // Copies up to and including the first 0x7D, so a report 00 41 7D ...
                        // yields the chunk 41 7D.
                        Ary[Ay_Len++] = ReadBuff[MyD];
                        if (ReadBuff[MyD]==0x7D) break;
                    }
                    if (Ay_Len > 0)
                    {
                        Byte[] ArySp = new Byte[Ay_Len];
                        for (i = 0; i < Ay_Len; i++) ArySp[i] = Ary[i];
                        MyObj_R_Array.Add(ArySp);
                        R_BuffTotal += i;
                        // After a full copy without a terminator MyD is 9, one past the report;
                        // stepping back keeps the next index inside the 9-byte array.
                        if (MyD == 0x09) MyD--;
                        if(ReadBuff[MyD]==0x7D && (ReadBuff[8] == RepairB || ReadBuff[8]==0x7D)) return 0x00;
                    }
                    // Because every full report reloads the countdown and every short read breaks
                    // out, the loop ends on a terminator, a short read or a failed ack write
                    // rather than on the count, for WaitDelay above 1.
                    MyC = Obj_Communication.WaitDelay;
                    if (RepairB == 0 && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(MyBuff, 9, false);
                    if (!WriteUsbKb(Obj_Communication.HandleNumber, MyBuff, 9))
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }//end while
            return 0x05;
        }

        /// <summary>
        /// Writes an ack report of 00 06 and seven RepairB bytes; with the default 0xFF this
        /// matches the initializer, with 0 it becomes 00 06 00 00 00 00 00 00 00.
        /// </summary>
        private Boolean HID_W_ACK()
        {
            Byte[] MyBuff = { 0x00, 0x06, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xff, 0xff };
            for (Byte i = 2; i < 9; i++) MyBuff[i] = RepairB;
            if (RepairB == 0 && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(MyBuff, 9, true);
            return WriteUsbKb(Obj_Communication.HandleNumber, MyBuff, 9);
        }

        /// <summary>
        /// Sends SendBuff as 8-byte payloads padded with RepairB, reading one reply report after
        /// each non-final report. Returns 0x00 once the last report is written, 0x01 when a write
        /// fails and 0x04 when a reply read is short. Example: SendLen 9 sends bytes 0 to 7, reads
        /// a reply, then sends byte 8 with seven padding bytes and returns 0x00.
        /// </summary>
        private Byte HID_New_Write(Byte [] SendBuff,int SendLen)
        {
            Byte[] MyBuff = new Byte[9];
            Byte[] ReadBuff = new Byte[9];
            Int32 i = 0;
            MyBuff[0] = 0x00;
            Int16 MyD;
            for (; i < SendLen; i++)
            {
                MyD = 1;
                for (; MyD < 9; MyD++, i++)
                {
                    if (i < SendLen) MyBuff[MyD] = SendBuff[i];
                    else MyBuff[MyD] = RepairB;
                }
                // Same step back as in HID_Write, so the outer i++ resumes at the next unsent
                // byte.
                i--;
                if (MyD == 9)
                {
                    if (WriteUsbKb(Obj_Communication.HandleNumber, MyBuff, 9))
                    {
                        if (RepairB == 0 && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(MyBuff, 9, true);
                        // i at or past the last index marks the final report; SendLen 8 leaves i
                        // at 7 after the step back. With RepairB 0 one ack is read and its result
                        // ignored; otherwise no reply is read for the final report.
                        if (i >= (SendLen - 1))
                        {
                            if (RepairB == 0) R_HID_ack();
                            return 0x00;
                        }
                        MyD = ReadUsbKb(Obj_Communication.HandleNumber, ReadBuff, (Int16)Obj_Communication.WaitDelay);
                        if (MyD == 9)
                        {
                            if (RepairB == 0 && MyParameter.blWin_DebugShow)
                            {
                                MyParameter.Obj_ShowDebugWin.ShowStr(ReadBuff, 9, false);
                            }
                            if (i >= (SendLen - 1))
                            {
                                return 0x00;
                            }
                        }
                        else return 0x04;
                    }
                    else return 0x01;
                    MyD = 1;
                    MyBuff[0] = 0x00;
                }
            }
            return 0x00;
        }

        /// <summary>
        /// Reads one reply into ReceiveBuff, appending payload bytes at ReceiveLen and acking each
        /// full report that does not finish the reply; when iSend is set an ack goes out first and
        /// a failed ack returns 0. Returns ReceiveLen, which may hold a partial reply when a read
        /// is short or an ack write fails.
        /// </summary>
        private Int32 HID_ALL_Read(Boolean iSend)
        {
            Byte[] MyBuff = new Byte[9];
            if (iSend)
            {
                if (!HID_W_ACK()) return 0;
            }
            Int16 MyD;
            Int16 Ay_Len;
            Int32 MyC = Obj_Communication.WaitDelay;
            while ((--MyC) > 0)
            {
                MyD = ReadUsbKb(Obj_Communication.HandleNumber, MyBuff, (Int16)Obj_Communication.WaitDelay);
                if (MyD == 9)
                {
                    // In RepairB-zero mode an incoming ack report, byte 1 of 0x06 and bytes 2 to 8
                    // each 0 or 0xFF, ends the read.
                    if (RepairB == 0)
                    {
                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(MyBuff, 9, false);
                        if (MyBuff[1] == 0x06 && (MyBuff[2] == RepairB || MyBuff[2] == 0xFF))
                        {
                            Byte i = 0;
                            for (i = 2; i < 9; i++)
                            {
                                if (MyBuff[i] == RepairB || MyBuff[i] == 0xFF) continue;
                                else break;
                            }
                            // i passes 8 only when bytes 2 to 8 all matched; this break leaves the
                            // while loop, since the for loop has already finished.
                            if (i > 8) break;
                        }
                    }
                    
                    for (Ay_Len = 1; Ay_Len < MyD; Ay_Len++)
                    {
                        if (RepairB == 0)
                        {
                            Byte H = MyBuff[Ay_Len];
                            // A 0xFF first payload byte starts a frame when no length is set yet:
                            // the expected total is report byte 2 plus 8 when report byte 3 is
                            // 0xAA, plus 5 when it is 0xE0 or 0xE1, and plus 7 otherwise. Example:
                            // 00 FF 03 AA ... expects 11 bytes, so 8 come from this report and 3
                            // from the next.
                            if (H == 0xff && Ay_Len == 1 && R_BuffTotal == 0)
                            {
                                if (MyBuff[Ay_Len + 2] == 0xAA) R_BuffTotal = MyBuff[Ay_Len + 1] + 8;
                                else if (MyBuff[Ay_Len + 2] != 0xe0 && MyBuff[Ay_Len + 2] != 0xe1) R_BuffTotal = MyBuff[Ay_Len + 1] + 7;
                                else R_BuffTotal = MyBuff[Ay_Len + 1] + 5;
                                Obj_Communication.ReceiveLen = 0;
                            }
                            Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen++] = H;
                            // Returns once the expected total is reached; while the total is 0
                            // this never fires, leaving the loop to end on an ack report, a short
                            // read or a failed ack.
                            if (Obj_Communication.ReceiveLen >= R_BuffTotal && R_BuffTotal != 0) return Obj_Communication.ReceiveLen;
                        }
                        else
                        {
                            // With a nonzero RepairB every payload byte is kept, padding included,
                            // until the first 0x7D, which is returned as part of the reply.
                            Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen++] = MyBuff[Ay_Len];
                            if (MyBuff[Ay_Len] == 0x7d)
                            {
                                return Obj_Communication.ReceiveLen;
                            }
                        }
                    }
                    // Every full report reloads the countdown before the ack is written.
                    MyC = Obj_Communication.WaitDelay;
                    if (!HID_W_ACK())
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }//end while
            return Obj_Communication.ReceiveLen;
        }

        //remove noise
        private void USB_Noise(Byte[] sBuf, Int32 sLen)
        {
            // Moves the bytes from the first '{' to the front of ReceiveBuff, adds a zero after
            // them and sets ReceiveLen to their count. Example: "xx{ABC}" of length 7 becomes
            // "{ABC}" with ReceiveLen 5. A '{' at index 0 leaves everything unchanged; with no '{'
            // nothing is copied, ReceiveBuff[0] becomes 0 and ReceiveLen 0. Copying within
            // ReceiveBuff itself works because the write index never passes the read index.
            Int32 mc = 0;
            Int32 m1 = 0;
            m1 = 0;
            for (; m1 < sLen; m1++)
            {
                if (sBuf[m1] == 0x7B) break;
            }
            if (m1 == 0) return;
            mc = 0;
            for (; m1 < sLen; m1++, mc++)
            {
                Obj_Communication.ReceiveBuff[mc] = sBuf[m1];
            }
            Obj_Communication.ReceiveBuff[mc] = 0x00;
            Obj_Communication.ReceiveLen = (Int32)mc;
        }

        /// <summary>
        /// Zeroing ReceiveLen and R_BuffTotal first is required: HID_ALL_Read appends at ReceiveLen
        /// and only detects a frame header while R_BuffTotal is 0. The read length then replaces
        /// R_BuffTotal; an empty read sets ASK_MSG to 0x06.
        /// </summary>
        private Byte HID_ReadCheck(Boolean iSend)
        {
            Obj_Communication.ReceiveLen = 0;
            R_BuffTotal = 0;
            R_BuffTotal = HID_ALL_Read(iSend);
            if (R_BuffTotal > 0)
            {
                if (MyParameter.blWin_DebugShow && RepairB != 0x00) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.ReceiveBuff, Obj_Communication.ReceiveLen, false);
                else
                {
                    MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen);
                    Application.DoEvents();
                }

                // With iSend or RepairB 0 the reply is stored as a chunk and reported as 0x00,
                // leaving parsing to CheckALL_HID_Data; otherwise any bytes before '{' are dropped
                // and the frame is parsed now.
                if (iSend || RepairB == 0x00)
                {
                    Byte[] Rn = new Byte[R_BuffTotal];
                    for (Int32 i = 0; i < R_BuffTotal; i++) Rn[i] = Obj_Communication.ReceiveBuff[i];
                    MyObj_R_Array.Add(Rn);
                    MyParameter.ASK_MSG = 0x00;
                }
                else
                {
                    USB_Noise(Obj_Communication.ReceiveBuff, Obj_Communication.ReceiveLen);

                    OBJ_OrderCheck Obj_C = new OBJ_OrderCheck();
                    // Trailing zero characters are trimmed so the text handed to Chk_rCommand ends
                    // at the frame's last byte.
                    MyParameter.ASK_MSG = Obj_C.Chk_rCommand(System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen).Trim('\0'));
                    if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr((MyParameter.ASK_MSG).ToString() + "," + (OBJ_Parameter.RunCommandTotal).ToString(), false);
                    else Application.DoEvents();
                }
            }
            else MyParameter.ASK_MSG = 0x06;
            return MyParameter.ASK_MSG;
        }

        /// <summary>
        /// Maps the parity names used in the settings to the enum; any other text gives None.
        /// </summary>
        private System.IO.Ports.Parity F_ParityState(String Mode)
        {
            if (Mode == "Even") return System.IO.Ports.Parity.Even;
            else if (Mode == "Odd") return System.IO.Ports.Parity.Odd;
            else if (Mode == "Space") return System.IO.Ports.Parity.Space;
            else if (Mode == "Mark") return System.IO.Ports.Parity.Mark;
            else return System.IO.Ports.Parity.None;
        }

        /// <summary>
        /// Only 1 maps to One; Init_Interface stores the setting plus 1, so setting 0 gives one
        /// stop bit and setting 1 gives two.
        /// </summary>
        private System.IO.Ports.StopBits F_StopBits(Int32 Mode)
        {
            if (Mode == 1) return System.IO.Ports.StopBits.One;
            else return System.IO.Ports.StopBits.Two;
        }

        
        // Check if the specified port exists
        private Boolean PortExists(String rPort)
        {
            // A requested port counts as present when it equals a listed name, or when a listed
            // "COM" name, cut at its first non-digit after the prefix, equals it; a listed "COM3x"
            // matches "COM3".
            string[] ports = SerialPort.GetPortNames();
            string tpName;
            foreach (string port in ports)
            {
                string rs = port;
                // A listed name that matches exactly (Mono lists /dev/tty* names) is found.
                if (port == rPort) return true;
                if (port.Substring(0, 3) == "COM")
                {
                    tpName = rs;
                    for (int i = 3; i < rs.Length; i++)
                    {
                        // Each character is encoded to bytes and its first byte compared with '0'
                        // and '9'.
                        Byte[] tp = System.Text.Encoding.Default.GetBytes(rs.Substring(i, 1));
                        if (tp[0] > '9' || tp[0] < '0')
                        {
                            tpName = rs.Substring(0, i);
                            break;
                        }
                    }
                    if (tpName == rPort) return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Drains the serial port into chunks, one per pass, adds to both byte counts and returns
        /// the bytes read in this call; a closed port, nothing waiting or any exception gives 0.
        /// The 5 ms pause gives bytes arriving shortly after a read a chance to join the same call.
        /// </summary>
        private Int32 UART_Read()
        {
  
            try
            {
                Int32 tol = 0;
                if (Obj_UART.IsOpen && Obj_UART.BytesToRead > 0)
                {
                    while (Obj_UART.BytesToRead > 0)
                    {
                        Int32 Byte_Len = Obj_UART.BytesToRead;
                        Byte[] rBuf = new Byte[Byte_Len];
                        Byte_Len = Obj_UART.Read(rBuf, 0, Byte_Len);

                        if (Byte_Len > 0)
                        {
                            MyObj_R_Array.Add(rBuf);
                            R_BuffTotal += Byte_Len;
                            tol += Byte_Len;

                        }
                        System.Threading.Thread.Sleep(5);
                    }
                }
                return tol;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reader thread state: 0 ends the thread loop, 1 idles it, 2 requests a serial read and 3
        /// marks a read in progress. Sends set 2 and the code that collects replies sets 1.
        /// </summary>
        private Byte ChkRun_T_State=0;
        /// <summary>
        /// Runs on its own thread, checking every 50 ms; state 2 triggers one UART_Read per check
        /// while the interface is serial. An exception sets the state to 0, which ends the thread.
        /// </summary>
        private void Thread_ReadT()
        {
            try
            {
                ChkRun_T_State = 1;
                while (ChkRun_T_State != 0)
                {  
                    if (ChkRun_T_State == 2)
                    {
                        // Marking 3 during the read lets Obj_Thread_OnOff wait for it before
                        // stopping the thread.
                        ChkRun_T_State = 3;
                        if (Obj_Communication.InterfaceType == 0)
                        {
                            if(Obj_UART != null)UART_Read();
                        }
                        // If another thread changed the state during the read, its value stands;
                        // otherwise reads repeat on the next check.
                        if (ChkRun_T_State == 3) ChkRun_T_State = 2;
                    }
                    System.Threading.Thread.Sleep(50);
                }
            }
            catch (Exception)
            {
                ChkRun_T_State = 0;
            }
        }

        /// <summary>
        /// Guards Obj_Read_Thread_Tick against re-entry, which the DoEvents calls inside it can
        /// cause by dispatching another tick.
        /// </summary>
        Boolean ThreadShow = false;
        /// <summary>
        /// Ticks since the last new chunk was consumed.
        /// </summary>
        Int32 CountThread = 0;
        System.Windows.Forms.Timer Obj_Read_Thread = new System.Windows.Forms.Timer();
        /// <summary>
        /// Each tick consumes new chunks byte by byte into ReceiveBuff: a '{' restarts the frame at
        /// index 0 and sets ASK_MSG to 0xFF, which Chk_Receive_D treats as still waiting, and a '}'
        /// zero-terminates the frame, shows it, stores Chk_rCommand's result in ASK_MSG and resets
        /// ReceiveLen. When nothing new has arrived but chunks remain, idle ticks are counted and
        /// past the limit the partial frame, the list and the counters are discarded.
        /// </summary>
        private void Obj_Read_Thread_Tick(Object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (!ThreadShow)
                {
                    if (MyObj_R_Array != null)
                    {
                        ThreadShow = true;
                        if (ObjArrayIndex < MyObj_R_Array.Count)
                        {

                            Byte H;
                            for (; ObjArrayIndex < MyObj_R_Array.Count; ObjArrayIndex++)
                            {
                                Byte[] A = (Byte[])(MyObj_R_Array[ObjArrayIndex]);
                                foreach (Byte B in A)
                                {
                                    H = B;
                                    Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen++] = H;
                                    if (H == 0x7B)
                                    {
                                        Obj_Communication.ReceiveBuff[0] = H;
                                        Obj_Communication.ReceiveLen = 1;
                                        MyParameter.ASK_MSG = 0xFF;
                                    }
                                    else if (H == 0x7D)
                                    {
                                        Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen] = 0x00;
                                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.ReceiveBuff, Obj_Communication.ReceiveLen, false);
                                        else
                                        {
                                            MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen);
                                            Application.DoEvents();
                                        }
                                        OBJ_OrderCheck Obj_C = new OBJ_OrderCheck();
                                        MyParameter.ASK_MSG = Obj_C.Chk_rCommand(System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen).Trim('\0'));
                                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr((MyParameter.ASK_MSG).ToString() + "," + (OBJ_Parameter.RunCommandTotal).ToString(), false);
                                        else Application.DoEvents();
                                        Obj_Communication.ReceiveLen = 0;
                                    }
                                }
                            }
                            CountThread = 0;
                        }
                        else if (MyObj_R_Array.Count > 0)
                        {
                            // Idle limit in ticks: half of WaitDelay when positive, else 30 for
                            // HID and 10 for serial. Example: an RS-232 delay setting of 5 gives
                            // WaitDelay 500 and a limit of 250, so the list is cleared on the
                            // 251st idle tick, about 38 s at 150 ms per tick.
                            Int32 IdleTicks = 10;
                            if (Obj_Communication.WaitDelay > 0) IdleTicks = Obj_Communication.WaitDelay / 2;
                            else if (Obj_Communication.InterfaceType == 1) IdleTicks = 30;
                            if ((++CountThread) > IdleTicks)
                            {
                                if (Obj_Communication.ReceiveLen > 0)
                                {
                                    if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.ReceiveBuff, Obj_Communication.ReceiveLen, false);
                                    Obj_Communication.ReceiveLen = 0;
                                }
                                MyObj_R_Array.Clear();
                                ObjArrayIndex = 0;
                                CountThread = 0;
                                R_BuffTotal = 0;
                            }
                        }
                        ThreadShow = false;
                    }
                }
                // Counted on every tick, including those skipped by the re-entry guard.
                WaitTimer++;
            }
            catch (Exception)
            {
                ChkRun_T_State = 0;
                Obj_Communication.ReceiveLen = 0;
                ThreadShow = false;
            }
        }
        
        /// <summary>
        /// Starts or stops the serial reader thread and, with sType 1, the 150 ms receive timer.
        /// Starting makes a new thread only for the serial interface when none exists or the state
        /// is 0; stopping waits out a read in progress, sets state 0 and pauses 300 ms, longer than
        /// the thread's 50 ms check, before aborting it. Calls need to be paired, since each start
        /// with sType 1 adds another Tick subscription.
        /// </summary>
        public void Obj_Thread_OnOff(Boolean Mode, Byte sType)
        {
            try
            {
                if (Mode)
                {
                    if (ChkRun_T_State == 0 || Obj_MyThread_Read == null)
                    {
                        if (Obj_Communication.InterfaceType == 0)
                        {
                            Obj_MyThread_Read = new System.Threading.Thread(new System.Threading.ThreadStart(Thread_ReadT));
                            Obj_MyThread_Read.Start();
                        }
                    }

                    if (sType == 1)
                    {
                        Obj_Read_Thread.Tick += new EventHandler(Obj_Read_Thread_Tick);
                        Obj_Read_Thread.Interval = 150;
                        Obj_Read_Thread.Enabled = true;
                    }
                    System.Threading.Thread.Sleep(300);
                }
                else
                {
                    while (ChkRun_T_State == 3) Application.DoEvents(); 
                    ChkRun_T_State = 0;
                    System.Threading.Thread.Sleep(300);
                    if (Obj_Communication.InterfaceType == 0) Obj_MyThread_Read.Abort();
                    if (sType == 1)
                    {
                        Obj_Read_Thread.Enabled = false;
                        // Removing with a new delegate works because delegates for the same target
                        // and method compare equal.
                        Obj_Read_Thread.Tick -= new EventHandler(Obj_Read_Thread_Tick);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pumps messages until WaitTimer, advanced by the timer tick, reaches Wait. Returns true
        /// once at least one tick has passed, ASK_MSG is no longer 0xFF and RunCommandTotal is 0;
        /// on timeout sets ASK_MSG to 0x01 and returns false. Example: Link_Communication passes
        /// WaitDelay / 10, so WaitDelay 500 allows 50 ticks, about 7.5 s.
        /// </summary>
        private Boolean Chk_Receive_D(int Wait)
        {
            WaitTimer = 0;
            while (WaitTimer < Wait)
            {
                Application.DoEvents();
                if (MyParameter.ASK_MSG == 0xFF || OBJ_Parameter.RunCommandTotal != 0 || WaitTimer == 0) continue;
                else return true;
            }
            MyParameter.ASK_MSG = 0x01;
            return false;
        }

        /// <summary>
        /// Polls every 10 ms, up to W_Count times, and returns early as soon as an unconsumed chunk
        /// exists; W_Count 100 waits up to about 1 s.
        /// </summary>
        public void Chk_UHF_Receive(Int32 W_Count)
        {
            Int32 DT = 0;
            while(DT < W_Count)
            {
                System.Threading.Thread.Sleep(10);
                if (ObjArrayIndex != MyObj_R_Array.Count) return;
                DT++;
            }
        }

        /// <summary>
        /// Encodes the text with Encoding.Default and sends it over HID, where a failed
        /// HID_New_Write returns 0x05, or over serial. Success sets state 2 so the reader thread
        /// polls for the reply, and returns 0x00; an exception shows its message and returns 0x05.
        /// </summary>
        public Byte Send_Communication(String O_Data)
        {
            try
            {
                Obj_Communication.TransferBuff = Encoding.Default.GetBytes(O_Data);
                Obj_Communication.TransferLen = O_Data.Length;
                
                if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);

                if (Obj_Communication.InterfaceType == 1)
                {
                    Application.DoEvents();
                    if (HID_New_Write(Obj_Communication.TransferBuff, O_Data.Length) != 0x00)
                        return 0x05;
                }
                else
                {
                    Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                }
                ChkRun_T_State = 2;
                return 0x00;
            }
            catch (Exception MyError)
            {
                MyParameter.LineMessage.Text = MyError.Message;
            }
            return 0x05;
        }

        /// <summary>
        /// Copies the bytes into TransferBuff with one trailing zero that is not sent. Over HID a
        /// failed write returns 0x02; otherwise, when IsHID_CHKr is set or RepairB is nonzero, the
        /// reply is read and HID_ReadCheck's status returned, with a 50 ms pause first when RepairB
        /// is 0. Over serial the bytes are written and the reader thread is asked to poll.
        /// </summary>
        public Byte Send_Communication(Byte[] O_Array,Int32 O_ArrayLen)
        {
            try
            {
                Obj_Communication.TransferBuff = new Byte[O_ArrayLen+1];
                for (Int32 i = 0; i < O_ArrayLen; i++) Obj_Communication.TransferBuff[i]=O_Array[i];
                Obj_Communication.TransferBuff[O_ArrayLen] = 0x00;
                Obj_Communication.TransferLen = O_ArrayLen;
                if (MyParameter.blWin_DebugShow  && RepairB != 0x00)
                {
                    MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                }
                else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                if (Obj_Communication.InterfaceType == 1)
                {
                    Application.DoEvents();
                    Byte W_A = 0x00;
                    if (HID_New_Write(Obj_Communication.TransferBuff, Obj_Communication.TransferLen) != 0x00) W_A = 0x02;
                    else if(IsHID_CHKr || RepairB!=0x00)
                    {
                        if (RepairB == 0)
                        {
                            if(MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("HIDR\r\n", true);
                            System.Threading.Thread.Sleep(50);
                        }

                        W_A = HID_ReadCheck(false);
                        if (MyParameter.blWin_DebugShow && W_A != 0) MyParameter.Obj_ShowDebugWin.ShowStr("ErrorHID\r\n", true);
                    }
                    if (W_A != 0x00) return W_A;
                }
                else
                {
                    Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                }
                ChkRun_T_State = 2;
                return 0x00;
            }
            catch (Exception MyError)
            {
                MessageBox.Show(MyError.Message, "Error");
                MyParameter.LineMessage.Text = MyError.Message;
            }
            return 0x05;
        }

        /// <summary>
        /// Joins every unconsumed chunk into one array, starting at 256 bytes and doubling when
        /// full, sets R_Len to the byte count and advances ObjArrayIndex so each chunk is returned
        /// once. The array is usually longer than R_Len, so callers go by R_Len; 300 bytes grow it
        /// to 512 at byte 256. Setting state 1 stops the reader thread's polling.
        /// </summary>
        public Byte[] Read_Communication(ref Int32 R_Len)
        {
            Byte[] RetBuff=new Byte[256];
            R_Len = 0;
            ChkRun_T_State = 1;
            for (; ObjArrayIndex < MyObj_R_Array.Count; ObjArrayIndex++)
            {
                Byte[] A = (Byte[])(MyObj_R_Array[ObjArrayIndex]);
                if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(A, A.Length, false);
                Byte H;
                foreach (Byte B in A)
                {
                    H = B;
                    if (R_Len >= RetBuff.Length) Array.Resize(ref RetBuff, RetBuff.Length * 2);
                    RetBuff[R_Len++] = H;
                }
            }
            return RetBuff;
        }

        /// <summary>
        /// Closes the HID handle or the serial port and returns 0x00; a nonpositive CloseHandle
        /// result, a null port or an exception returns 0x05.
        /// </summary>
        public Byte Close_Communication()
        {
            try
            {
                if (Obj_Communication.InterfaceType == 1)
                {
                    if (CloseHandle(Obj_Communication.HandleNumber) > 0) return 0x00;
                }
                else
                {
                    if (Obj_UART != null)
                    {
                        Obj_UART.Close();
                        return 0x00;
                    }
                }
            }
            catch (Exception MyError)
            {
                MyParameter.LineMessage.Text = MyError.Message;
                if (MyParameter.IsUseBluetooth && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("4 " + MyError.Message, true);
            }
            return 0x05;
        }

        //Check All send HID code
        private Byte CheckALL_HID_Data()
        {
            // Rescans every stored chunk from index 0 with the same framing as the timer tick, but
            // passes a frame to Chk_rCommand only when it begins with '{'; other frames are shown
            // and dropped. Returns ASK_MSG as left by the last parsed frame, or unchanged when
            // none was parsed.
            ObjArrayIndex = 0;
            for (; ObjArrayIndex < MyObj_R_Array.Count; ObjArrayIndex++)
            {
                Byte[] A = (Byte[])(MyObj_R_Array[ObjArrayIndex]);
                foreach (Byte H in A)
                {
                    Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen++] = H;
                    if (H == 0x7B)
                    {
                        Obj_Communication.ReceiveBuff[0] = H;
                        Obj_Communication.ReceiveLen = 1;
                        MyParameter.ASK_MSG = 0xFF;
                    }
                    else if (H == 0x7D)
                    {
                        Obj_Communication.ReceiveBuff[Obj_Communication.ReceiveLen] = 0x00;
                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.ReceiveBuff, Obj_Communication.ReceiveLen, false);
                        else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen);
                        if (Obj_Communication.ReceiveBuff[0] == 0x7B)
                        {
                            Application.DoEvents();
                            OBJ_OrderCheck Obj_C = new OBJ_OrderCheck();
                            MyParameter.ASK_MSG = Obj_C.Chk_rCommand(System.Text.Encoding.Default.GetString(Obj_Communication.ReceiveBuff, 0, Obj_Communication.ReceiveLen).Trim('\0'));
                            if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr((MyParameter.ASK_MSG).ToString() + "," + (OBJ_Parameter.RunCommandTotal).ToString(), false);
                            else Application.DoEvents();
                        }
                        Obj_Communication.ReceiveLen = 0;
                    }
                }
            }
            return MyParameter.ASK_MSG;
        }
        /// <summary>
        /// Gets the order text for Mode from Swap_Order, returning 0x06 when it is empty, clears
        /// RunCommandTotal, marks ASK_MSG pending and sends. Over HID the reply is read at once;
        /// for an "{M ALL" order further replies are read while RunCommandTotal stays above zero,
        /// stopping at the first nonzero status, and the stored replies are parsed in one pass by
        /// CheckALL_HID_Data. Over serial it waits WaitDelay / 10 ticks for the timer tick to parse
        /// the reply.
        /// </summary>
        private Byte Send_Order(Boolean ShowMsg, Byte Mode)
        {
            OBJ_OrderCheck MyC = new OBJ_OrderCheck();
            String MIa = MyC.Swap_Order(Mode);

            if (MIa.Length < 1) return 0x06;

            OBJ_Parameter.RunCommandTotal = 0;
            MyParameter.ASK_MSG = 0xFF;
            Send_Communication(MIa);
            if (Obj_Communication.InterfaceType == 1)
            {
                MyParameter.ASK_MSG = HID_ReadCheck(false);

                //Check All Response Data
                if (MIa.Substring(0, 6) == "{M ALL")
                {
                    Obj_Communication.ReceiveLen = 0;
                    while (OBJ_Parameter.RunCommandTotal > 0)
                    {
                        Application.DoEvents();
                        // iSend true makes HID_ALL_Read ack first and HID_ReadCheck store the
                        // reply with status 0x00 instead of parsing it.
                        MyParameter.ASK_MSG = HID_ReadCheck(true);
                        OBJ_Parameter.RunCommandTotal--;
                        CommonBase.myProgress.ShowProgress(++MyParameter.ShowRunCommandTotal);
                        if (MyParameter.ASK_MSG != 0x00) break;
                    }
                    // A final ack follows the last read before the stored replies are parsed.
                    HID_W_ACK();

                    if (MyObj_R_Array.Count > 0)
                    {
                        // Parsing runs only when every read succeeded, yet the list is cleared and
                        // the index reset either way.
                        if (MyParameter.ASK_MSG == 0x00) MyParameter.ASK_MSG = CheckALL_HID_Data();
                        ObjArrayIndex = 0;
                        MyObj_R_Array.Clear();
                    }
                }
            }
            else Chk_Receive_D(Obj_Communication.WaitDelay / 10);
            return MyParameter.ASK_MSG;
        }

        private Byte Get_All_Parameter(Boolean ShowMsg)
        {
            // Send_Order steps a progress window for each table an {M ALL} reply carries over HID:
            // the read's own, as Set_All_Parameter's upload has one.
            MyParameter.ShowRunCommandTotal = 1;
            CommonBase.myProgress.CreateObj(86, "Download...");
            // j takes only the value 1, so the three orders are sent once, with table place 1.
            for (Int16 j = 1; j < 2; j++)
            {
                if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("Get_All " + j.ToString(), true);
                MyParameter.Check_Tab_Num = 99;
                MyParameter.CheckTab_Place = j;

                // Orders go in the sequence 3, 1, 4, each only after the previous one returned
                // 0x00, so the first failure's status is what the method returns.
                if (Send_Order(ShowMsg, 3) == 0x00)
                {
                    //Get System Set
                    MyParameter.Check_Tab_Num = 99;
                    MyParameter.CheckTab_Place = j;
                    if (Send_Order(ShowMsg, 1) == 0x00)
                    {
                        //Get Parmeter Settings
                        MyParameter.Check_Tab_Num = 99;
                        MyParameter.CheckTab_Place = j;
                        Send_Order(ShowMsg, 4);
                    }
                }
            }
            CommonBase.myProgress.CloseProgress();
            // The link is closed here, so callers of Get_All_Parameter need not close it.
            Close_Communication();
            return MyParameter.ASK_MSG;
        }

        /// <summary>
        /// Scans serial ports and line settings, sending the probe left in TransferBuff, until
        /// Chk_rCommand accepts a reply with 0x00; that returns 0x00 with the port open and
        /// Obj_Communication holding the working settings. Moving on to another port returns 0x01
        /// when the list holds fewer than two names or is used up.
        /// </summary>
        private Byte Automatic_LinkS()
        {
            string[] ports = SerialPort.GetPortNames();
            String[] Port_Name_AE = new String[ports.Length];
            Int32 Int_Com = 0;
            // Port names are normalized as in PortExists: "COM" names are cut at their first
            // non-digit after the prefix, others kept as listed.
            foreach (string port in ports)
            {
                string rs = port;
                if (port.Substring(0, 3) == "COM")
                {
                    String TpName = rs;
                    for (Int32 i = 3; i < rs.Length; i++)
                    {
                        Byte[] tp = System.Text.Encoding.Default.GetBytes(rs.Substring(i, 1));
                        if (tp[0] > '9' || tp[0] < '0')
                        {
                            TpName = rs.Substring(0, i);
                            break;
                        }
                    }
                    Port_Name_AE[Int_Com++] = TpName; ;
                }
                else Port_Name_AE[Int_Com++] = rs;   // Mono's /dev/tty* names, as listed
            }

            Int32 PortIndex = 0;
            Boolean cbq = false;
            Boolean ChkB_Ct = false;
            Obj_Communication.Parity = "X";
            Int32 LK;
            PortIndex = 0;
            // Each pass first steps to the next setting and then tries it. Per baud rate the order
            // is 8 bits with None, Even, Odd, Space, Mark, then 7 bits with Even, Odd, Space,
            // Mark, so 9 tries; rates run 9600, 38400, 115200, 19200, 4800, 2400, 1200, 600, 300,
            // giving 81 tries per port, all with one stop bit. The configured PortName is tried
            // first, then the listed ports in order.
            for (LK = 0; PortIndex <= Int_Com; LK++)
            {
                // "X" marks the first pass, which sets 9600 baud, no parity, 8 data bits and 1
                // stop bit.
                if (Obj_Communication.Parity == "X")
                {
                    Obj_Communication.Baudrate = 9600;
                    Obj_Communication.Parity = "None";
                    Obj_Communication.DataBit = 8;
                    Obj_Communication.StopBit = 1;
                }
                else if (Obj_Communication.Parity == "None")
                {
                    Obj_Communication.Parity = "Even";
                }
                else if (Obj_Communication.Parity == "Even")
                {
                    Obj_Communication.Parity = "Odd";
                }
                else if (Obj_Communication.Parity == "Odd")
                {
                    Obj_Communication.Parity = "Space";
                }
                else if (Obj_Communication.Parity == "Space")
                {
                    Obj_Communication.Parity = "Mark";
                }
                else if (Obj_Communication.Parity == "Mark")
                {
                    if (Obj_Communication.DataBit == 8)
                    {
                        Obj_Communication.DataBit = 7;
                        Obj_Communication.Parity = "Even";
                    }
                    else if (Obj_Communication.Baudrate == 300)
                    {
                        Obj_Communication.Baudrate = 9600;
                        Obj_Communication.Parity = "None";
                        Obj_Communication.DataBit = 8;
                        Obj_Communication.StopBit = 1;
                        ChkB_Ct = true;
                    }
                    else
                    {
                        // Any other rate steps to the next in the list and starts its cycle at 8
                        // bits with no parity, tried in this same pass; the next pass moves to
                        // Even.
                        if (Obj_Communication.Baudrate == 9600) Obj_Communication.Baudrate = 38400;
                        else if (Obj_Communication.Baudrate == 38400) Obj_Communication.Baudrate = 115200;
                        else if (Obj_Communication.Baudrate == 115200) Obj_Communication.Baudrate = 19200;
                        else if (Obj_Communication.Baudrate == 19200) Obj_Communication.Baudrate = 4800;
                        else if (Obj_Communication.Baudrate == 4800) Obj_Communication.Baudrate = 2400;
                        else if (Obj_Communication.Baudrate == 2400) Obj_Communication.Baudrate = 1200;
                        else if (Obj_Communication.Baudrate == 1200) Obj_Communication.Baudrate = 600;
                        else if (Obj_Communication.Baudrate == 600) Obj_Communication.Baudrate = 300;
                        Obj_Communication.Parity = "None";
                        Obj_Communication.DataBit = 8;
                    }
                }

                if (ChkB_Ct)
                {
                    if (Int_Com > 1)
                    {
                        if (PortIndex >= Int_Com) {
                            return 0x01;
                        }
                        Obj_Communication.PortName = Port_Name_AE[PortIndex++];
                    }
                    else return 0x01;
                    ChkB_Ct = false;
                }

                if (cbq) break;
                // After a successful open the probe is sent up to twice; a reply accepted with
                // 0x00 returns at once with the port left open, and any other outcome closes the
                // port before the next setting.
                if (Open_Communication() == 0x00)
                {
                    for (Byte i = 0; i < 2; i++)
                    {
                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                        else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        UART_Read();
                        // UART_Read adds to MyObj_R_Array and does not fill ReceiveBuff, so the
                        // unparsed chunks are joined and tested here.
                        Int32 R_Len = 0;
                        // Read_Communication also advances ObjArrayIndex, so bytes from a failed
                        // try are not seen again.
                        Byte[] R_Buff = Read_Communication(ref R_Len);
                        if (R_Len > 0)
                        {
                            OBJ_OrderCheck Obj_C = new OBJ_OrderCheck();
                            if (Obj_C.Chk_rCommand(System.Text.Encoding.Default.GetString(R_Buff, 0, R_Len).Trim('\0')) == 0x00)
                                return 0x00;
                        }
                    }
                    Application.DoEvents();
                }
                this.Close_Communication();
            }
            return 0x01;
        }
        /// <summary>
        /// Tries each port in MyParameter.MB_COMx in order at 9600 baud, no parity, 8 data bits and
        /// 1 stop bit, sending the probe in TransferBuff up to twice per port and returning 0x00
        /// with the port open on the first reply Chk_rCommand accepts. An empty list returns the
        /// current ASK_MSG; a single-entry list or a used-up list returns 0x01. Exceptions during a
        /// try are shown and the port is closed.
        /// </summary>
        private Byte Bluetooth_LinkS()
        {
            if (MyParameter.MB_COMx.Count < 1) return MyParameter.ASK_MSG;
            Int32 Int_Com = MyParameter.MB_COMx.Count;

            Int32 PortIndex = 0;
            Obj_Communication.Baudrate = 9600;
            Obj_Communication.Parity = "None";
            Obj_Communication.DataBit = 8;
            Obj_Communication.StopBit = 1;

            Int32 LK;
            PortIndex = 0;
            for (LK = 0; PortIndex <= Int_Com; LK++)
            {
                if (Int_Com > 1)
                {
                    if (PortIndex >= Int_Com) {
                        return 0x01;
                    }
                    Obj_Communication.PortName = (String)(MyParameter.MB_COMx[PortIndex++]);
                }
                else return 0x01;
                if (MyParameter.IsUseBluetooth && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("3 " + Obj_Communication.PortName, true);
                if (Open_Communication() == 0x00)
                {
                    try{
                    for (Byte i = 0; i < 2; i++)
                    {
                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                        else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        UART_Read();
                        Int32 R_Len = 0;
                        Byte[] R_Buff = Read_Communication(ref R_Len);
                        if (R_Len > 0)
                        {
                            OBJ_OrderCheck Obj_C = new OBJ_OrderCheck();
                            if (Obj_C.Chk_rCommand(System.Text.Encoding.Default.GetString(R_Buff, 0, R_Len).Trim('\0')) == 0x00)
                                return 0x00;
                        }
                    }
                    Application.DoEvents();
                    }
                    catch (Exception MyExc)
                    {
                        if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("2 " + MyExc.ToString(), true);
                        MyParameter.LineMessage.Text = MyExc.ToString();
                    }
                }
                this.Close_Communication();
            }
            return 0x01;
        }

        /// <summary>
        /// With SM 0 sends the 8-byte "{M VERR}" probe: over HID it writes, reads the reply, acks
        /// and returns the status without scanning; over serial it writes up to twice, each time
        /// letting the reader thread poll and waiting WaitDelay / 10 ticks. A serial link that gets
        /// no accepted reply, throws, or is called with a nonzero SM is closed and rescanned
        /// through Bluetooth_LinkS or, with Automatic set, Automatic_LinkS. Get_Machinery_Set
        /// passes Open_Communication's result as SM, so a nonzero SM arrives only after a failed
        /// open under Bluetooth.
        /// </summary>
        private Byte Link_Communication(Byte SM)
        {
            Boolean cbq = false;
            if (SM == 0x00)
            {
                Obj_Communication.TransferBuff = Encoding.Default.GetBytes("{M VERR}\0");//PC Version Question, Receive Type 
                // The text encodes to 9 bytes with the zero at index 8; TransferLen 8 keeps that
                // zero from being sent.
                Obj_Communication.TransferBuff[8] = 0x00;
                Obj_Communication.TransferLen = 8;
                if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);


                try { 
                if (Obj_Communication.InterfaceType == 1)
                {
                    Application.DoEvents();
                    MyParameter.ASK_MSG = HID_New_Write(Obj_Communication.TransferBuff, 8);
                    if (MyParameter.ASK_MSG == 0x00)
                    {
                        MyParameter.ASK_MSG = HID_ReadCheck(false);
                        HID_W_ACK();
                    }
                    return MyParameter.ASK_MSG;
                }
                else
                {
                    for (Byte i = 0; i < 2; i++)
                    {
                        Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        // State 2 lets the reader thread collect the reply while Chk_Receive_D
                        // waits; state 1 afterwards stops its polling.
                        ChkRun_T_State = 2;
                        MyParameter.ASK_MSG = 0xFF;
                        cbq = Chk_Receive_D(Obj_Communication.WaitDelay / 10);
                        ChkRun_T_State = 1;
                        if (cbq) break;
                        if (i == 0)
                        {
                            if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                            else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                            Application.DoEvents();
                        }
                    }
                }
                }
                catch (Exception MyError)
                {
                    if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("1 " + MyError.ToString(), true);
                    MyParameter.LineMessage.Text = MyError.ToString();
                    MyParameter.ASK_MSG = 0x01;
                    // After an exception the method pauses WaitDelay milliseconds before falling
                    // through to the port scan.
                    System.Threading.Thread.Sleep(Obj_Communication.WaitDelay);
                    cbq = false;
                }
            }

            if (!cbq && Obj_Communication.InterfaceType == 0)
            {
                Close_Communication();
                if (MyParameter.IsUseBluetooth)
                {
                    MyParameter.ASK_MSG = Bluetooth_LinkS();
                }
                else if (Obj_Communication.Automatic) MyParameter.ASK_MSG = Automatic_LinkS();
            }
            return MyParameter.ASK_MSG;
        }

        /// <summary>
        /// Over HID tries each VID_PID row, passing column 0 and column 1 to OpenUsbKb, and keeps
        /// the first handle of 0 or more; -1 after the last row returns 0x07. Over serial the port
        /// has to appear in the port list, otherwise 0x07, and is then configured from
        /// Obj_Communication and opened. Any exception shows a message and returns 0x07; 0x00 means
        /// the link is open.
        /// </summary>
        public Byte Open_Communication()
        {
            try
            {
                if (Obj_Communication.InterfaceType == 1)
                {
                    for (Byte i = 0; i < MyParameter.VID_PID.GetLength(0); i++)
                    {
                        Int32 A = MyParameter.VID_PID[i, 0];
                        Int32 B = MyParameter.VID_PID[i, 1];
                        Obj_Communication.HandleNumber = OpenUsbKb(A, B);
                        if (Obj_Communication.HandleNumber >= 0) break;
                    }
                    if (Obj_Communication.HandleNumber == -1)
                    {
                        return 0x07;
                    }
                }
                else//0x07 file error / handle
                {
                    if (!PortExists(Obj_Communication.PortName)) {
                        return 0x07;
                    }
                    // SerialPort refuses a new PortName while open, so the port is closed before
                    // reconfiguring.
                    Obj_UART.Close();
                    Obj_UART.PortName = @Obj_Communication.PortName;
                    if (MyParameter.IsUseBluetooth && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_UART.PortName, true);

                    Obj_UART.BaudRate = Obj_Communication.Baudrate;
                    Obj_UART.Parity = F_ParityState(Obj_Communication.Parity);
                    Obj_UART.DataBits = Obj_Communication.DataBit;
                    Obj_UART.StopBits = F_StopBits(Obj_Communication.StopBit);
                    Obj_UART.WriteTimeout = Obj_Communication.WaitDelay;
                    // FlowControl selects the modem lines: 0 neither, 1 RTS only, 2 DTR only, any
                    // other value both.
                    if (Obj_Communication.FlowControl == 0)
                    {
                        Obj_UART.DtrEnable = false;
                        Obj_UART.RtsEnable = false;
                    }
                    else if (Obj_Communication.FlowControl == 1)
                    {
                        Obj_UART.DtrEnable = false;
                        Obj_UART.RtsEnable = true;
                    }
                    else if (Obj_Communication.FlowControl == 2)
                    {
                        Obj_UART.DtrEnable = true;
                        Obj_UART.RtsEnable = false;
                    }
                    else
                    {
                        Obj_UART.DtrEnable = true;
                        Obj_UART.RtsEnable = true;
                    }
                    Obj_UART.Open();
                    // With Bluetooth and line type 200 the open is followed by a pause of three
                    // times WaitDelay milliseconds.
                    if (MyParameter.IsUseBluetooth && Properties.Settings.Default.Run_LineType==200) System.Threading.Thread.Sleep(Obj_Communication.WaitDelay * 3);
                }
                return 0x00;
            }
            catch (UnauthorizedAccessException)
            {
                // Access denied, such as a port already held open elsewhere, shows entry 220 of
                // the language strings.
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[220];
            }
            catch (Exception MyError)
            {
                MyParameter.LineMessage.Text = MyError.Message;
            }
            if (MyParameter.IsUseBluetooth && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("5 " + MyParameter.LineMessage.Text, true);
            return 0x07;
        }
        /// <summary>
        /// Loads link settings and resets receive state before each session. Data and stop bits are
        /// stored as offsets, so data bit setting 1 becomes 8 bits and stop bit setting 0 becomes
        /// 1; Get_Communication subtracts them again. WaitDelay becomes the USB setting times 1000
        /// or the RS-232 setting times 100. Mode 0x02 copies ArrayData into TransferBuff; other
        /// modes leave TransferBuff as it was.
        /// </summary>
        public void Init_Interface(Byte[] ArrayData, Byte Mode)
        {
            Obj_Communication.InterfaceType = Properties.Settings.Default.Sys_rInterface;
            Obj_Communication.HandleNumber = 0;
            Obj_Communication.PortName = Properties.Settings.Default.Sys_rCommPort;
            Obj_Communication.Baudrate = Properties.Settings.Default.Sys_rBaudrate;
            Obj_Communication.Parity = Properties.Settings.Default.Sys_rParity;
            Obj_Communication.DataBit = (Byte)(Properties.Settings.Default.Sys_rDataBit + 7);
            Obj_Communication.StopBit = (Byte)(Properties.Settings.Default.Sys_rStopBit + 1);
            Obj_Communication.FlowControl = Properties.Settings.Default.Sys_rFlowControl;
            Obj_Communication.Automatic = Properties.Settings.Default.Sys_AutoDetection;
            if (Obj_Communication.InterfaceType == 1) Obj_Communication.WaitDelay = Properties.Settings.Default.Sys_rDelayUSB * 1000;
            else Obj_Communication.WaitDelay = Properties.Settings.Default.Sys_rDelayRS232 * 100;

            Obj_Communication.ReceiveLen = 0;
            Obj_Communication.ReceiveBuff = new Byte[1024];
            if (Mode == 0x02)//Set parmeter Tab
            {
                Obj_Communication.TransferBuff = new Byte[ArrayData.Length];
                for (Int32 i = 0; i < ArrayData.Length; i++) Obj_Communication.TransferBuff[i] = ArrayData[i];
                Obj_Communication.TransferLen = ArrayData.Length;
            }
            R_BuffTotal = 0;
            if (MyObj_R_Array.Count > 0) MyObj_R_Array.Clear();
            ObjArrayIndex = 0;
        }

        /// <summary>
        /// Uploads tables 2 to 84, stepping the progress window for each and skipping tables for
        /// which Check_Run_OMT returns 0. A failed order stops the upload when MQ_XXX[3, 0] reads
        /// "1"; otherwise the failure is dropped by resetting ASK_MSG to 0x00. Over HID each table
        /// ends with a 50 ms pause and an ack. The progress window and the link are closed at the
        /// end and the last ASK_MSG is returned.
        /// </summary>
        private Byte Set_All_Parameter(Boolean ShowMsg)
        {
            MyParameter.ShowRunCommandTotal = 1;
            CommonBase.myProgress.CreateObj(86, "Upload...");
            for (Int16 i = 2; i < 85; i++)
            {
                CommonBase.myProgress.ShowProgress(++MyParameter.ShowRunCommandTotal);
                if (OBJ_Parameter.Check_Run_OMT(i) == 0x00) continue;
                MyParameter.Check_Tab_Num = 99;
                MyParameter.CheckTab_Place = i;
                if (Send_Order(ShowMsg,0x02) != 0x00)
                {
                    if(OBJ_Parameter.MQ_XXX[0x03, 0].ToString()=="1")
                    {
                        if(MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("Werror" + i.ToString(), true);
                        break;
                    }
                    else MyParameter.ASK_MSG = 0x00;
                }
                if (Obj_Communication.InterfaceType == 1)
                {
                    System.Threading.Thread.Sleep(50);
                    HID_W_ACK();
                }
            }
            CommonBase.myProgress.CloseProgress();
            Close_Communication();
            return MyParameter.ASK_MSG;
        }

        /// <summary>
        /// Runs one session: loads settings, returns 1 for interface type 2 without opening, and
        /// opens the link, returning the open error unless Bluetooth is in use, in which case the
        /// link step rescans ports. Serial sessions run the reader thread and receive timer for the
        /// whole call. Mode 0 sends ArrayData as is; modes 1 and 2 probe the link and then download
        /// or upload all parameters.
        /// </summary>
        public Byte Get_Machinery_Set(Byte[] ArrayData, Byte Mode)
        {
            Init_Interface(ArrayData, Mode);

            if (Obj_Communication.InterfaceType == 2) return 1;
            Byte A = Open_Communication();
            
            if (A != 0x00)
            {
                if (MyParameter.IsUseBluetooth)
                {
                    if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("EB " + A, true);
                }
                else
                {
                    Close_Communication();
                    return A;
                }
            }

            OBJ_Parameter.RunCommandTotal = 0;
            if (Obj_Communication.InterfaceType == 0) Obj_Thread_OnOff(true, 0x01);
            if (Mode == 0)
            {
                // Init_Interface copies ArrayData only for mode 0x02, so mode 0 copies it here.
                Obj_Communication.TransferBuff = new Byte[ArrayData.Length];
                for (Int32 i = 0; i < ArrayData.Length; i++) Obj_Communication.TransferBuff[i] = ArrayData[i];
                Obj_Communication.TransferLen = ArrayData.Length;
                if (MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr(Obj_Communication.TransferBuff, Obj_Communication.TransferLen, true);
                else MyParameter.LineMessage.Text = System.Text.Encoding.Default.GetString(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                if (Obj_Communication.InterfaceType == 1)
                {
                    Application.DoEvents();
                    // Over HID a failed write gives 2; otherwise the reply check's status is
                    // returned.
                    if (HID_New_Write(Obj_Communication.TransferBuff, Obj_Communication.TransferLen) != 0x00) A = 2;
                    else
                    {
                        A = HID_ReadCheck(false);
                    }
                }
                else
                {
                    Byte Limit = 1;
                    // Bluetooth gets three tries instead of one; each write waits up to WaitDelay
                    // ticks, a timeout gives 0x05, and the port is closed after the tries.
                    if (MyParameter.IsUseBluetooth) Limit = 3;
                    for (Byte i = 0; i < Limit; i++)
                    {
                        Obj_UART.Write(Obj_Communication.TransferBuff, 0, Obj_Communication.TransferLen);
                        A = 0;
                        ChkRun_T_State = 2;
                        // 255 marks the reply as pending so Chk_Receive_D waits for the timer
                        // tick's parse to replace it.
                        MyParameter.ASK_MSG = 255;
                        if (!Chk_Receive_D(Obj_Communication.WaitDelay)) A = 0x05;
                        ChkRun_T_State = 1;
                        if (A == 0x00)
                        {
                            if (MyParameter.IsUseBluetooth && MyParameter.blWin_DebugShow) MyParameter.Obj_ShowDebugWin.ShowStr("ACK Ok\r\n", true);
                            break;
                        }
                    }
                    Close_Communication();
                }
            }//All Communication Mode
            else
            {
                // A holds the open status here; Link_Communication uses a nonzero value to skip
                // the probe and go straight to scanning.
                A = Link_Communication(A);
                Application.DoEvents();
                if (A == 0x00)
                {
                    if (Mode == 0x01) A = Get_All_Parameter(true);
                    else if (Mode == 0x02) A = Set_All_Parameter(true);
                }
                else Close_Communication();
            }
            // Stopping the thread and timer here pairs with the start above, so each serial
            // session adds and removes one Tick subscription.
            if (Obj_Communication.InterfaceType == 0) Obj_Thread_OnOff(false, 0x01);
            return A;
        }

        /// <summary>
        /// Writes interface, port, baud rate, parity, data bits and stop bits back to the settings,
        /// reversing Init_Interface's offsets: 8 data bits store 1 and 1 stop bit stores 0. Flow
        /// control, automatic detection and the delays are left untouched.
        /// </summary>
        public void Get_Communication()
        {
            Properties.Settings.Default.Sys_rInterface = Obj_Communication.InterfaceType;
            Properties.Settings.Default.Sys_rCommPort = Obj_Communication.PortName;
            Properties.Settings.Default.Sys_rBaudrate = Obj_Communication.Baudrate;
            Properties.Settings.Default.Sys_rParity = Obj_Communication.Parity;
            Properties.Settings.Default.Sys_rDataBit = Convert.ToByte(Obj_Communication.DataBit - 7);
            Properties.Settings.Default.Sys_rStopBit = Convert.ToByte(Obj_Communication.StopBit - 1);
        }
    }
}
