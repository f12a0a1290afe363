// stubs/ScannerStandIn: a stand-in scanner for trying and testing the programs on this machine,
// not part of the product. It answers on the device side of a pseudo-terminal pair (first
// argument: its path; second, optional: the version it reports, e.g. "XXX.XXX-UHF" for a scanner
// with a UHF reader module) as a scanner answers on its serial link, or on its USB-HID link when
// the host sends UsbKbLib's reports (stubs/UsbKbLib). This file only moves bytes: it cuts the
// incoming stream into orders, UHF module frames and HID reports and writes back what Scanner.cs
// and UhfModule.cs answer.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ScannerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            var scanner = new Scanner();
            var module = new UhfModule();
            using (var port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                var order = new List<byte>();
                var frame = new List<byte>();
                var report = new List<byte>();
                var replies = new Queue<byte[]>();
                bool hid = false;
                byte[] buffer = new byte[256];
                int count;
                void Send(byte[] bytes)
                {
                    port.Write(bytes, 0, bytes.Length);
                    port.Flush();
                }
                // A text order runs from "{" to "}"; a new "{" starts it again and bytes outside
                // one are ignored, as the scanner does. The reply once "}" ends it, else null.
                string Order(byte b)
                {
                    if (b == (byte)'{') order.Clear();
                    else if (order.Count == 0) return null;
                    order.Add(b);
                    if (b != (byte)'}') return null;
                    string reply = scanner.Answer(Encoding.Default.GetString(order.ToArray()));
                    order.Clear();
                    return reply;
                }
                while ((count = port.Read(buffer, 0, buffer.Length)) > 0)
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        byte[] reply;
                        // A UHF module frame starts with FF outside an order and runs LEN + 5
                        // bytes (LEN its second byte), whatever bytes it holds.
                        if (!hid && (frame.Count > 0 || (b == 0xFF && order.Count == 0)))
                        {
                            frame.Add(b);
                            if (frame.Count < 2 || frame.Count < frame[1] + 5) continue;
                            reply = module.Answer(frame.ToArray());
                            frame.Clear();
                            Send(reply);
                            continue;
                        }
                        // Over USB-HID (a report ID 0 outside an order) every 9 bytes are a report:
                        // ID 0 and 8 bytes, FF after the data. An order's pieces are answered 06 FF...
                        // until its "}"; the reply goes back in such reports, each frame "{...}" from
                        // a new report, the first at once and each next one on the host's 06 FF.
                        hid |= b == 0 && order.Count == 0;
                        if (!hid)
                        {
                            string text = Order(b);
                            if (text != null) Send(Encoding.Default.GetBytes(text));
                            continue;
                        }
                        report.Add(b);
                        if (report.Count < 9) continue;
                        byte[] r = report.ToArray();
                        report.Clear();
                        if (r[1] == 0x06 && r[2] == 0xFF)
                        {
                            if (replies.Count > 0) Send(replies.Dequeue());
                            continue;
                        }
                        replies.Clear();
                        string answer = null;
                        foreach (byte x in r.Skip(1).TakeWhile(x => x != 0xFF)) answer = Order(x) ?? answer;
                        if (answer == null)
                        {
                            Send(new byte[] { 0, 0x06, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
                            continue;
                        }
                        var piece = new List<byte> { 0 };
                        foreach (byte x in Encoding.Default.GetBytes(answer))
                        {
                            piece.Add(x);
                            if (piece.Count < 9 && x != (byte)'}') continue;
                            replies.Enqueue(piece.Concat(Enumerable.Repeat((byte)0xFF, 9 - piece.Count)).ToArray());
                            piece = new List<byte> { 0 };
                        }
                        if (replies.Count > 0) Send(replies.Dequeue());
                    }
            }
        }
    }
}
