using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonBase;

namespace mtAPIr
{
    /// <summary>
    /// The RS-232 member of the older lines' link libraries (mtAPIu.USB, dalvoNo.PS2): the exchange
    /// that mtAPIu.USB speaks in USB-HID reports, sent as the same 8 bytes (the report without its
    /// ID byte, unused bytes 0xFF) over a serial port, with the same result codes. Connect:
    /// "{MVERRR}" answered by version text or 06 FF, else "bin" answered by 06 FF. Read: "set", 128
    /// packets of 8 hex digits (4 bytes) each answered 06 FF, then the XOR of the 512 bytes, answered
    /// "ack", or 0F and read again up to 3 times. Write: "stx", 128 packets, the XOR, "end", each
    /// answered 06 FF.
    /// </summary>
    public class RS232
    {
        private static SerialPort Port = new SerialPort();
        private static int PortDelay = 10;
        private static byte[] rParameter = new byte[128 * 4];
        private static int sIndexP;

        /// <summary>
        /// The version text the scanner answered "{MVERRR}" with, as in mtAPIu.USB: [0] is 0 when it
        /// answered ACK only, else the index of the first unused byte (8 when all are used).
        /// </summary>
        public static byte[] EzU_VER = new byte[9];

        /// <summary>Time a reply may take, in 100 ms (Sys_rDelayRS232).</summary>
        public static int SetDelay
        {
            set
            {
                PortDelay = value;
            }
        }

        /// <summary>Opens the port with DTR and RTS raised; 1 when it is open, 0 when it cannot be.</summary>
        public static int Open(string PortName, int BaudRate, Parity PortParity, int DataBits, StopBits PortStopBits)
        {
            try
            {
                Port.Close();
                Port.PortName = PortName;
                Port.BaudRate = BaudRate;
                Port.Parity = PortParity;
                Port.DataBits = DataBits;
                Port.StopBits = PortStopBits;
                Port.ReadTimeout = PortDelay * 100;
                Port.WriteTimeout = PortDelay * 100;
                Port.Open();
                Port.DtrEnable = true;
                Port.RtsEnable = true;
                Port.DiscardInBuffer();
                return 1;
            }
            catch (Exception) { return 0; }
        }

        public static int Close()
        {
            Port.Close();
            return 1;
        }

        /// <summary>Sends Len bytes as they are (firmware uploads).</summary>
        public static bool Send(byte[] Data, int Len)
        {
            try
            {
                Port.Write(Data, 0, Len);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>The next byte received within ms milliseconds, or -1.</summary>
        public static int Receive(int ms)
        {
            try
            {
                Port.ReadTimeout = Math.Max(ms, 1);
                return Port.ReadByte();
            }
            catch (Exception) { return -1; }
            finally { Port.ReadTimeout = PortDelay * 100; }
        }

        //One packet: the text's bytes, then 0xFF
        private static bool Write(byte[] DataS, int sLen)
        {
            byte[] sBuf = new byte[8];
            for (int i = 0; i < 8; i++)
                sBuf[i] = i < sLen ? DataS[i] : (byte)0xFF;
            return Send(sBuf, 8);
        }

        private static bool Write(string Order)
        {
            return Write(Encoding.ASCII.GetBytes(Order), Order.Length);
        }

        //8 bytes within PortDelay
        private static bool Read(byte[] rBuf)
        {
            int rLen = 0;
            try
            {
                while (rLen < 8)
                    rLen += Port.Read(rBuf, rLen, 8 - rLen);
                return true;
            }
            catch (Exception) { return false; }
        }

        //Mode = false => Must ACK , Ture => Get EzUSB Ver. and then ACK
        private static bool R_ack(bool Mode)
        {
            byte[] rBuf = new byte[8];
            if (!Read(rBuf)) return false;
            if (rBuf[0] == 0x06 && rBuf[1] == 0xFF)
            {
                if (Mode) EzU_VER[0] = 0;
                return true;
            }
            if (!Mode || rBuf[0] < 0x20) return false;
            EzU_VER[0] = 8;
            for (byte i = 1; i < 9; i++)
            {
                if (rBuf[i - 1] == 0xFF)
                {
                    if (EzU_VER[0] == 8) EzU_VER[0] = i;
                    EzU_VER[i] = 0;
                }
                else
                    EzU_VER[i] = rBuf[i - 1];
            }
            return true;
        }

        //connect
        private static bool BIN()
        {
            if (Write("{MVERRR}") && R_ack(true))
                return true;
            Thread.Sleep(PortDelay * 10);
            Port.DiscardInBuffer();
            return Write("bin") && R_ack(false);
        }

        public static bool END()
        {
            return Write("end") && R_ack(false);
        }

        private static int R_Parameter()
        {
            byte[] rBuf = new byte[8];
            if (!Read(rBuf)) return 0;
            for (int i = 0; i < 4; i++)
            {
                byte Value;
                if (!byte.TryParse(Encoding.ASCII.GetString(rBuf, i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out Value))
                    return 0;
                rParameter[sIndexP + i] = Value;
            }
            return sIndexP += 4;
        }

        private static byte Sum()
        {
            byte Sum = 0;
            for (int i = 0; i < 128 * 4; i++)
                Sum = (byte)(Sum ^ rParameter[i]);
            return Sum;
        }

        //checkSum: read up to 3 times, NAK after each mismatch, "ack" on a match
        private static bool CheckSum()
        {
            byte[] rBuf = new byte[8];
            for (int i = 0; i < 3; i++)
            {
                if (Read(rBuf) && rBuf[0] == Sum())
                    return Write("ack");
                Write(new byte[] { 0x0F }, 1);
            }
            return false;
        }

        private static int W_Parameter()
        {
            string tx = BitConverter.ToString(rParameter, sIndexP, 4).Replace("-", "");
            if (Write(tx) && R_ack(false))
                return sIndexP += 4;
            return 0;
        }

        private static bool W_CheckSum()
        {
            for (int i = 0; i < 3; i++)
                if (Write(new byte[] { Sum() }, 1) && R_ack(false))
                    return true;
            return false;
        }

        /// <summary>
        /// Reads the 512-byte block into DataS. Result: 0 done, 1 no connect, 2 "set" not sent, 3
        /// checksum wrong, 4 a packet missing or the progress window closed; 3 attempts.
        /// </summary>
        public static byte GetParameter(byte[] DataS, bool ShowMsg)
        {
            int i, j;
            byte rslt = 1;
            if (BIN())
            {
                if (ShowMsg) myProgress.CreateObj(128, "Loading");
                for (i = 0; i < 3; i++)
                {
                    sIndexP = 0;
                    if (Write("set"))
                    {
                        for (j = 0; j < 128; j++)
                        {
                            if (ShowMsg && !myProgress.ShowProgress(j + 1)) break;
                            Application.DoEvents();
                            if (R_Parameter() < 1 || !Write(new byte[] { 0x06 }, 1)) break;
                        }
                        if (j == 128)
                        {
                            if (CheckSum())
                            {
                                Array.Copy(rParameter, DataS, 128 * 4);
                                rslt = 0;
                                break;
                            }
                            rslt = 3;
                        }
                        else
                            rslt = 4;
                    }
                    else
                        rslt = 2;
                }
                if (ShowMsg) myProgress.CloseProgress();
            }
            return rslt;
        }

        /// <summary>Writes the 512 bytes of DataS; true when the scanner took them and the "end".</summary>
        public static bool SetParameter(byte[] DataS, bool ShowMsg)
        {
            int i, j;
            Array.Copy(DataS, rParameter, 128 * 4);
            if (ShowMsg) myProgress.CreateObj(128, "Update");
            for (i = 0; i < 3; i++)
            {
                if (Write("stx") && R_ack(false))
                {
                    sIndexP = 0;
                    for (j = 0; j < 128; j++)
                    {
                        if (ShowMsg && !myProgress.ShowProgress(j + 1)) break;
                        Application.DoEvents();
                        if (W_Parameter() < 1) break;
                    }
                    if (j == 128 && W_CheckSum())
                    {
                        if (ShowMsg) myProgress.CloseProgress();
                        return END();
                    }
                }
            }
            if (ShowMsg) myProgress.CloseProgress();
            END();
            return false;
        }
    }
}
