/*
 * Drives a USB device through UsbKbLib using fixed 9-byte reports: byte 0 is always 0, and the
 * other eight bytes carry either a short ASCII command padded with 0xFF or a reply. An ACK reply
 * has 0x06 in byte 1 and 0xFF in byte 2. Open must run first to set the shared handle. BIN then
 * starts a session. GetParameter reads and SetParameter writes a 512-byte parameter image as 128
 * four-byte blocks, and each transfer ends with an XOR checksum exchange. All state (handle, image
 * buffer, block offset, pending link order) is static, so overlapping calls would overwrite each
 * other's buffer and offset.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CommonBase;

namespace mtAPIu
{
    //Usb 通訊模組
    public class USB
    {
        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        private static extern int OpenUsbKb(Int32 PID, Int32 VID);

		/// <summary>
		/// The shown callers treat a return of 9 as a complete report and any other value as a
		/// failed or timed-out read.
		/// </summary>
		[DllImport("UsbKbLib.dll", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        private static extern Int16 ReadUsbKb(Int32 hUsbKb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)] Byte[] buffer, Int16 time);

		[DllImport("UsbKbLib.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern bool WriteUsbKb(Int32 hUsbKb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)] Byte[] buffer, Int16 buffersize);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
		private static extern int CloseHandle(Int32 hObject);

        /// <summary>
        /// Holds the value returned by OpenUsbKb. Most command senders skip the write when it is
        /// not positive, but R_Parameter, W_Parameter, W_CheckSum and CheckSum use it unchecked.
        /// </summary>
        private static int S_Handle = 0;
        /// <summary>
        /// Custom link order stored by OrderSend and sent by BIN. A SendLend of 0 means none is
        /// set, and BIN then substitutes "bin".
        /// </summary>
        private static byte[] SendOrder = new byte[9];
        private static byte SendLend = 0;
        /// <summary>
        /// The 512-byte parameter image, filled by R_Parameter during reads or copied from the
        /// caller before writes. Both checksum routines XOR all 512 bytes.
        /// </summary>
        private static byte[] rParameter = new byte[128 * 4];       
        /// <summary>
        /// Byte offset of the next four-byte block in rParameter. It is reset to 0 at the start of
        /// each pass and advanced by 4 per transferred block, and Progress reads it.
        /// </summary>
        private static int sIndexP;
        /// <summary>
        /// Multiplied by 1000 for the ReadUsbKb time argument and by 10 for BIN's Thread.Sleep,
        /// which is in milliseconds. The default 3 gives 3000 and 30.
        /// </summary>
        private static int PortDelay = 3;

        /// <summary>
        /// Filled by R_ack(true). Element 0 is 0 after a plain ACK, or the index of the first 0xFF
        /// byte in a version reply (8 if there is none). Elements 1..8 hold the reply bytes, with
        /// 0xFF replaced by 0.
        /// </summary>
        public static byte[] EzU_VER = new byte[9];

        public static byte RunLinkType
        {
            set
            {
                    // Write-only; values other than 0..3 are silently ignored and SetLink keeps
                    // its previous value.
                    if (value == 0 || value == 1 || value == 2 || value == 3)
                        SetLink = value;
            }
        }
        private static byte SetLink = 0;

        public static int SetDelay //Port 通訊間隔時間
        {
            set
            {
                // No range check. Any value above 32 makes Convert.ToInt16(PortDelay * 1000) throw
                // OverflowException on the next read. BIN catches that and returns false; the
                // other readers let it propagate.
                PortDelay = value;
            }
        }

        //開啟 UsbKb
        public static int Open()
        {
            // Passes 273 as both PID and VID. The handle is returned unchanged, and callers should
            // treat a non-positive result as not opened.
            S_Handle = OpenUsbKb(273, 273);
            return S_Handle;
        }

        //關閉 UsbKb
        public static int Close()
        {
            // S_Handle keeps its old value after closing, so the "> 0" checks elsewhere still pass
            // until Open runs again.
            return CloseHandle(S_Handle);
        }

        //Send Data
        private static bool Write(byte[] DataS)
        {
            byte[] sBuf = new byte[9];                  //saveData
            // Accepts exactly eight payload bytes and shifts them into slots 1..8 behind the
            // leading 0.
            if (DataS.Length != 8 || S_Handle < 1)
                return false;

            sBuf[0] = 0;
            for (byte i = 1; i < 9; i++)
                sBuf[i] = DataS[i - 1];
            
            return WriteUsbKb(S_Handle, sBuf, 9);
        }

        //讀取 UsbKb
        private static Int16 Read(byte[] rBuf)
        {
            return ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000));
        }

        //是否為 ACK
        private static bool R_ack(bool Mode)
        //Mode = false => Must ACK , Ture => Get EzUSB Ver. and then ACK
        {
            byte[] rBuf = new byte[9];
            Int16 rLen;                 //receiveBuffer

            if (S_Handle > 0)
            {
                // Only a full 9-byte report is examined; a short read or timeout returns false in
                // both modes.
                rLen = ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000));
                if (rLen == 9)  //ACK
                {
                    // A plain ACK satisfies either mode. In version mode it also marks EzU_VER as
                    // holding no version text.
                    if (rBuf[1] == 0x06 && rBuf[2] == 0xFF)
                    {
                        if (Mode)
                            EzU_VER[0] = 0;
                        return true;
                    }
                    else if (Mode)
                    {
                        // In version mode, a first byte below 0x20 is taken as a NAK; anything
                        // else is accepted as version text.
                        if (rBuf[1] < 0x20)
                            return false;//NAK
                        else
                        {
                            EzU_VER[0] = 8;
                            // Example: the reply bytes 'V','1','.','2',0xFF,0xFF,0xFF,0xFF store
                            // "V1.2" in slots 1..4, zero out 5..8, and set EzU_VER[0] to 5.
                            for (byte i = 1; i < 9; i++)
                            {
                                if (rBuf[i] == 255)
                                {
                                    if (EzU_VER[0] == 8)
                                        EzU_VER[0] = i;
                                    EzU_VER[i] = 0;
                                }
                                else
                                    EzU_VER[i] = rBuf[i];
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //connect
        private static bool BIN()
        {
            // First probe: if the device answers this with an ACK or version text, the session is
            // open and the "bin" order is never sent.
            byte[] sBuf = new byte[] { 0, (byte)'{', (byte)'M', (byte)'V', (byte)'E', (byte)'R', (byte)'R', (byte)'R', (byte)'}' };
                
            // Every exception inside, including an overflowing delay in R_ack, ends as a false
            // return.
            try
            {

                if (S_Handle > 0)
                {
                    if (WriteUsbKb(S_Handle, sBuf, 9) && R_ack(true))   //EzUSB
                        return true;

                    Thread.Sleep(PortDelay * 10);
                    
                    // Without a prior OrderSend, the order becomes 0,'b','i','n'. SendLend then
                    // stays 4, so later calls reuse it.
                    if (SendLend == 0)
                    {
                        SendOrder[0] = 0;
                        SendOrder[1] = (byte)'b';
                        SendOrder[2] = (byte)'i';
                        SendOrder[3] = (byte)'n';
                        SendLend = 4;
                    }

                    // Pads from the end of the order through byte 8, so a 4-byte order becomes
                    // "bin" followed by five 0xFF bytes.
                    for (byte i = SendLend; i < 9; i++)
                        SendOrder[i] = 0xFF;
                    
                    if (WriteUsbKb(S_Handle, SendOrder, 9))
                    {
                        // Only the 7-byte order whose bytes 1..6 spell NL3096 may be answered with
                        // version text. Every other order needs a plain ACK.
                        if (SendLend == 7 && SendOrder[1]=='N' && SendOrder[2]=='L' && SendOrder[3]=='3' && SendOrder[4]=='0' && SendOrder[5]=='9' && SendOrder[6] == '6')
                            return R_ack(true);
                        else
                            return R_ack(false);	//SPI
                    }
                }
                return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Sends "end" and returns true only if the device ACKs.
        /// </summary>
        public static bool END()
        {
            byte[] sBuf = new byte[9];

            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                sBuf[1] = (byte)'e';
                sBuf[2] = (byte)'n';
                sBuf[3] = (byte)'d';
                for (int i = 4; i < 9; i++)
                    sBuf[i] = 0xFF;

                if (WriteUsbKb(S_Handle, sBuf, 9))
                    return R_ack(false);

            }
            return false;
        }

        private static int R_Parameter()
        {
            byte[] rBuf = new byte[9];
            Int16 rLen;                 //receiveBuffer

            rLen = ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000));

            // A short read returns 0, and GetParameter takes that as the signal to abort the pass.
            if (rLen == 9)
            {
                int rIndex = 1, Index = 0;
                while (rIndex < rLen)
                {
                    // Bytes 1..8 are four pairs of hex characters. For example, "1A2B3C4D" stores
                    // 0x1A, 0x2B, 0x3C and 0x4D. A non-hex pair throws FormatException to the
                    // caller.
                    string Res = Encoding.Default.GetString(rBuf, rIndex, 2);

                    rParameter[sIndexP + Index] = Convert.ToByte(Res, 16);

                    rIndex += 2;
                    Index++;
                }

                // Returns the advanced offset, which is always positive on success; 128 blocks end
                // at exactly 512.
                return sIndexP += 4;
            }

            return 0;
        }

        //Write:"set",ACK
        private static bool W_set()
        {
            // Asks the device to start sending the parameter image. No ACK is read here; the first
            // data report follows directly.
            byte[] sBuf = new byte[9];                  //saveData

            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                sBuf[1] = (byte)'s';
                sBuf[2] = (byte)'e';
                sBuf[3] = (byte)'t';
                for (int i = 4; i < 9; i++)
                    sBuf[i] = 0xFF;

                return WriteUsbKb(S_Handle, sBuf, 9);
            }

            return false;
        }

        private static bool W_6Ack()
        {
            byte[] sBuf = new byte[9];                  //saveData

            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                // The byte-6 frame acknowledges one received data block so the device sends the
                // next one.
                sBuf[1] = 6;
                for (int i = 2; i < 9; i++)
                    sBuf[i] = 0xFF;

                return WriteUsbKb(S_Handle, sBuf, 9);
            }
            return false;
        }

        private static bool W_ACK()
        {
            byte[] sBuf = new byte[9];                  //saveData

            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                sBuf[1] = (byte)'a';
                sBuf[2] = (byte)'c';
                sBuf[3] = (byte)'k';
                for (int i = 4; i < 9; i++)
                    sBuf[i] = 0xFF;

                return WriteUsbKb(S_Handle, sBuf, 9);
            }
            return false;
        }

        private static bool W_Nak()
        {
            byte[] sBuf = new byte[9];                  //saveData

            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                // Byte 15 tells the device the checksum did not match, and the loop then reads
                // another checksum report.
                sBuf[1] = 15;
                for (int i = 2; i < 9; i++)
                   sBuf[i] = 0xFF;

                return WriteUsbKb(S_Handle, sBuf, 9);
            }
            return false;
        }

        //checkSum
        private static bool CheckSum()
        {
            byte[] rBuf = new byte[9];
            Int16 rLen;                 //receiveBuffer
            byte Sum = 0;

            for (int i = 0; i < 128 * 4; i++)
                Sum = (byte)(Sum ^ rParameter[i]);

            // Up to three checksum reports are compared with the local XOR. The first match is
            // answered with "ack", and the result of that write is returned.
            for (int i = 0; i < 3; i++)
            {
                rLen = ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000));

                if (rLen == 9 && rBuf[1] == Sum)
                    return W_ACK();

                W_Nak();
            }

            return false;

        }

        //start,"stx"
        private static bool STX()
        {

            byte[] sBuf = new byte[9];                  //saveData
            
            if (S_Handle > 0)
            {
                sBuf[0] = 0;
                sBuf[1] = (byte)'s';
                sBuf[2] = (byte)'t';
                sBuf[3] = (byte)'x';
                for (int i = 4; i < 9; i++)
                    sBuf[i] = 0xFF;

                if (WriteUsbKb(S_Handle, sBuf, 9))
                    return R_ack(false);
            }
            return false;
        }

        private static int W_Parameter()
        {
            byte[] sBuf = new byte[9];                  //saveData

            sBuf[0] = 0;
            string tx;
            int Index = 1, t = 0;
            while (t< 4)
            {
                // BitConverter.ToString with a count of 1 yields the two uppercase hex digits of
                // one byte, e.g. 0x3C gives "3C". Each digit goes through mySwap.sByte into
                // adjacent frame slots.
                tx = BitConverter.ToString(rParameter, sIndexP + t, 1);
                if (tx.Length > 1)
                {
                    sBuf[Index] = mySwap.sByte(tx.Substring(0, 1));
                    sBuf[Index + 1] = mySwap.sByte(tx.Substring(1, 1));
                }
                else
                {
                    sBuf[Index] = (byte)'0';
                    sBuf[Index + 1] = mySwap.sByte(tx);
                }

                t++;
                Index += 2;
            }

            // The offset advances only after the block is ACKed, so a failed block returns 0 and
            // leaves sIndexP pointing at it.
            if (WriteUsbKb(S_Handle, sBuf, 9))
                if (R_ack(false))
                    return sIndexP += 4;
            
            return 0;
        }

        //writeCheckSum
        private static bool W_CheckSum()
        {
            byte[] sBuf = new byte[9];                  //saveData
            byte Sum = 0;


            for (int i = 0; i < 128 * 4; i++)
                Sum = (byte)(Sum ^ rParameter[i]);

            // Sends the XOR of the whole image in byte 1, retrying up to three times until the
            // device ACKs.
            for (int i = 0; i < 3; i++)
            {
                sBuf[0] = 0;
                sBuf[1] = Sum;
                for (int j = 2 ; j < 9 ; j++)
                    sBuf[j] = 0xFF;

                if (WriteUsbKb(S_Handle, sBuf, 9))
                    if (R_ack(false))
                        return true;
            }
            
            return false;
        }  

        //顯示寫寫入進度,0~100%
        public static int Progress()
        {
            // The result stays within 0..100 while sIndexP is within 0..512. For example, 0 gives
            // 0, 256 gives 50, and 512 gives 51300/512 = 100.
            int PCT = (((sIndexP + 1) * 100) / (128 * 4));
            return PCT;
        }   

        //傳送其他命令
        public static void OrderSend(byte[] Order,byte sLen)
        {
            // Copies Order[0..sLen-1], including Order[0], into the leading slot. sLen above 9 or
            // beyond Order's length throws, and sLen 0 restores the default "bin" order.
            SendLend = 0;
            while (SendLend < sLen)
            {
                SendOrder[SendLend] = Order[SendLend];
                SendLend++;
            }
        }

        //Read 晶片 flash 中的 Parameter
        public static byte GetParameter(byte[] DataS, bool ShowMsg)
        {
            int i, j;
            // Result codes: 1 means BIN failed, 2 means "set" could not be sent, 3 means all 128
            // blocks arrived but the checksum never matched, 4 means the block loop stopped early,
            // and 0 means success. The last pass's code is returned.
            byte rslt = 1;

            if (BIN())
            {
                if (ShowMsg) myProgress.CreateObj(128, "Loading");

                // Each of up to three passes restarts from offset 0.
                for (i = 0; i < 3; i++)
                {
                    sIndexP = 0;
                    if (W_set())
                    {
                        for (j = 0; j < (128); j++)
                        {
                            // A false return from ShowProgress ends the pass like a failed block,
                            // giving code 4, and the next pass begins.
                            if (ShowMsg && !myProgress.ShowProgress(j + 1)) break;

                            Application.DoEvents();

                            if (R_Parameter() > 0)
                            {
                                if (!W_6Ack()) break;
                            }
                            else
                                break;
                        }

                        if (j == 128)
                        {
                            if (CheckSum())
                            {
                                // DataS must hold at least 512 bytes. The copy reuses i, so
                                // setting it to 3 and breaking ends the retry loop.
                                for (i = 0; i < (128 * 4); i++)
                                    DataS[i] = rParameter[i];

                                i = 3; rslt = 0;
                                break;
                            }
                            rslt = 3;
                        }
                        else
                        {
                            rslt = 4;
                        }
                    }
                    else
                        rslt = 2;
                }

                if (ShowMsg) myProgress.CloseProgress();
            }

            return rslt;
        }

        //Write 晶片 flash 中的 Parameter 
        public static bool SetParameter(byte[] DataS, bool ShowMsg)
        {
            int i, j;

            // DataS must hold at least 512 bytes. The image is copied first so W_Parameter and
            // W_CheckSum both read from rParameter.
            for (i = 0; i < (128 * 4); i++)
                rParameter[i] = DataS[i];

            if (ShowMsg) myProgress.CreateObj(128, "Update");


            // Each pass needs an ACKed "stx", all 128 ACKed blocks and an ACKed checksum. The
            // session is then closed with END, whose ACK decides the return value.
            for (i = 0; i < 3; i++)
            {
                if (STX())
                {
                    sIndexP = 0;
                    for (j = 0; j < 128; j++)
                    {
                        if (ShowMsg && !myProgress.ShowProgress(j + 1)) break;

                        Application.DoEvents();

                        if (W_Parameter() < 1)
                            break;
                    }

                    if (j == 128 && W_CheckSum())
                    {
                        if (ShowMsg) myProgress.CloseProgress();
                        return END();
                    }
                }
            }
            if (ShowMsg) myProgress.CloseProgress();

            // After three failed passes, "end" is still sent and its result is ignored.
            END();
            return false;
        }

        //讀取AP CODE
        private static string CodeCheck()
        {
            byte[] rBuf = new byte[9];
            //Read AP,Return TRUE
            if (BIN())
            {

                rBuf[0] = 0;
                // The eight characters "CheckSum" fill bytes 1..8 with no 0xFF padding.
                rBuf[1] = (byte)'C';
                rBuf[2] = (byte)'h';
                rBuf[3] = (byte)'e';
                rBuf[4] = (byte)'c';
                rBuf[5] = (byte)'k';
                rBuf[6] = (byte)'S';
                rBuf[7] = (byte)'u';
                rBuf[8] = (byte)'m';

                if (WriteUsbKb(S_Handle, rBuf, 9))
                    if (ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000)) == 9)
                    {
                        // END's result is ignored. The reply's eight payload bytes are returned as
                        // text, and any failure before that yields "Fail" without sending "end".
                        END();
                        return Encoding.Default.GetString(rBuf, 1, 8);
                    }
            }
            return "Fail";
        }

        //讀取AP CODE
        private static string VersionS()
        {
            byte[] rBuf = new byte[9];
            string rStr="",Res="";
            // Fc starts at 4 so exactly one read happens before the real count is known. The loop
            // advances f by 4 per report.
            int Fc = 4,f=0;
            //Read AP,Return TRUE
            if (BIN())
            {

                rBuf[0] = 0;
                rBuf[1] = (byte)'A';
                rBuf[2] = (byte)'s';
                rBuf[3] = (byte)'k';
                rBuf[4] = (byte)'_';
                rBuf[5] = (byte)'N';
                rBuf[6] = (byte)'u';
                rBuf[7] = (byte)'m';
                rBuf[8] = (byte)0xFF;

                if (WriteUsbKb(S_Handle, rBuf, 9))
                {
                    for (f = 0; f < Fc; f+=4)
                    {
                        if (ReadUsbKb(S_Handle, rBuf, Convert.ToInt16(PortDelay * 1000)) != 9)
                            break;
                        
                        rStr = rStr + Encoding.Default.GetString(rBuf, 1, 8);

                        if (f == 0)
                        {
                            // The first two characters of the first reply are a hex count, and Fc
                            // becomes that count plus 1. Example: "05" gives Fc = 6, so reads
                            // happen at f = 0 and f = 4 (6 + 8 = 14 characters kept), and the loop
                            // exits at f = 8.
                            Fc = Convert.ToInt32(rStr.Substring(0, 2), 16) + 1;
                            rStr = rStr.Substring(2, 6);
                        }
                        // A byte-6 ACK requests the next report only when another read will
                        // follow.
                        if (f + 4 < Fc)//不是最後結束
                            if (!W_6Ack()) break;
                    }
                }
                // The result is kept only when the loop ended with f at or past Fc. A break on a short
                // read or a failed ACK leaves f below Fc, and the result is "Fail".
                if (f >= Fc)
                {
                    f = 0;
                    for (; f < rStr.Length; f += 2)
                    {
                        // The collected text is decoded as hex pairs until a 0xFF byte. Each byte
                        // is turned into one character through Encoding.Default, and the result is
                        // returned only if "end" is ACKed.
                        int b = Convert.ToInt32(rStr.Substring(f, 2), 16);

                        if (b == 0xFF)
                            break;

                        rBuf[0] = (byte)b;
                        Res = Res + Encoding.Default.GetString(rBuf,0,1);
                    }

                    if (END()) return Res;
                }
                else 
                    END();
            }
            return "Fail";
        }
   }
}
