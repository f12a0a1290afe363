// stubs/OlderScannerStandIn: a stand-in older-line scanner for trying and testing BrideTo's older
// machine types on this machine, not part of the product. It answers on the device side of a
// pseudo-terminal pair (first argument: its path) the exchange of the link libraries: mtAPIr over
// RS-232 in 8-byte packets, unused bytes 0xFF; mtAPIu.USB the same in USB-HID reports (a report ID
// 0 before each packet, through stubs/UsbKbLib); dalvoNo.PS2 its keyboard-port form (through
// stubs/Ps2KbLib: orders padded with 'z', "ack"/"wit"/"nak" for 06/ack/0F, the checksum in hex;
// answered in scan codes, "ACK" for 06). The first packet of an exchange tells the link. It keeps
// a 512-byte parameter block, starting as BrideTo's factory defaults, that a write changes and a
// read returns. Outside an exchange it answers the boot loader's wake-up spaces and on '1' receives
// a firmware upload (YMODEM-1K or XMODEM, stubs/YmodemStandIn) into the folder of the second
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
        // The link of the exchange: 0 RS-232, 1 USB-HID, 2 PS/2
        static int link;
        // PS/2 scan codes (set 1) of the characters the scanner answers with
        const string Keys = "0123456789ABCDEFKNz";
        static readonly byte[] Codes = { 0x0B, 2, 3, 4, 5, 6, 7, 8, 9, 10, 0x1E, 0x30, 0x2E, 0x20, 0x12, 0x21, 0x25, 0x31, 0x2C };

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
                if (state == 0) link = b == 0 ? 1 : 0;
                if (link == 1 && (b = YmodemStandIn.Get(1000)) < 0) continue;
                packet[0] = (byte)b;
                int n = 1;
                while (n < 8 && (b = YmodemStandIn.Get(1000)) >= 0) packet[n++] = (byte)b;
                if (n < 8) continue;
                if (state == 0 && packet.Contains((byte)'z')) link = 2;
                byte[] reply = Answer(link == 2 ? FromPs2(packet) : packet);
                if (reply != null) YmodemStandIn.Send(link == 1 ? new byte[] { 0 }.Concat(reply).ToArray() : link == 2 ? ToPs2(reply) : reply);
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

        /// <summary>A PS/2 packet in the RS-232 form.</summary>
        static byte[] FromPs2(byte[] p)
        {
            string text = Encoding.ASCII.GetString(p.TakeWhile(x => x != 'z').ToArray());
            if (text == "ack") return Ack;
            if (text == "nak") return Nak;
            if (text == "wit") return Packet(Encoding.ASCII.GetBytes("ack"));
            if (text.Length == 2 && text.All(Uri.IsHexDigit)) return Packet(Convert.ToByte(text, 16));
            return Packet(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>A reply in PS/2 scan codes: ACK, NAK, the data's hex digits or the checksum's, then 'z'.</summary>
        static byte[] ToPs2(byte[] r)
        {
            string text = r == Ack ? "ACK" : r == Nak ? "NAK" : r[1] == 0xFF ? r[0].ToString("X2") : Encoding.ASCII.GetString(r);
            return text.PadRight(8, 'z').Select(c => Codes[Keys.IndexOf(c)]).ToArray();
        }

        static byte[] Data() => Encoding.ASCII.GetBytes(BitConverter.ToString(block, index, 4).Replace("-", ""));

        static byte[] CheckSum() => Packet((byte)(wrongSums-- > 0 ? Sum(block) ^ 0xFF : Sum(block)));
    }
}
