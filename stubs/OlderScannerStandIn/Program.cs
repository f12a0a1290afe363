// stubs/OlderScannerStandIn: a stand-in older-line scanner for trying and testing BrideTo's older
// machine types on this machine, not part of the product. It answers on the device side of a
// pseudo-terminal pair (first argument: its path) the exchange of the link libraries (mtAPIr over
// RS-232; mtAPIu.USB speaks it in HID reports): 8-byte packets, unused bytes 0xFF. It keeps a
// 512-byte parameter block, starting as BrideTo's factory defaults, that a write changes and a read
// returns. Outside an exchange it answers the boot loader's wake-up spaces and on '1' receives a
// firmware upload (YMODEM-1K or XMODEM, stubs/YmodemStandIn) into the folder of the second
// argument. Third argument: the version it answers "{MVERRR}" with ("-": none, it NAKs the probe
// and takes "bin"; default XXX.XXX). Fourth: how many wrong checksums it sends on reads (default 0).
using System;
using System.Linq;
using System.Text;
using System.Threading;

namespace OlderScannerStandIn
{
    static class Program
    {
        static readonly byte[] Ack = Packet(6), Nak = Packet(0x0F);
        static readonly byte[] block = new byte[512], written = new byte[512];
        static string version = "XXX.XXX";
        static int wrongSums;
        // 0 idle; 1 sent data packet at index, awaiting 06; 2 sent the checksum;
        // 3 taking data packets at index; 4 awaiting the checksum of the data taken
        static int state, index;

        static void Main(string[] args)
        {
            BrideTo.MyParameter.ScannerDefault();
            for (int i = 0; i < 512; i++) block[i] = BrideTo.MyParameter.BarcodeSetTable[0, i];
            if (args.Length > 2) version = args[2] == "-" ? null : args[2];
            if (args.Length > 3) wrongSums = int.Parse(args[3]);
            YmodemStandIn.Open(args[0]);
            var packet = new byte[8];
            while (true)
            {
                int b = YmodemStandIn.Get(Timeout.Infinite);
                if (state == 0 && b == ' ') { YmodemStandIn.Send((byte)b); continue; }
                if (state == 0 && b == '1') { YmodemStandIn.Receive(args[1]); continue; }
                if (state == 0 && b == '2') continue;   // the boot loader's "run" after an upload
                packet[0] = (byte)b;
                int n = 1;
                while (n < 8 && (b = YmodemStandIn.Get(1000)) >= 0) packet[n++] = (byte)b;
                if (n < 8) continue;
                byte[] reply = Answer(packet);
                if (reply != null) YmodemStandIn.Send(reply);
            }
        }

        static byte[] Packet(params byte[] data) => data.Concat(Enumerable.Repeat((byte)0xFF, 8 - data.Length)).ToArray();

        static byte Sum(byte[] data) => data.Aggregate((byte)0, (s, x) => (byte)(s ^ x));

        /// <summary>The reply to one packet from the host, or null.</summary>
        static byte[] Answer(byte[] p)
        {
            string text = Encoding.ASCII.GetString(p.TakeWhile(x => x != 0xFF).ToArray());
            if (state == 3 && text.Length == 8 && text.All(Uri.IsHexDigit))
            {
                for (int i = 0; i < 4; i++) written[index + i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                index += 4;
                if (index == 512) state = 4;
                return Ack;
            }
            switch (text)
            {
                case "{MVERRR}": return version == null ? Nak : Packet(Encoding.ASCII.GetBytes(version));
                case "bin": return Ack;
                case "set": state = 1; index = 0; return Data();
                case "stx": state = 3; index = 0; return Ack;
                case "end": state = 0; return Ack;
                case "ack": if (state == 2) state = 0; return null;
            }
            if (state == 4)
            {
                if (p[0] != Sum(written)) return Nak;
                Array.Copy(written, block, 512);
                state = 0;
                return Ack;
            }
            if (state == 1 && p[0] == 0x06)
            {
                index += 4;
                if (index < 512) return Data();
                state = 2;
                return CheckSum();
            }
            if (state == 2 && p[0] == 0x0F) return CheckSum();
            return null;
        }

        static byte[] Data() => Encoding.ASCII.GetBytes(BitConverter.ToString(block, index, 4).Replace("-", ""));

        static byte[] CheckSum() => Packet((byte)(wrongSums-- > 0 ? Sum(block) ^ 0xFF : Sum(block)));
    }
}
