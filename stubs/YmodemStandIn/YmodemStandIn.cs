// YmodemStandIn: a stand-in device for trying Uart_Ymode's firmware upload on this machine, not
// part of the product. A plain YMODEM-1K receiver on a serial line (a pseudo-terminal here).
// Usage: mono YmodemStandIn.exe <device path> <output folder>
// Outside a transfer it echoes each byte it gets (so the wake-up spaces are answered), except '1',
// which starts a receive: 'C' once a second until a block comes, the header block (file name,
// size), 1024- or 128-byte blocks with CRC-16 (good ones ACKed, bad ones NAKed), EOT, and the
// empty closing header. The file is written to the output folder, cut to the header's size. An
// XMODEM upload (block 1 where the header is wanted, no headers) is written as xmodem.bin, padding
// included. OlderScannerStandIn uses Open, Get, Send and Receive.
// Each control byte goes out as its own short write, at least 150 ms after the one before,
// because Uart_Ymode looks only at the first bytes of each read.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

static class YmodemStandIn
{
    const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, C = 0x43;
    static FileStream output;
    static readonly BlockingCollection<byte> received = new BlockingCollection<byte>();

    static void Main(string[] args)
    {
        Open(args[0]);
        while (true)
        {
            int b = Get(Timeout.Infinite);
            if (b == '1') Receive(args[1]);
            else Send((byte)b);
        }
    }

    /// <summary>Reads the device on a thread of its own; writes go out on a stream of their own.</summary>
    internal static void Open(string device)
    {
        var input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        new Thread(() =>
        {
            var buf = new byte[4096];
            for (int n; (n = input.Read(buf, 0, buf.Length)) > 0;)
                for (int i = 0; i < n; i++) received.Add(buf[i]);
        }) { IsBackground = true }.Start();
    }

    /// <summary>The next byte from the line, or -1 after ms milliseconds without one.</summary>
    internal static int Get(int ms)
    {
        byte b;
        return received.TryTake(out b, ms) ? b : -1;
    }

    internal static void Send(params byte[] b)
    {
        output.Write(b, 0, b.Length);
        output.Flush();
    }

    static readonly Stopwatch sinceControl = Stopwatch.StartNew();

    /// <summary>
    /// Sends a control byte at least 150 ms after the one before, so that it reaches the host
    /// in a read of its own.
    /// </summary>
    static void Control(byte b)
    {
        int wait = 150 - (int)sinceControl.ElapsedMilliseconds;
        if (wait > 0) Thread.Sleep(wait);
        Send(b);
        sinceControl.Restart();
    }

    /// <summary>One batch of files; gives up after a minute of silence.</summary>
    internal static void Receive(string folder)
    {
        string name = null;   // null while a header is wanted
        long size = 0;
        var data = new MemoryStream();
        int expect = 1;   // number of the next data block
        bool xmodem = false;
        Control(C);
        for (int idle = 0; idle < 60;)
        {
            int b = Get(1000);
            if (b < 0)
            {
                idle++;
                if (name == null) Control(C);
                continue;
            }
            idle = 0;
            if (b == EOT && name != null)
            {
                byte[] file = data.ToArray();
                if (size > 0 && size < file.Length) Array.Resize(ref file, (int)size);
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), file);
                Console.WriteLine("received " + name + ", " + file.Length + " bytes");
                Control(ACK);
                if (xmodem) return;
                Control(C);
                name = null;
                data.SetLength(0);
                continue;
            }
            if (b != SOH && b != STX) continue;
            byte[] block = Block(b == SOH ? 128 : 1024);
            if (block == null) Control(NAK);
            else if (name == null && block[0] == 0)
            {
                if (block[1] == 0) { Control(ACK); return; }   // empty header: end of batch
                int end = Array.IndexOf(block, (byte)0, 1);
                name = Encoding.UTF8.GetString(block, 1, end - 1);
                string rest = Encoding.ASCII.GetString(block, end + 1, block.Length - end - 1);
                int digits = 0;
                while (digits < rest.Length && char.IsDigit(rest[digits])) digits++;
                size = digits > 0 ? long.Parse(rest.Substring(0, digits)) : 0;
                expect = 1;
                Control(ACK);
                Control(C);
            }
            else
            {
                if (name == null && block[0] == 1) { name = "xmodem.bin"; xmodem = true; }
                if (name != null && block[0] == expect)
                {
                    data.Write(block, 1, block.Length - 1);
                    expect = (expect + 1) & 0xFF;
                    Control(ACK);
                }
                else if (name != null && block[0] == (byte)(expect - 1)) Control(ACK);   // a repeat
                else Control(NAK);
            }
        }
    }

    /// <summary>
    /// Reads the rest of a block after its start byte: number, complement, len data bytes and
    /// the CRC (high byte first). Returns the number followed by the data, or null if the block
    /// is cut short or its complement or CRC is wrong.
    /// </summary>
    static byte[] Block(int len)
    {
        var block = new byte[len + 1];
        int n = Get(1000), notN = Get(1000);
        if (n < 0 || notN != 255 - n) return null;
        block[0] = (byte)n;
        for (int i = 1; i <= len; i++)
        {
            int b = Get(1000);
            if (b < 0) return null;
            block[i] = (byte)b;
        }
        int hi = Get(1000), lo = Get(1000);
        if (hi < 0 || lo < 0) return null;
        return Crc16(block, 1, len) == (hi << 8 | lo) ? block : null;
    }

    /// <summary>CRC-16/XMODEM: polynomial 0x1021, start 0, no reflection.</summary>
    static int Crc16(byte[] data, int start, int len)
    {
        int crc = 0;
        for (int i = start; i < start + len; i++)
        {
            crc ^= data[i] << 8;
            for (int k = 0; k < 8; k++)
                crc = (crc & 0x8000) != 0 ? (crc << 1 ^ 0x1021) & 0xFFFF : crc << 1 & 0xFFFF;
        }
        return crc;
    }
}
