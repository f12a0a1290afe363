/*
 * Wraps the native UsbKbLib.dll calls in static helpers that move strings and bytes through 9-byte
 * reports, where byte 0 is the report index (written as 0) and bytes 1 to 8 carry payload, padded
 * with 0xFF. All methods share the static HID_Handle for the native calls, and the logging ones
 * also share the RichTextBox MyDebugMessage. HID_Write and HID_Read follow the My_HID_ACK setting:
 * in that mode payload travels as ASCII hex pairs and each report is answered with a 06 FF
 * acknowledge report. HID_New_Write, HID_SendOrder, HID_ASK_Read and HID_Receive move raw bytes,
 * and every read timeout and retry count is derived from the My_rDelay setting string. gSwapASCII
 * and Swap_Byte convert between single bytes and printable bracketed tokens.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SybeVia
{
    public class MyParameter
    {
        /// <summary>
        /// Passed to every native read and write; W_6Ack and R_ack act only when it is greater than
        /// 0, while the other methods pass it on unchecked.
        /// </summary>
        public static int HID_Handle;
        /// <summary>
        /// Must be set before HID_New_Write, HID_W_ACK or HID_ASK_Read run, since ShowHID_Debug
        /// writes to it and a null value throws NullReferenceException.
        /// </summary>
        public static RichTextBox MyDebugMessage;
        public static byte bRunType = 0;

        public static byte[] HID_Buff = new byte[9];
        /// <summary>
        /// Set to true by HID_Write after each successful non-ACK report; nothing in this class
        /// clears it.
        /// </summary>
        public static bool HID_R = false;
        public static byte bASK_Rows;
        public static string[] ASK_Content;
        public static Byte[] CommandS = new Byte[1024];
        public static Int32 rTotalNum = 0; 

        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        public static extern Int32 OpenUsbKb(Int32 PID, Int32 VID);

        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        public static extern Int16 ReadUsbKb(Int32 hUsbKb,   //Handle to opened Device
                                     [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)]Byte[] buffer, //Byte array to receive data
                                     Int16 time);       //Read timeout


        // Write data to HID
        [DllImport("UsbKbLib.dll", CharSet = CharSet.Auto)]
        public static extern bool WriteUsbKb(Int32 hUsbKb,   //Handle to opened Device
                                     [MarshalAs(UnmanagedType.LPArray, SizeConst = 9)]Byte[] buffer, //Byte array to transmit data from
                                     Int16 buffersize);      //Size of buffer

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 CloseHandle(Int32 hObject);

        /// <summary>
        /// Logs one report as a single hex line, for example the acknowledge report becomes "W:
        /// 0006FFFFFFFFFFFFFF"; Mode 1 marks a write and any other value a read. It indexes exactly
        /// 9 bytes, so a shorter array throws. Assigning SelectedText inserts the line at the caret
        /// and replaces any selected text.
        /// </summary>
        private static void ShowHID_Debug(byte[] oBuf, byte Mode)
        {
            string sData = "";
            if (Mode == 1)
                sData = "W: ";
            else
                sData = "R: ";

            for (byte idx = 0; idx < 9; idx++)
            {
                byte bChar = oBuf[idx];
                sData += Convert.ToString(bChar, 16).PadLeft(2, '0').ToUpper();
            }
            MyDebugMessage.SelectedText = sData + "\r\n";
        }

        /// <summary>
        /// Builds the acknowledge report 00 06 FF FF FF FF FF FF FF and sends it; with no valid
        /// handle it returns false and writes nothing.
        /// </summary>
        private static bool W_6Ack()
        {
            byte[] Wrbuf = new byte[9];

            if (HID_Handle > 0)
            {
                Wrbuf[0] = 0x00; //Hid report index
                Wrbuf[1] = 0x06; //ack
                for (int i = 2; i < 9; i++)
                    Wrbuf[i] = 0xFF;

                return WriteUsbKb(HID_Handle, Wrbuf, 9);

            }
            return false;
        }

        /// <summary>
        /// Collects payload from successive reports into oBuf and returns the byte count, with a 0
        /// stored after the last byte, so oBuf needs room for the count plus one.
        /// </summary>
        public static int HID_Read(byte[] oBuf)
        {
            byte[] Rdbuf = new byte[9];
            Int16 iRead = 1;
            Int16 i = 0;

            // Reading goes on until a read returns zero or less; a positive count other than 9 is
            // skipped but does not stop the loop.
            while (iRead > 0)
            {
                // The timeout is My_rDelay times 1000, so "3" gives 3000. The product is cast to
                // Int16, so it stays positive only for values up to 32.
                iRead = ReadUsbKb(HID_Handle, Rdbuf, (Int16)(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 1000));

                if (iRead == 9)
                {
                    // In ACK mode the 8 payload bytes are four ASCII hex pairs, and j skips ahead
                    // inside the body. For example, the payload "41423031" yields 0x41, 0x42, 0x30
                    // and 0x31, four bytes per report.
                    for (int j = 1; j < 9; j++)
                    {
                        if (Properties.Settings.Default.My_HID_ACK)
                        {
                            string Charstring = System.Text.Encoding.Default.GetString(Rdbuf, j, 2);
                            oBuf[i++] = Convert.ToByte(Charstring, 16);
                            j++;
                        }
                        else
                        {
                            oBuf[i++] = Rdbuf[j];
                        }
                    }
                }

                // An acknowledge is sent after every read, including the final empty one. If it
                // cannot be written, 0 is returned and the bytes already collected are not
                // counted.
                if (Properties.Settings.Default.My_HID_ACK)
                {
                    if (W_6Ack() == false)
                        return 0;
                }
            }

            oBuf[i] = 0;
            return i;
        }

        /// <summary>
        /// Maps one uppercase hex digit to its ASCII code, for example "A" to 0x41. Any other
        /// string, including a lowercase digit, gives 0x30.
        /// </summary>
        private static byte sByte(string State)
        {
            if (State == "A")
                return 0x41;
            else if (State == "B")
                return 0x42;
            else if (State == "C")
                return 0x43;
            else if (State == "D")
                return 0x44;
            else if (State == "E")
                return 0x45;
            else if (State == "F")
                return 0x46;
            else if (State == "1")
                return 0x31;
            else if (State == "2")
                return 0x32;
            else if (State == "3")
                return 0x33;
            else if (State == "4")
                return 0x34;
            else if (State == "5")
                return 0x35;
            else if (State == "6")
                return 0x36;
            else if (State == "7")
                return 0x37;
            else if (State == "8")
                return 0x38;
            else if (State == "9")
                return 0x39;
            else
                return 0x30;
        }

        /// <summary>
        /// Performs one read and returns true only for a full report whose payload starts 06 FF;
        /// the remaining bytes are ignored, and a timeout or any other reply gives false.
        /// </summary>
        private static bool R_ack()
        {
            byte[] Rdbuf = new byte[9];
            Int16 iRead;

            if (HID_Handle > 0)
            {
                iRead = ReadUsbKb(HID_Handle, Rdbuf, (Int16)(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 1000));

                if (iRead == 9)
                {
                    if (Rdbuf[1] == 0x06 && Rdbuf[2] == 0xff)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sends a string in 8-byte payload reports, returning false on the first failed write or
        /// missing acknowledge. An empty string sends nothing and returns true.
        /// </summary>
        public static bool HID_Write(string sBuf)
        {
            byte[] Wrbuf_t = System.Text.Encoding.Default.GetBytes(sBuf);
            byte[] Wrbuf = new Byte[9];
            byte k = 1;
            Wrbuf[0] = 0;                     //Hid report index

            for (int j = 0; j < Wrbuf_t.Length; j++)
            {
                if (Properties.Settings.Default.My_HID_ACK)
                {
                    // In ACK mode each source byte is sent as two uppercase hex characters, so
                    // four source bytes fill one 8-byte report.
                    string Charstring = BitConverter.ToString(Wrbuf_t, j, 1).PadLeft(2, '0');
                    // For example 'J' (0x4A) becomes "4A" and is stored as 0x34, 0x41.
                    Wrbuf[k++] = sByte(Charstring.Substring(0, 1));
                    Wrbuf[k++] = sByte(Charstring.Substring(1, 1));
                }
                else
                {
                    // In non-ACK mode the inner loop copies up to 8 bytes at once. For
                    // "ABCDEFGHIJ" the first report carries "ABCDEFGH" and the second "IJ"
                    // followed by six 0xFF.
                    k = 1;
                    for (; k < 9; k++, j++)
                    {
                        if (j < Wrbuf_t.Length)
                            Wrbuf[k] = Wrbuf_t[j];
                        else
                            Wrbuf[k] = 0xFF;
                    }
                    // The inner loop leaves j one past the last byte it copied, and the outer j++
                    // would skip a byte without this step back.
                    j--;
                }

                // A report is sent only once all eight payload bytes are filled; in ACK mode the
                // last one is filled up with "00" pairs.
                if (j == Wrbuf_t.Length - 1)
                    for (; k < 9; k++) Wrbuf[k] = 0x30;
                // In non-ACK mode k is always 9 here. In ACK mode it reaches 9 after four source
                // bytes or after the padding of the last report.
                if (k == 9)
                {
                    if (WriteUsbKb(HID_Handle, Wrbuf, 9))
                    {
                        if (Properties.Settings.Default.My_HID_ACK)
                        {
                            if (R_ack() == false)
                                return false;
                        }
                        else
                        {
                            // In non-ACK mode no reply is awaited; the flag only records that a
                            // report went out.
                            HID_R = true;
                        }
                    }
                    else
                        return false;

                    // Resetting k starts the next report at payload byte 1; Wrbuf keeps its old
                    // bytes until they are overwritten.
                    k = 1;
                    Wrbuf[0] = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Splits the string into raw 8-byte reports padded with 0xFF and logs each one. Between
        /// reports it reads and logs one reply; after the last report it returns without reading.
        /// </summary>
        public static Int16 HID_New_Write(string sBuf, byte[] oBuf)
        {
            byte[] sWrbuf = System.Text.Encoding.Default.GetBytes(sBuf);
            byte[] Wrbuf = new Byte[9];
            byte[] Rdbuf = new byte[9];
            Int16 k;
            Int16 Len = 0;

            Wrbuf[0] = 0;                     //Hid report index

            for (int j = 0; j < sWrbuf.Length; j++)
            {
                k = 1;
                for (; k < 9; k++, j++)
                {
                    if (j < sWrbuf.Length)
                        Wrbuf[k] = sWrbuf[j];
                    else
                        Wrbuf[k] = 0xFF;
                }
                j--;

                if (k == 9)
                {
                    ShowHID_Debug(Wrbuf, 1);
                    if (WriteUsbKb(HID_Handle, Wrbuf, 9))
                    {
                        // After the step back, j is the index of the report's last slot, so the
                        // report just sent was the final one when j reaches the string's last
                        // index. With 8 bytes, j is 7 and the method stops; with 9 bytes, j is 7
                        // against an index of 8, so a reply is read first.
                        if (j >= sWrbuf.Length - 1)
                            return Len;
                        else
                        {
                            // The reply is only logged; its content is not checked, and a missed
                            // reply does not stop the next report.
                            k = ReadUsbKb(HID_Handle, Rdbuf, (Int16)(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 1000));
                            if (k == 9)
                            {
                                ShowHID_Debug(Rdbuf, 0);
                            }
                        }
                    }
                    else
                        return 0;

                    k = 1;
                    Wrbuf[0] = 0;
                }
            }

            return Len;
        }

        /// <summary>
        /// Sends the same acknowledge report as W_6Ack, but logs it and does not check the handle.
        /// </summary>
        public static bool HID_W_ACK()
        {
            byte[] ACKbuf = new byte[9] { 0, 0x06, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            ShowHID_Debug(ACKbuf, 1);
            return WriteUsbKb(HID_Handle, ACKbuf, 9);
        }

        /// <summary>
        /// Reads raw reports into oBuf until a 0x7D end byte closes a report, acknowledging each
        /// full report to ask for the next one. When iSend is true, an acknowledge goes out first
        /// and its result is ignored.
        /// </summary>
        public static Int16 HID_ASK_Read(byte[] oBuf, bool iSend)
        {
            byte[] Rdbuf = new byte[9];
            Int16 iRead;
            Int16 Len = 0;
            byte CNum = 0;

            if (iSend)
                HID_W_ACK();

            // The loop pre-decrements, so "3" gives 30 and allows up to 29 reads before a good
            // report resets the budget.
            int rrTimes = Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 10;
            while ((--rrTimes) > 0)
            {
                // Each wait is half of that used elsewhere, so "3" gives 1500.
                iRead = ReadUsbKb(HID_Handle, Rdbuf, (Int16)(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 500));

                if (iRead == 9)
                {
                    ShowHID_Debug(Rdbuf, 0);
                    // Payload bytes are copied up to and including the first 0x7D, and any bytes
                    // after it in the same report are dropped.
                    for (iRead = 1; iRead < 9; iRead++)
                    {
                        oBuf[Len++] = Rdbuf[iRead];
                        if (Rdbuf[iRead] == 0x7D)
                        {
                            break;
                        }
                    }
                    // The read ends only when 0x7D was found and the last payload byte is 0xFF
                    // padding or the 0x7D itself. For example, 41 42 7D FF FF FF FF FF returns 3
                    // bytes, ending with 0x7D.
                    if (iRead < 9)
                        if (Rdbuf[iRead] == 0x7D && (Rdbuf[8] == 0xFF || Rdbuf[8] == 0x7D))
                            return Len;

                    rrTimes = Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 10;
                    // The check runs only after a whole report, so Len can reach 264, and oBuf
                    // must hold at least that many bytes.
                    if (Len > 256)
                    {
                        break;
                    }

                    if (HID_W_ACK() == false)
                    {
                        break;
                    }
                    CNum = 0;
                }
                else
                {
                    // CNum counts consecutive failed reads. The first one with a nonzero return is
                    // answered by an acknowledge as a retry prompt, while a second one in a row,
                    // or a read returning 0, ends the read.
                    if ((++CNum) > 1 || iRead == 0)
                    {
                        break;
                    }
                        
                    if (HID_W_ACK() == false)
                    {
                        break;
                    }
                }
            }

            return Len;
        }

        /// <summary>
        /// Sends the string as raw 8-byte reports padded with 0xFF, without reading any reply or
        /// logging. It returns false at the first failed write and true for an empty string.
        /// </summary>
        public static bool HID_SendOrder(string sBuf)
        {
            byte[] sWrbuf = System.Text.Encoding.Default.GetBytes(sBuf);
            byte k;
            byte[] Wrbuf = new Byte[9];
            Wrbuf[0] = 0;                     //Hid report index

            for (int j = 0; j < sWrbuf.Length; j++)
            {
                k = 1;
                for (; k < 9; k++, j++)
                {
                    if (j < sWrbuf.Length)
                        Wrbuf[k] = sWrbuf[j];
                    else
                        Wrbuf[k] = 0xFF;
                }
                j--;

                if (k == 9)
                {
                    if (WriteUsbKb(HID_Handle, Wrbuf, 9) == false)
                        return false;

                    k = 1;
                    Wrbuf[0] = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends the 8 payload bytes of every full report to oBuf, with no end marker, and
        /// returns the count. Reading stops after My_rDelay reads in a row fail, or once Len
        /// exceeds 256, so oBuf needs at least 264 bytes.
        /// </summary>
        public static Int16 HID_Receive(byte[] oBuf)
        {
            byte[] Rdbuf = new byte[9];
            Int16 iRead;
            Int16 Len = 0;

            // Here the try count is My_rDelay itself, not times ten.
            int rrTimes = Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10);
            while ((rrTimes--) > 0)
            {
                iRead = ReadUsbKb(HID_Handle, Rdbuf, (Int16)(Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10) * 1000));
                if (iRead == 9)
                {
                    for (iRead = 1; iRead < 9; iRead++)
                        oBuf[Len++] = Rdbuf[iRead];

                    // Each full report restores the retry budget, so a steady stream keeps
                    // reading; with "3", three misses in a row, each waiting up to 3000, end it.
                    rrTimes = Convert.ToUInt16(Properties.Settings.Default.My_rDelay, 10);
                }

                if (Len > 256)
                {
                    break;
                }
            }

            return Len;
        }

        public static string gSwapASCII(byte bValue)
        {
            // Turns one byte into display text: control codes and 0x7F become names in brackets,
            // and '[' and ']' are escaped as "[[]" and "[]]" so that a bracket always starts a
            // token. Bytes from 0x80 up appear as hex, for example 0xA5 as "[0xA5]".
            if (bValue == 0x00)
                return "[NUL]";
            else if (bValue == 0x01)
                return "[SOH]";
            else if (bValue == 0x02)
                return "[STX]";
            else if (bValue == 0x03)
                return "[ETX]";
            else if (bValue == 0x04)
                return "[EOT]";
            else if (bValue == 0x05)
                return "[ENQ]";
            else if (bValue == 0x06)
                return "[ACK]";
            else if (bValue == 0x07)
                return "[BEL]";
            else if (bValue == 0x08)
                return "[BS]";
            else if (bValue == 0x09)
                return "[HT]";
            else if (bValue == 0x0A)
                return "[LF]";
            else if (bValue == 0x0B)
                return "[VT]";
            else if (bValue == 0x0C)
                return "[FF]";
            else if (bValue == 0x0D)
                return "[CR]";
            else if (bValue == 0x0E)
                return "[SO]";
            else if (bValue == 0x0F)
                return "[SI]";
            else if (bValue == 0x10)
                return "[DLE]";
            else if (bValue == 0x11)
                return "[DC1]";
            else if (bValue == 0x12)
                return "[DC2]";
            else if (bValue == 0x13)
                return "[DC3]";
            else if (bValue == 0x14)
                return "[DC4]";
            else if (bValue == 0x15)
                return "[NAK]";
            else if (bValue == 0x16)
                return "[SYN]";
            else if (bValue == 0x17)
                return "[ETB]";
            else if (bValue == 0x18)
                return "[CAN]";
            else if (bValue == 0x19)
                return "[EM]";
            else if (bValue == 0x1A)
                return "[SUB]";
            else if (bValue == 0x1B)
                return "[ESC]";
            else if (bValue == 0x1C)
                return "[FS]";
            else if (bValue == 0x1D)
                return "[GS]";
            else if (bValue == 0x1E)
                return "[RS]";
            else if (bValue == 0x1F)
                return "[US]";
            else if (bValue == 0x5B)
                return "[[]";
            else if (bValue == 0x5D)
                return "[]]";
            else if (bValue == 0x7F)
                return "[DEL]";
            else if (0x1F < bValue && bValue < 0x80)
            {
                // Printable bytes from 0x20 to 0x7E are decoded with Encoding.Default, so 0x41
                // gives "A".
                byte[] sBuf = new byte[1];
                sBuf[0] = bValue;
                return System.Text.Encoding.Default.GetString(sBuf);
            }
            else
                return "[0x" + Convert.ToString(bValue, 16).PadLeft(2, '0').ToUpper() + "]";
        }

        /// <summary>
        /// Reverses gSwapASCII for a single token, so "[CR]" gives 0x0D and "A" gives 0x41. An
        /// empty string or an unknown token gives 0, and a non-hex pair such as "[0xZZ]" makes
        /// Convert.ToByte throw FormatException.
        /// </summary>
        public static byte Swap_Byte(string sData)
        {
            if (sData.Length == 0)
                return 0;
            else if (sData == "[NUL]")
                return 0x00;
            else if (sData == "[SOH]")
                return 0x01;
            else if (sData == "[STX]")
                return 0x02;
            else if (sData == "[ETX]")
                return 0x03;
            else if (sData == "[EOT]")
                return 0x04;
            else if (sData == "[ENQ]")
                return 0x05;
            else if (sData == "[ACK]")
                return 0x06;
            else if (sData == "[BEL]")
                return 0x07;
            else if (sData == "[BS]")
                return 0x08;
            else if (sData == "[HT]")
                return 0x09;
            else if (sData == "[LF]")
                return 0x0A;
            else if (sData == "[VT]")
                return 0x0B;
            else if (sData == "[FF]")
                return 0x0C;
            else if (sData == "[CR]")
                return 0x0D;
            else if (sData == "[SO]")
                return 0x0E;
            else if (sData == "[SI]")
                return 0x0F;
            else if (sData == "[DLE]")
                return 0x10;
            else if (sData == "[DC1]")
                return 0x11;
            else if (sData == "[DC2]")
                return 0x12;
            else if (sData == "[DC3]")
                return 0x13;
            else if (sData == "[DC4]")
                return 0x14;
            else if (sData == "[NAK]")
                return 0x15;
            else if (sData == "[SYN]")
                return 0x16;
            else if (sData == "[ETB]")
                return 0x17;
            else if (sData == "[CAN]")
                return 0x18;
            else if (sData == "[EM]")
                return 0x19;
            else if (sData == "[SUB]")
                return 0x1A;
            else if (sData == "[ESC]")
                return 0x1B;
            else if (sData == "[FS]")
                return 0x1C;
            else if (sData == "[GS]")
                return 0x1D;
            else if (sData == "[RS]")
                return 0x1E;
            else if (sData == "[US]")
                return 0x1F;
            else if (sData == "[[]")
                return 0x5B;
            else if (sData == "[]]")
                return 0x5D;
            else if (sData == "[DEL]")
                return 0x7F;
            else if (sData.Length == 6 && sData.Substring(0, 3) == "[0x")
                return Convert.ToByte(sData.Substring(3, 2), 16);
            else if (sData.Length == 1)
            {
                // The char is cast to byte, which keeps only the low 8 bits of its UTF-16 code.
                char[] c = sData.ToCharArray();
                return (byte)c[0];
            }
            else
                return 0;
        }

    }
}
