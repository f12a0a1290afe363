using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Folders of the build: the run folder that BrideTo's layout lives in.</summary>
    public static class Paths
    {
        public static readonly string Run = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "run"));
    }

    /// <summary>
    /// A device stand-in from stubs/ on one end of a socat pseudo-terminal pair; the program under
    /// test opens <see cref="Port"/>, a /dev/ttyS name that Mono's SerialPort.GetPortNames lists.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public readonly string Port, DevicePort;
        readonly Process socat, standIn;

        /// <param name="standIn">the stand-in's .exe in run/stubs; it gets the device side's path, then args</param>
        public Device(string standIn, params string[] args)
        {
            int n = 20 + 2 * (Process.GetCurrentProcess().Id % 200);
            while (File.Exists("/dev/ttyS" + n) || File.Exists("/dev/ttyS" + (n + 1))) n += 2;
            Port = "/dev/ttyS" + n;
            DevicePort = "/dev/ttyS" + (n + 1);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + DevicePort) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(DevicePort)); i++) Thread.Sleep(50);
            if (standIn == null) return;
            string exe = Path.Combine(Paths.Run, "stubs", standIn);
            this.standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + DevicePort + " " + string.Join(" ", args)) { UseShellExecute = false });
            Thread.Sleep(500);
        }

        /// <summary>Ends the stand-in: the test then plays the device on <see cref="DevicePort"/>.</summary>
        public void Unplug()
        {
            standIn.Kill();
            standIn.WaitForExit(2000);
        }

        public void Dispose()
        {
            foreach (var p in new[] { standIn, socat })
                try { if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(2000); } } catch (InvalidOperationException) { }
        }
    }
}
