// stubs/ScannerStandIn: the stand-in scanner's UHF reader module, not part of the product. It
// answers the FF-framed binary frames (FF LEN CMD <LEN bytes> CRC(2); the CRC and the reader's
// reply form are UhfReaderStandIn's) that BrideTo's UHF_Function sends after {MUHFB1}, in the
// forms its UHF_Judge reads, and keeps what a write sets:
// - the module application's items: E0 gg ss <data> writes, E1 gg ss reads; E0 00 07 puts them
//   back to their starting values, E0 00 0A sets the clock (E1 00 0A reads it); E0 00 02 / 00 03
//   (enter and leave the settings) are acknowledged. Replies FF LEN E0|E1 ST1 ST2 gg ss <data>,
//   LEN counting everything after the command byte;
// - the Gen2 reader behind it: 6B 05 ss reads a Gen2 value, 61 04 the antenna powers, 67 the
//   region, 65 the channel table, replied FF LEN CMD ST1 ST2 <LEN data> as the reader sends them;
// - the reader orders wrapped for the module, AA 'Moduletech' AA 40 op rw <data> sum BB: 40 06
//   tag baud rate and 40 04 power-on application (read and write), 40 9B Gen2 value, 40 91
//   antenna powers, 40 97 region (its whole channel plan comes with it), 40 95 channels, 40 AA
//   the reader's starting values; replied in the same wrapping.
// Every other frame goes to UhfReaderStandIn's simulated Gen2 tag: UHF_TAG_AP's on BrideTo's port
// (91 at open, 28 Read, 2D Write, 25 Lock, 26 Kill; its E0 00 02 / 00 03 are acknowledged above).
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ScannerStandIn
{
    public class UhfModule
    {
        static readonly byte[] Wrap = Encoding.ASCII.GetBytes("Moduletech");

        // The application's items at power-up, keyed group * 256 + sub-code. The two version
        // texts carry the three NULs the module sends after them.
        static Dictionary<int, byte[]> Application() => new Dictionary<int, byte[]>
        {
            [0x0004] = Text("UHF-AP 1.00", 23), [0x0005] = Text("UHF-M 1.00", 19),
            [0x0008] = B(1), [0x0009] = B(0, 180),
            [0x0204] = B(0), [0x0200] = B(4), [0x0201] = B(0), [0x0202] = B(0, 0, 0, 0x20), [0x0203] = B(0), [0x0205] = B(0),
            [0x0400] = B(0), [0x0401] = B(0), [0x0402] = B(0, 0x20), [0x0404] = B(0), [0x0403] = B(0, 0x20), [0x0405] = B(0),
            [0x0300] = B(2), [0x0301] = B(6), [0x0302] = B(0, 0, 0, 0), [0x0303] = B(0), [0x0304] = B(0), [0x0305] = B(0, 0, 0, 0),
            [0x0100] = B(0), [0x0101] = B(0), [0x0102] = B(0x03, 0xE8), [0x0103] = B(0), [0x0104] = B(0, 0x0B), [0x0109] = B(3),
            [0x0105] = B(0, 5), [0x0106] = B(0), [0x0107] = B(0, 1), [0x0108] = B(0),
        };

        // The reader's values at power-up, keyed by the wrapped order's op (a Gen2 value: 9B00 + its
        // code): tag baud rate 115200, no power-on application, session 1, target A, profile M2, a
        // fixed Q of 4, both antenna powers 20 dBm, North America and its channels.
        static Dictionary<int, byte[]> Reader() => new Dictionary<int, byte[]>
        {
            [0x06] = B(0, 1, 0xC2, 0), [0x04] = B(0, 0, 0, 0),
            [0x9B00] = B(1), [0x9B01] = B(1, 0), [0x9B02] = B(1), [0x9B12] = B(1, 4),
            [0x91] = B(0x07, 0xD0, 0x07, 0xD0), [0x97] = B(1), [0x95] = Plan(1),
        };

        Dictionary<int, byte[]> items = Application(), reader = Reader();
        byte[] clock = B(0x20, 0x25, 0x01, 0x01, 0x00, 0x00, 0x00);

        static byte[] B(params byte[] b) => b;

        static byte[] Text(string s, int size) => Encoding.ASCII.GetBytes(s).Concat(new byte[size - s.Length]).ToArray();

        // A region's channels, 4 bytes each in kHz, high byte first: North America (1) 50 from
        // 902750 kHz 500 apart, China (6) 16 from 920625 250 apart, Europe (8) 4 from 865700 600 apart.
        static byte[] Plan(byte region)
        {
            int first = 902750, step = 500, count = 50;
            if (region == 6) { first = 920625; step = 250; count = 16; }
            else if (region == 8) { first = 865700; step = 600; count = 4; }
            return Enumerable.Range(0, count).SelectMany(i => new[] { 0, 0, 0, 0 }.Select((_, k) => (byte)((first + i * step) >> 8 * (3 - k)))).ToArray();
        }

        // FF LEN CMD status body CRC, LEN counting the bytes after CMD: the module application's
        // replies (the reader's own count only the body, as UhfReaderStandIn.Reply makes them).
        static byte[] Reply(byte cmd, int status, IEnumerable<byte> body)
        {
            var r = new List<byte> { 0xFF, 0, cmd, (byte)(status >> 8), (byte)status };
            r.AddRange(body);
            r[1] = (byte)(r.Count - 3);
            int crc = UhfReaderStandIn.Crc(r.ToArray(), 1, r.Count - 1);
            r.Add((byte)(crc >> 8));
            r.Add((byte)crc);
            return r.ToArray();
        }

        /// <summary>The reply to one whole frame (LEN + 5 bytes); none when its CRC is wrong.</summary>
        public byte[] Answer(byte[] f)
        {
            int n = f.Length;
            if (UhfReaderStandIn.Crc(f, 1, n - 3) != (f[n - 2] << 8 | f[n - 1])) return new byte[0];
            byte[] d = f.Skip(3).Take(n - 5).ToArray();
            byte cmd = f[2];
            if (cmd == 0xE0 && d.Length >= 2)
            {
                int key = d[0] << 8 | d[1];
                byte[] data = d.Skip(2).ToArray();
                if (key == 0x0007) items = Application();
                else if (key == 0x000A) clock = data;
                else if (items.ContainsKey(key)) items[key] = data;
                else if (key != 0x0002 && key != 0x0003) return Reply(cmd, 0x0105, d.Take(2));
                return Reply(cmd, 0, d.Take(2));
            }
            if (cmd == 0xE1 && d.Length == 2)
            {
                int key = d[0] << 8 | d[1];
                byte[] data = key == 0x000A ? clock : items.ContainsKey(key) ? items[key] : null;
                return data == null ? Reply(cmd, 0x0105, d) : Reply(cmd, 0, d.Concat(data));
            }
            if (cmd == 0x6B && d.Length == 2 && d[0] == 0x05 && reader.ContainsKey(0x9B00 | d[1]))
                return UhfReaderStandIn.Reply(cmd, 0, d.Concat(reader[0x9B00 | d[1]]).ToArray());
            if (cmd == 0x61 && d.Length == 1 && d[0] == 0x04)
                return UhfReaderStandIn.Reply(cmd, 0, B(0x04, 0x01).Concat(reader[0x91]).Concat(B(0, 0)).ToArray());
            if ((cmd == 0x67 || cmd == 0x65) && d.Length == 0)
                return UhfReaderStandIn.Reply(cmd, 0, reader[cmd == 0x67 ? 0x97 : 0x95]);
            if (cmd == 0xAA && d.Length >= 16 && d.Take(10).SequenceEqual(Wrap) && d[10] == 0xAA && d[11] == 0x40)
                return Wrapped(d[12], d[13] == 1, d.Skip(14).Take(d.Length - 16).ToArray());
            return UhfReaderStandIn.Answer(cmd, d);
        }

        // A wrapped order: op, write or read, its data (sum and BB left off).
        byte[] Wrapped(byte op, bool write, byte[] data)
        {
            int status = 0;
            byte[] back = new byte[0];
            if (!write && (op == 0x06 || op == 0x04)) back = reader[op];
            else if (write && op == 0x04 && data.Length == 4) reader[op] = data;
            else if (write && op == 0x9B && data.Length > 2 && data[0] == 0x05 && reader.ContainsKey(0x9B00 | data[1])) reader[0x9B00 | data[1]] = data.Skip(2).ToArray();
            else if (write && op == 0x91 && data.Length == 10) reader[op] = data.Skip(4).Take(4).ToArray();
            else if (write && op == 0x97 && data.Length == 1) { reader[op] = data; reader[0x95] = Plan(data[0]); }
            else if (write && op == 0x95 && data.Length > 2 && data[0] == data.Length - 2 && data[1] == 0x95) reader[op] = data.Skip(2).ToArray();
            else if (write && op == 0xAA) reader = Reader();
            else status = 0x0105;
            var body = new List<byte>(Wrap) { 0xAA, 0x40, op, (byte)(write ? 1 : 0) };
            body.AddRange(back);
            body.Add((byte)body.Skip(10).Sum(b => b));
            body.Add(0xBB);
            return Reply(0xAA, status, body);
        }
    }
}
