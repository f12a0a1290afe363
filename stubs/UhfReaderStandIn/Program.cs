// stubs/UhfReaderStandIn: a stand-in for the UHF reader that UHF_TAG_AP (007_UHFTAGAP) drives, not
// part of the product. Started on the device side of a pseudo-terminal pair (its first argument).
// It takes the frames MainF01 sends, FF LEN CMD <LEN bytes> CRC(2), and answers each in the form
// MainF01's parser reads, FF LEN CMD ST1 ST2 <LEN bytes> CRC(2), against one simulated Gen2 tag:
// Reserved (kill then access password), EPC, TID and USER banks, lock bits and a killed flag.
// E0 and 91 (sent at open and close) are acknowledged; 28 Read, 2D Write, 25 Lock and 26 Kill act
// on the tag. Statuses, as MainF01 names them: 00 00 Success, 04 00 TAG not found (killed, or the
// filter selects no tag), 04 24 locked, 04 0A wrong access password, 04 0C kill password wrong or
// zero, 04 20 past the bank's end, 01 00 data length, 01 05 parameters, 01 01 unknown command.
// ScannerStandIn compiles this file in: its UHF module answers with the same tag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

static class UhfReaderStandIn
{
    // The tag at power-up: passwords zero, TID permalocked as tags ship, nothing else locked.
    static readonly byte[][] Bank =
    {
        new byte[8],
        Hex("1234 3000 E200 0017 2209 0133 0000 0001"),
        Hex("E280 1160 2000 7A1B 3C4D 5E6F 0000 0000 0000 0000 0000 0000"),
        new byte[64],
    };
    // Two bits per area, lock then permalock: Kill 9-8, Access 7-6, EPC 5-4, TID 3-2, USER 1-0.
    static int LockBits = 0x000C;
    static bool Killed;

    static byte[] Hex(string s)
    {
        s = s.Replace(" ", "");
        return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
    }

    static void Main(string[] args)
    {
        using (var port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
        {
            var input = new List<byte>();
            var chunk = new byte[512];
            int n;
            while ((n = port.Read(chunk, 0, chunk.Length)) > 0)
            {
                input.AddRange(chunk.Take(n));
                while (true)
                {
                    int start = input.IndexOf(0xFF);
                    if (start < 0) { input.Clear(); break; }
                    input.RemoveRange(0, start);
                    if (input.Count < 2 || input.Count < input[1] + 5) break;
                    byte[] frame = input.Take(input[1] + 5).ToArray();
                    if (Crc(frame, 1, frame.Length - 3) != (frame[frame.Length - 2] << 8 | frame[frame.Length - 1]))
                    {
                        input.RemoveAt(0);   // not a frame: look for the next FF
                        continue;
                    }
                    input.RemoveRange(0, frame.Length);
                    byte[] reply = Answer(frame[2], frame.Skip(3).Take(frame[1]).ToArray());
                    port.Write(reply, 0, reply.Length);
                    port.Flush();
                }
            }
        }
    }

    // The CRC as MainF01.CalcCrc16 makes it: seed FFFF, bits shifted in at the bottom, 1021 when bit 15 falls out.
    internal static int Crc(byte[] b, int from, int count)
    {
        int crc = 0xFFFF;
        for (int i = from; i < from + count; i++)
            for (int bit = 7; bit >= 0; bit--)
            {
                bool top = (crc & 0x8000) != 0;
                crc = (crc << 1 | b[i] >> bit & 1) & 0xFFFF;
                if (top) crc ^= 0x1021;
            }
        return crc;
    }

    internal static byte[] Reply(byte cmd, int status, params byte[] data)
    {
        var r = new List<byte> { 0xFF, (byte)data.Length, cmd, (byte)(status >> 8), (byte)status };
        r.AddRange(data);
        int crc = Crc(r.ToArray(), 1, r.Count - 1);
        r.Add((byte)(crc >> 8));
        r.Add((byte)crc);
        return r.ToArray();
    }

    sealed class Fail : Exception
    {
        public readonly int Status;
        public Fail(int status) { Status = status; }
    }

    /// <summary>Reads one request's fields in order; running short or leaving bytes over is a length error.</summary>
    sealed class Fields
    {
        readonly byte[] d;
        int at;
        public Fields(byte[] data, int skip) { d = data; at = skip; }
        public int Byte() { if (at >= d.Length) throw new Fail(0x0100); return d[at++]; }
        public int Int(int size) { int v = 0; while (size-- > 0) v = v << 8 | Byte(); return v; }
        public byte[] Bytes(int count) => Enumerable.Range(0, count).Select(i => (byte)Byte()).ToArray();
        public void End() { if (at != d.Length) throw new Fail(0x0100); }

        /// <summary>
        /// The select (filter) fields when the option names a bank (1 or 4 EPC, 2 TID, 3 USER; +8
        /// selects the tags that don't match): a 4-byte bit pointer, the bit length in one byte, or
        /// in two past 255 bits (whichever leaves a well-formed rest, tested by restFits), the bits.
        /// </summary>
        public Func<bool> Filter(int option, Func<int, bool> restFits)
        {
            int sel = option & 7;
            if (sel < 1 || sel > 4) return () => true;
            int pointer = Int(4), bits = Byte();
            if (!restFits(at + (bits + 7) / 8)) bits = bits << 8 | Byte();
            byte[] data = Bytes((bits + 7) / 8);
            byte[] bank = Bank[sel == 4 ? 1 : sel];
            return () => (pointer + bits <= bank.Length * 8
                && Enumerable.Range(0, bits).All(i => Bit(bank, pointer + i) == Bit(data, i))) != ((option & 8) != 0);
        }
    }

    static bool Bit(byte[] b, int i) => (b[i >> 3] >> (7 - (i & 7)) & 1) != 0;

    // The kill password (at byte 0) or the access password (at byte 4) of the Reserved bank.
    static int Password(int at) => Bank[0][at] << 24 | Bank[0][at + 1] << 16 | Bank[0][at + 2] << 8 | Bank[0][at + 3];

    // Lock area of a word: 4 kill password, 3 access password, 2 EPC, 1 TID, 0 USER.
    static int Area(int bank, int word) => bank == 0 ? (word < 2 ? 4 : 3) : 3 - bank;

    // Locked: not writable (nor readable, for a password) unless secured, never when also permalocked.
    static bool Locked(int area, bool secured) => (LockBits >> 2 * area & 2) != 0 && ((LockBits >> 2 * area & 1) != 0 || !secured);

    internal static byte[] Answer(byte cmd, byte[] d)
    {
        try
        {
            if (cmd == 0xE0 || cmd == 0x91) return Reply(cmd, 0);
            var f = new Fields(d, 2);   // after the 2-byte timeout
            int option, bank = 0, start = 0, count = 1, password = 0, mask = 0, action = 0;
            byte[] words = null;
            Func<bool> selected;
            Func<int, bool> atEnd = p => p == d.Length;
            switch (cmd)
            {
                case 0x28:   // option, bank, start (4), count, [access password (4), [select]]
                    option = f.Byte(); bank = f.Byte(); start = f.Int(4); count = f.Byte();
                    if ((option & 7) != 0) password = f.Int(4);
                    selected = f.Filter(option, atEnd);
                    break;
                case 0x2D:   // 00, option, 00 C7, [access password (4), [select]], 00, bank, start (4), count, words
                    f.Byte(); option = f.Byte(); f.Int(2);
                    if ((option & 7) != 0) password = f.Int(4);
                    selected = f.Filter(option, p => p + 7 <= d.Length && d.Length - p - 7 == 2 * d[p + 6]);
                    f.Byte(); bank = f.Byte(); start = f.Int(4); count = f.Byte();
                    words = f.Bytes(2 * count);
                    break;
                case 0x25:   // option, access password (4), mask (2), action (2), [select]
                    option = f.Byte(); password = f.Int(4); mask = f.Int(2); action = f.Int(2);
                    selected = f.Filter(option, atEnd);
                    break;
                case 0x26:   // option, kill password (4), 00, [select]
                    option = f.Byte(); password = f.Int(4); f.Byte();
                    selected = f.Filter(option, atEnd);
                    break;
                default:
                    return Reply(cmd, 0x0101);
            }
            f.End();
            if (bank > 3 || count < 1) throw new Fail(0x0105);
            if (start + count > Bank[bank].Length / 2) throw new Fail(0x0420);
            if (Killed || !selected()) throw new Fail(0x0400);
            if (cmd == 0x26)
            {
                if (Password(0) == 0 || Password(0) != password) throw new Fail(0x040C);
                Killed = true;
                return Reply(cmd, 0);
            }
            // A zero password sends no Access: the tag is secured only if its access password is zero.
            if (password != 0 && password != Password(4)) throw new Fail(0x040A);
            bool secured = Password(4) == 0 || password == Password(4);
            if (cmd == 0x25)
            {
                if (!secured) throw new Fail(0x040A);
                for (int area = 0; area < 5; area++)
                    if ((LockBits >> 2 * area & 1) != 0 && ((LockBits ^ action) & mask & 3 << 2 * area) != 0) throw new Fail(0x0424);
                LockBits = LockBits & ~mask | action & mask;
                return Reply(cmd, 0);
            }
            for (int w = start; w < start + count; w++)
                if ((cmd == 0x2D || bank == 0) && Locked(Area(bank, w), secured)) throw new Fail(0x0424);
            if (cmd == 0x28)
                return Reply(cmd, 0, new[] { (byte)option }.Concat(Bank[bank].Skip(2 * start).Take(2 * count)).ToArray());
            Array.Copy(words, 0, Bank[bank], 2 * start, words.Length);
            return Reply(cmd, 0);
        }
        catch (Fail e)
        {
            return Reply(cmd, e.Status);
        }
    }
}
