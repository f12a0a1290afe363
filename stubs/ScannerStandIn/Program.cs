// stubs/ScannerStandIn: a stand-in scanner for trying and testing the programs on this machine,
// not part of the product. It answers on the device side of a pseudo-terminal pair (first
// argument: its path; second, optional: the version it reports, e.g. "XXX.XXX-UHF" for a scanner
// with a UHF reader module) as a scanner answers on its serial link. This file only moves bytes: it
// cuts the incoming stream into orders and UHF module frames and writes back what Scanner.cs and
// UhfModule.cs answer.
using System.Collections.Generic;
using System.IO;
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
                byte[] buffer = new byte[256];
                int count;
                while ((count = port.Read(buffer, 0, buffer.Length)) > 0)
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        byte[] reply;
                        // A UHF module frame starts with FF outside an order and runs LEN + 5
                        // bytes (LEN its second byte), whatever bytes it holds.
                        if (frame.Count > 0 || (b == 0xFF && order.Count == 0))
                        {
                            frame.Add(b);
                            if (frame.Count < 2 || frame.Count < frame[1] + 5) continue;
                            reply = module.Answer(frame.ToArray());
                            frame.Clear();
                            port.Write(reply, 0, reply.Length);
                            port.Flush();
                            continue;
                        }
                        // A text order runs from "{" to "}"; a new "{" starts it again and bytes
                        // outside one are ignored, as the scanner does.
                        if (b == (byte)'{') order.Clear();
                        else if (order.Count == 0) continue;
                        order.Add(b);
                        if (b != (byte)'}') continue;
                        reply = Encoding.Default.GetBytes(scanner.Answer(Encoding.Default.GetString(order.ToArray())));
                        order.Clear();
                        port.Write(reply, 0, reply.Length);
                        port.Flush();
                    }
            }
        }
    }
}
