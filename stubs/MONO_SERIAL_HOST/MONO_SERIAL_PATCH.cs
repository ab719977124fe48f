// Stand-in for Windows' serial port behaviour under Mono: Harmony patches to Mono's
// System.IO.Ports so that MU1N's SERIAL_UCTRL works on a pseudo-terminal (socat pty).
// Used by MONO_SERIAL_HOST and by the tests; the product code is not changed.
//  - SerialPort.DiscardNull setter: no-op (Mono throws NotImplementedException)
//  - SerialPortStream.SetSignal/GetSignals: modem lines kept in memory (no ioctl on a pty);
//    CTS, DSR and CD are reported held, DTR and RTS as last set
//  - after SerialPort.Open: a thread raises DataReceived while bytes wait (Mono never does)
//  - Application.DoEvents on a thread-pool thread: no-op, as on Windows where that thread has no
//    windows (Mono's X11 driver would take the UI thread's X events and hang it)

using System;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using HarmonyLib;

namespace MONO_SERIAL_HOST
{
    public static class MONO_SERIAL_PATCH
    {
        // Mono's internal enum SerialSignal: Cd 1, Cts 2, Dsr 4, Dtr 8, Rts 16
        const int CD = 1, CTS = 2, DSR = 4;

        const int POLL_MS = 5;

        class LINES
        {
            public int on;      // DTR/RTS bits set by SetSignal
        }

        static readonly object gate = new object();
        static readonly ConditionalWeakTable<object, LINES> lines = new ConditionalWeakTable<object, LINES>();
        static Action<SerialPort, SerialDataReceivedEventArgs> onDataReceived;
        static SerialDataReceivedEventArgs charsArgs;
        static FieldInfo streamField;

        public static bool Installed { get; private set; }

        // Applies the patches once; later calls do nothing
        public static void Install()
        {
            lock (gate)
            {
                if (Installed)
                {
                    return;
                }
                var sp = typeof(SerialPort);
                var sps = sp.Assembly.GetType("System.IO.Ports.SerialPortStream", true);

                // internal void OnDataReceived(SerialDataReceivedEventArgs), not the PinChanged overload
                var raise = sp.GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
                                         null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
                onDataReceived = (Action<SerialPort, SerialDataReceivedEventArgs>)Delegate.CreateDelegate(
                                 typeof(Action<SerialPort, SerialDataReceivedEventArgs>), raise);
                charsArgs = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                            BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
                streamField = AccessTools.Field(sp, "stream");

                var h = new Harmony("MU1N.MONO_SERIAL_PATCH");
                h.Patch(AccessTools.PropertySetter(sp, "DiscardNull"), prefix: HM(nameof(SKIP)));
                h.Patch(AccessTools.Method(sps, "SetSignal"), prefix: HM(nameof(SET_SIGNAL)));
                h.Patch(AccessTools.Method(sps, "GetSignals"), prefix: HM(nameof(GET_SIGNALS)));
                h.Patch(AccessTools.Method(sp, "Open"), postfix: HM(nameof(OPENED)));
                h.Patch(AccessTools.Method(typeof(System.Windows.Forms.Application), "DoEvents"), prefix: HM(nameof(DO_EVENTS)));
                Installed = true;
            }
        }

        static HarmonyMethod HM(string name)
        {
            return new HarmonyMethod(typeof(MONO_SERIAL_PATCH).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));
        }

        // Skips the original
        static bool SKIP()
        {
            return false;
        }

        // Runs DoEvents only off the thread pool
        static bool DO_EVENTS()
        {
            return !Thread.CurrentThread.IsThreadPoolThread;
        }

        static bool SET_SIGNAL(object __instance, object[] __args)
        {
            var bit = Convert.ToInt32(__args[0]);
            var l = lines.GetOrCreateValue(__instance);
            lock (l)
            {
                l.on = (bool)__args[1] ? (l.on | bit) : (l.on & ~bit);
            }
            return false;
        }

        static bool GET_SIGNALS(object __instance, ref object __result)
        {
            var l = lines.GetOrCreateValue(__instance);
            lock (l)
            {
                __result = Enum.ToObject(__instance.GetType().Assembly.GetType("System.IO.Ports.SerialSignal"),
                                         CTS | DSR | CD | l.on);
            }
            return false;
        }

        static void OPENED(SerialPort __instance)
        {
            var port = __instance;
            var stream = streamField.GetValue(port);
            var t = new Thread(() => PUMP(port, stream));
            t.IsBackground = true;
            t.Name = "DataReceived " + port.PortName;
            t.Start();
        }

        // Raises DataReceived while bytes wait, one handler call at a time as Windows does,
        // until this opening of the port is closed
        static void PUMP(SerialPort port, object stream)
        {
            while (true)
            {
                int n;
                try
                {
                    if (!port.IsOpen || streamField.GetValue(port) != stream)
                    {
                        return;
                    }
                    n = port.BytesToRead;
                }
                catch (Exception)
                {
                    return;     // closed meanwhile
                }
                if (n > 0)
                {
                    onDataReceived(port, charsArgs);
                }
                Thread.Sleep(POLL_MS);
            }
        }
    }
}
