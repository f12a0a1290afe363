// stubs/ScannerStandIn: a stand-in scanner for trying and testing the programs on this machine,
// not part of the product. It answers on the device side of a pseudo-terminal pair (first
// argument: its path) as a scanner answers on its serial link. This file only moves bytes: it cuts
// the incoming stream into orders and writes back what Scanner.cs answers.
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
            using (var port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                var order = new List<byte>();
                byte[] buffer = new byte[256];
                int count;
                while ((count = port.Read(buffer, 0, buffer.Length)) > 0)
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        // A text order runs from "{" to "}"; a new "{" starts it again and bytes
                        // outside one are ignored, as the scanner does. Another framing (the UHF
                        // reader's FF-framed binary frames) gets its own branch here, on its first
                        // byte outside an order, and its own answering class beside Scanner.
                        if (b == (byte)'{') order.Clear();
                        else if (order.Count == 0) continue;
                        order.Add(b);
                        if (b != (byte)'}') continue;
                        byte[] reply = Encoding.Default.GetBytes(scanner.Answer(Encoding.Default.GetString(order.ToArray())));
                        order.Clear();
                        port.Write(reply, 0, reply.Length);
                        port.Flush();
                    }
            }
        }
    }
}
