using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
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

    /// <summary>
    /// A window driven on a UI thread of its own, as a program's Main runs it, while the test's
    /// thread checks that the window keeps answering (a window whose thread hangs cannot tell).
    /// </summary>
    public static class UiThread
    {
        /// <summary>
        /// Runs body on a new thread; once body hands its window to its argument, the calling
        /// thread invokes an empty call on that window every 100 ms, which must return within 5 s.
        /// Fails as body fails.
        /// </summary>
        public static void Watch(Action<Action<Control>> body)
        {
            Control window = null;
            Exception error = null;
            var thread = new Thread(() => { try { body(w => window = w); } catch (Exception e) { error = e; } }) { IsBackground = true };
            thread.Start();
            while (!thread.Join(100))
            {
                if (window == null || !window.IsHandleCreated) continue;
                IAsyncResult call;
                try { call = window.BeginInvoke((Action)(() => { })); }
                catch (Exception) when (window.IsDisposed) { continue; }
                for (var t = Stopwatch.StartNew(); !call.IsCompleted && thread.IsAlive; Thread.Sleep(10))
                    if (t.ElapsedMilliseconds > 5000)
                    {
                        // Woken until body has ended (and closed its window), the test fails and the next one runs.
                        for (int i = 0; i < 600 && !thread.Join(100); i++) X11.Wake();
                        Assert.Fail("the window stopped answering");
                    }
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>Events sent to the program's windows on the test's X display.</summary>
    public static class X11
    {
        const string Lib = "libX11.so.6";
        [DllImport(Lib)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Lib)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Lib)] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Lib)] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
        [DllImport(Lib)] static extern int XGetWindowAttributes(IntPtr display, IntPtr w, byte[] attributes);
        [DllImport(Lib)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(Lib)] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, IntPtr[] xevent);
        [DllImport(Lib)] static extern int XCloseDisplay(IntPtr display);

        /// <summary>Closes a shown top-level X window by its title as a window manager's close button does (WM_DELETE_WINDOW).</summary>
        public static bool Close(string title)
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            XQueryTree(d, XDefaultRootWindow(d), out _, out _, out IntPtr children, out int count);
            bool found = false;
            for (int i = 0; i < count && !found; i++)
            {
                IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // Shown: XWindowAttributes' map_state (at byte 92) is IsViewable (2). A user's close
                // comes a moment later; Mono drops one that comes while Application.Run still shows it.
                var attributes = new byte[256];
                found = XFetchName(d, w, out IntPtr name) != 0 && Marshal.PtrToStringAnsi(name) == title
                    && XGetWindowAttributes(d, w, attributes) != 0 && BitConverter.ToInt32(attributes, 92) == 2;
                if (!found) continue;
                Thread.Sleep(500);
                // XClientMessageEvent: type ClientMessage (33), serial, send_event, display, window, WM_PROTOCOLS, format 32, WM_DELETE_WINDOW
                var e = new IntPtr[24];
                e[0] = (IntPtr)33; e[4] = w; e[5] = XInternAtom(d, "WM_PROTOCOLS", false); e[6] = (IntPtr)32; e[7] = XInternAtom(d, "WM_DELETE_WINDOW", false);
                XSendEvent(d, w, false, IntPtr.Zero, e);
            }
            XCloseDisplay(d);
            return found;
        }

        /// <summary>
        /// Sends every window a NoExpose event (type 14, the drawable in the window's place), which
        /// ends a wait in Mono's ScrollWindow for the expose events that another thread took.
        /// </summary>
        public static void Wake()
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            Action<IntPtr> wake = null;
            wake = w =>
            {
                var e = new IntPtr[24];
                e[0] = (IntPtr)14; e[4] = w;
                XSendEvent(d, w, false, IntPtr.Zero, e);
                XQueryTree(d, w, out _, out _, out IntPtr children, out int count);
                for (int i = 0; i < count; i++) wake(Marshal.ReadIntPtr(children, i * IntPtr.Size));
            };
            wake(XDefaultRootWindow(d));
            XCloseDisplay(d);
        }
    }
}
