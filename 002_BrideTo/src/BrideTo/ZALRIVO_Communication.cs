using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using BrideTo.Properties;
using CommonBase;
using dalvoNo;
using mtAPIr;
using mtAPIu;

namespace BrideTo
{
    /// <summary>
    /// The older lines' link to the scanner, over the link Sys_rInterface names: 0 RS-232
    /// (mtAPIr.RS232, the port settings of the Communication dialog), 1 USB-HID (mtAPIu.USB), 2 PS/2
    /// (dalvoNo.PS2). The three carry the scanner's 512-byte parameter block, bytes 0 to 511 of a
    /// BarcodeSetTable row. Firmware goes over the serial port. Each call returns 0 on success or the
    /// code Main_ZALRIVO.ErrorMessage explains: 1 no link to the scanner, 2 the link broke or was
    /// refused, 3 checksum wrong, 4 the transfer was cut short, 5 an upload cancelled, 6 the file is
    /// not a firmware file.
    /// </summary>
    public class ZALRIVO_Communication
    {
        private byte Interface;
        private bool LinkOpen = false;
        private const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, C = 0x43;

        /// <summary>
        /// Action 0 writes row Row to the scanner (row 0, the defaults: Reset; row 3: Update). Action
        /// 1 reads the scanner into row Row (row 1: Retrieve; row 4: TestScan's link test) and closes
        /// the link; Action 2 reads and keeps it open for Set_Machinery or CloseCommunication (Match).
        /// </summary>
        public byte Get_Machinery_Set(byte Row, byte Action)
        {
            if (Action == 0) return Set_Machinery(Row);
            byte[] Block = new byte[512];
            byte RbTe = Link();
            try
            {
                if (RbTe == 0)
                {
                    if (Interface == 1) RbTe = USB.GetParameter(Block, true);
                    else if (Interface == 2) RbTe = PS2.GetParameter(Block, true, false);
                    else RbTe = RS232.GetParameter(Block, true);
                }
            }
            catch (Exception) { RbTe = 4; }
            if (RbTe == 0)
            {
                for (int i = 0; i < 512; i++)
                    MyParameter.BarcodeSetTable[Row, i] = Block[i];
                // The version text the scanner answered the link with (USB and RS-232).
                byte[] Ver = Interface == 1 ? USB.EzU_VER : RS232.EzU_VER;
                if (Interface != 2 && Ver[0] != 0)
                    MyParameter.M_EzU_Vers = Encoding.Default.GetString(Ver, 1, 8).TrimEnd('\0').PadRight(8);
            }
            if (RbTe != 0 || Action != 2) CloseCommunication();
            return RbTe;
        }

        /// <summary>
        /// Hands the link the exchange went over back to the settings, as
        /// New_Communication_Obj.Get_Communication does. This link tries no other settings than the
        /// saved ones, so Show and Mode change nothing here.
        /// </summary>
        public void Get_Communication(bool Show, byte Mode)
        {
            Settings.Default.Sys_rInterface = Interface;
        }

        /// <summary>Ends the exchange ("end") and closes the link, if it is open.</summary>
        public void CloseCommunication()
        {
            Close(true);
        }

        /// <summary>Writes row Row to the scanner, over the link a Match read left open or a new one.</summary>
        public byte Set_Machinery(byte Row)
        {
            byte[] Block = new byte[512];
            for (int i = 0; i < 512; i++)
                Block[i] = MyParameter.BarcodeSetTable[Row, i];
            byte RbTe = Link();
            if (RbTe != 0) return RbTe;
            bool Done;
            try
            {
                if (Interface == 1) Done = USB.SetParameter(Block, true);
                else if (Interface == 2) Done = PS2.SetParameter(Block, true);
                else Done = RS232.SetParameter(Block, true);
            }
            catch (Exception) { Done = false; }
            // SetParameter has sent the "end" itself.
            Close(false);
            return Done ? (byte)0 : (byte)2;
        }

        /// <summary>Opens the link of Sys_rInterface unless it is open: 0, or 1 when there is none.</summary>
        private byte Link()
        {
            if (LinkOpen) return 0;
            Interface = Settings.Default.Sys_rInterface;
            try
            {
                if (Interface == 1)
                {
                    USB.SetDelay = Settings.Default.Sys_rDelayUSB;
                    LinkOpen = USB.Open() > 0;
                }
                else if (Interface == 2)
                {
                    PS2.SetDelay = Settings.Default.Sys_rDelayPS2;
                    LinkOpen = PS2.BeginLine(true);
                }
                else
                {
                    RS232.SetDelay = Settings.Default.Sys_rDelayRS232;
                    LinkOpen = OpenSavedPort();
                }
            }
            // UsbKbLib.dll or Ps2KbLib.dll is not on this machine.
            catch (Exception) { LinkOpen = false; }
            return LinkOpen ? (byte)0 : (byte)1;
        }

        /// <summary>Opens the port with the Communication dialog's saved settings, as TestScan reads them.</summary>
        private static bool OpenSavedPort()
        {
            return OpenPort(Settings.Default.Sys_rBaudrate, TestScan.F_ParityState(Settings.Default.Sys_rParity),
                Settings.Default.Sys_rDataBit + 7, TestScan.F_StopBits(Settings.Default.Sys_rStopBit + 1));
        }

        private static bool OpenPort(int Baudrate, Parity PortParity, int DataBit, StopBits PortStopBits)
        {
            return RS232.Open(Settings.Default.Sys_rCommPort, Baudrate, PortParity, DataBit, PortStopBits) > 0;
        }

        private void Close(bool End)
        {
            if (!LinkOpen) return;
            LinkOpen = false;
            try
            {
                if (Interface == 1)
                {
                    if (End) USB.END();
                    USB.Close();
                }
                else if (Interface == 2)
                {
                    if (End) PS2.END();
                    PS2.Close();
                }
                else
                {
                    if (End) RS232.END();
                    RS232.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The file sent as it is over the saved serial settings: the code tells of the MTO type
        /// only its port settings and the .bin file.
        /// </summary>
        public byte MTO_Update(string FilePath)
        {
            byte[] File;
            byte RbTe = Firmware(FilePath, false, out File);
            if (RbTe != 0) return RbTe;
            myProgress.CreateObj((File.Length + 1023) / 1024, "Update");
            byte[] Part = new byte[1024];
            for (int i = 0; i < File.Length && RbTe == 0; i += 1024)
            {
                int Len = Math.Min(1024, File.Length - i);
                Array.Copy(File, i, Part, 0, Len);
                if (!myProgress.ShowProgress(i / 1024 + 1)) RbTe = 5;
                else if (!RS232.Send(Part, Len)) RbTe = 4;
            }
            myProgress.CloseProgress();
            RS232.Close();
            return RbTe;
        }

        /// <summary>Uart_Ymode's upload without the file blocks 0: XMODEM-1K, CRC-16, padded with 1A.</summary>
        public byte Xmodem_Update(string FilePath)
        {
            byte[] File;
            byte RbTe = Firmware(FilePath, false, out File);
            if (RbTe == 0) RbTe = Modem(File, null);
            RS232.Close();
            return RbTe;
        }

        /// <summary>As Uart_Ymode sends (YMODEM-1K, CRC-16), at the dialog's fixed 115200 8N1.</summary>
        public byte Ymodem_Update(string FilePath)
        {
            byte[] File;
            byte RbTe = Firmware(FilePath, true, out File);
            if (RbTe == 0) RbTe = Modem(File, Path.GetFileName(FilePath.Replace('\\', '/')));
            RS232.Close();
            return RbTe;
        }

        /// <summary>
        /// Reads the file (under 1024 bytes it is no firmware: 6) and opens the port (1) with the
        /// saved settings, or Fixed at 115200 8N1.
        /// </summary>
        private static byte Firmware(string FilePath, bool Fixed, out byte[] File)
        {
            File = null;
            try { File = System.IO.File.ReadAllBytes(FilePath); }
            catch (Exception) { return 6; }
            if (File.Length < 1024) return 6;
            RS232.SetDelay = Settings.Default.Sys_rDelayRS232;
            if (Fixed)
                return OpenPort(115200, Parity.None, 8, StopBits.One) ? (byte)0 : (byte)1;
            return OpenSavedPort() ? (byte)0 : (byte)1;
        }

        /// <summary>
        /// The boot loader's upload as Uart_Ymode's MainF1 makes it: spaces until the scanner answers,
        /// '1' and its 'C', the header block 0 (YMODEM, Name not null: name, 0, size) answered ACK,
        /// 1024-byte blocks 1, 2, ... with CRC-16 each answered ACK (NAK or silence: again, 5 times at
        /// most), EOT until ACK, the empty header (YMODEM), then '2'.
        /// </summary>
        private static byte Modem(byte[] File, string Name)
        {
            bool Woke = false;
            for (int i = 0; i < 10 && !Woke; i++)
            {
                RS232.Send(new byte[] { 0x20 }, 1);
                Woke = RS232.Receive(1000) >= 0;
            }
            if (!Woke) return 1;
            while (RS232.Receive(200) >= 0) { }
            RS232.Send(new byte[] { 0x31 }, 1);
            if (Reply(3000, true) != C) return 2;
            if (Name != null)
            {
                if (Reply(3000, true) != C) return 2;
                byte[] Info = Encoding.Default.GetBytes(Name + "\0" + File.Length);
                if (!Block(SOH, 0, Info, 0, 128, 0)) return 2;
            }
            myProgress.CreateObj((File.Length + 1023) / 1024, "Update");
            byte RbTe = 0;
            for (int n = 1; (n - 1) * 1024 < File.Length && RbTe == 0; n++)
            {
                if (!myProgress.ShowProgress(n)) RbTe = 5;
                else if (!Block(STX, (byte)n, File, (n - 1) * 1024, 1024, Name == null ? (byte)0x1A : (byte)0))
                    RbTe = 4;
            }
            myProgress.CloseProgress();
            if (RbTe != 0) return RbTe;
            int Tries = 0;
            do
                RS232.Send(new byte[] { EOT }, 1);
            while (Reply(1000, false) != ACK && ++Tries < 10);
            if (Tries == 10) return 4;
            if (Name != null)
            {
                if (Reply(3000, true) == C) Block(SOH, 0, new byte[0], 0, 128, 0);
                else return 4;
            }
            RS232.Send(new byte[] { 0x32 }, 1);
            return 0;
        }

        /// <summary>
        /// Sends one block (start byte, number, its complement, Len bytes from Data at Start with Pad
        /// after the data, CRC high byte first) until it is answered ACK, at most 5 times.
        /// </summary>
        private static bool Block(byte Start, byte Number, byte[] Data, int From, int Len, byte Pad)
        {
            byte[] Packet = new byte[Len + 5];
            Packet[0] = Start;
            Packet[1] = Number;
            Packet[2] = (byte)(255 - Number);
            for (int i = 0; i < Len; i++)
                Packet[3 + i] = From + i < Data.Length ? Data[From + i] : Pad;
            int Crc = Crc16(Packet, 3, Len);
            Packet[Len + 3] = (byte)(Crc >> 8);
            Packet[Len + 4] = (byte)Crc;
            for (int i = 0; i < 5; i++)
            {
                RS232.Send(Packet, Packet.Length);
                if (Reply(3000, false) == ACK) return true;
            }
            return false;
        }

        /// <summary>CRC-16 as Uart_Ymode's tables give it: polynomial 0x1021, start 0.</summary>
        public static int Crc16(byte[] Data, int Start, int Len)
        {
            int Crc = 0;
            for (int i = Start; i < Start + Len; i++)
            {
                Crc ^= Data[i] << 8;
                for (int k = 0; k < 8; k++)
                    Crc = (Crc & 0x8000) != 0 ? (Crc << 1 ^ 0x1021) & 0xFFFF : Crc << 1 & 0xFFFF;
            }
            return Crc;
        }

        /// <summary>The first ACK, NAK (or 'C', when TakeC) the scanner sends within ms milliseconds, or -1.</summary>
        private static int Reply(int ms, bool TakeC)
        {
            for (Stopwatch T = Stopwatch.StartNew(); T.ElapsedMilliseconds < ms;)
            {
                int b = RS232.Receive(ms - (int)T.ElapsedMilliseconds);
                if (b == ACK || b == NAK || (TakeC && b == C)) return b;
            }
            return -1;
        }
    }
}
