// Test rig: the program's main window on its own UI thread, the modem stand-in on one socat pty
// pair, and a raw pty pair whose modem end the tests write themselves. Mono's serial gaps are
// patched as the MONO_SERIAL_HOST launcher does.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MONO_SERIAL_HOST;
using MU1N;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MU1N.Tests
{
    /// <summary>
    /// Ties the collection name to one RIG, built once before the first test of either class and
    /// disposed after the last.
    /// </summary>
    [CollectionDefinition("RIG")]
    public class RIG_COLLECTION : ICollectionFixture<RIG> { }

    public sealed class RIG : IDisposable
    {
        /// <summary>
        /// The process id keeps the folder, ptys and files of one run apart from another's.
        /// </summary>
        public readonly string dir = Path.Combine(Path.GetTempPath(), "mu1n-test-" + Process.GetCurrentProcess().Id);
        public Form1 form;
        public string PortModem => dir + "/ttyMU1N";        //the stand-in answers here
        public string PortRaw => dir + "/ttyRAW";           //the tests answer here

        private readonly Process socatModem, socatRaw, modem;
        /// <summary>
        /// Lines from MODEM_STUB's stdout arrive on the process's reader thread, so every access
        /// locks the builder.
        /// </summary>
        private readonly StringBuilder modemOut = new StringBuilder();
        /// <summary>
        /// Filled by the reader thread below with what the program writes to PortRaw; Open and
        /// Answer clear it.
        /// </summary>
        private readonly StringBuilder rawIn = new StringBuilder();
        /// <summary>
        /// Opened with a one-byte buffer, so each write in Answer goes to the pty at once with its
        /// Flush.
        /// </summary>
        private FileStream raw;
        private readonly Thread ui;

        public RIG()
        {
            // Installed before Form1 is built, so the window's first port use is already patched.
            MONO_SERIAL_PATCH.Install();
            Directory.CreateDirectory(dir);
            // Relative paths the program writes (settings files, LOOPBACK.csv) land in this
            // folder, which Dispose deletes.
            Environment.CurrentDirectory = dir;

            // Each socat joins two raw ptys without echo; the program opens the PortModem or
            // PortRaw link, and the other link is the modem end.
            socatModem = Start("socat", "pty,rawer,echo=0,link=" + dir + "/ttyMODEM pty,rawer,echo=0,link=" + PortModem);
            socatRaw   = Start("socat", "pty,rawer,echo=0,link=" + dir + "/ttyRAWMODEM pty,rawer,echo=0,link=" + PortRaw);
            // socat creates the links only after starting, so nothing opens them before both
            // exist.
            Until(() => File.Exists(dir + "/ttyMODEM") && File.Exists(dir + "/ttyRAWMODEM"), 5000);

            // MODEM_STUB.exe runs under mono on the modem end; the rig waits up to 10 s for it to
            // print its name before going on.
            modem = Start("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MODEM_STUB.exe") + " " + dir + "/ttyMODEM");
            modem.OutputDataReceived += (s, e) => { lock (modemOut) modemOut.AppendLine(e.Data); };
            modem.BeginOutputReadLine();
            Until(() => ModemOut.Contains("MODEM_STUB"), 10000);

            raw = new FileStream(dir + "/ttyRAWMODEM", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // A background thread, so it does not keep the test process alive; the loop stops when
            // Read returns 0 or throws as the pty goes away.
            new Thread(() =>
            {
                var b = new byte[256];
                int n;
                try
                {
                    while ((n = raw.Read(b, 0, b.Length)) > 0)
                    {
                        lock (rawIn) rawIn.Append(Encoding.ASCII.GetString(b, 0, n));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();

            // Set either by the window's Load event or by a failure, so the wait below never lasts
            // the whole 20 s when the window cannot start.
            var ready = new ManualResetEvent(false);
            Exception failed = null;
            ui = new Thread(() =>
            {
                try
                {
                    // The form is built on this thread so the thread owns its handle; tests reach
                    // it only through Invoke or BeginInvoke.
                    form = new Form1(0);
                    form.Load += (s, e) => ready.Set();
                    Application.Run(form);
                }
                catch (Exception ex)
                {
                    failed = ex;
                    ready.Set();
                }
            });
            // Windows Forms needs an STA thread for its message loop.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ready.WaitOne(20000) && failed == null, "the main window did not start: " + failed);
        }

        public void Dispose()
        {
            // Closing the form ends Application.Run, letting the UI thread finish before the
            // processes are killed.
            Ui(() => form.Close());
            ui.Join(10000);
            foreach (var p in new[] { modem, socatModem, socatRaw })
            {
                try { p.Kill(); } catch (Exception) { }
            }
            // The folder is left first, as a process's current directory should not be the one
            // being deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            try { Directory.Delete(dir, true); } catch (Exception) { }
        }

        private static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        //--------------------------------------------------------------------
        //UI thread
        //--------------------------------------------------------------------
        public T Ui<T>(Func<T> f)
        {
            // Invoke waits for the delegate on the UI thread and rethrows its exceptions here, so
            // a failed Assert inside still fails the test.
            return (T)form.Invoke(f);
        }

        public void Ui(Action a)
        {
            form.Invoke(a);
        }

        /// <summary>
        /// Clicks as the user does (a check box toggles first). Returns at once, so a click that
        /// opens a dialog does not block the test.
        /// </summary>
        public void Click(Control c)
        {
            // An exception thrown by the click's handler does not reach the test, which learns the
            // outcome only by polling.
            form.BeginInvoke((Action)(() => Raise(c, "OnClick", EventArgs.Empty)));
        }

        /// <summary>
        /// Calls a control's protected On... method as the user's action does (a column header
        /// clicked, a cell's text box left).
        /// </summary>
        public static void Raise(Control c, string on, EventArgs e)
        {
            // GetMethod finds the protected method on the control's own type or its bases and
            // calls it with the one event argument.
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        public static void Until(Func<bool> done, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                // Polls every 20 ms on the test thread; once ms have passed the test fails with
                // "timed out".
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits for an open window of type T (a dialog) and returns it.
        /// </summary>
        public T Dialog<T>() where T : Form
        {
            T f = null;
            // Application.OpenForms is read on the UI thread on each poll; the first open form of
            // type T wins.
            Until(() => (f = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return f;
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find with true searches every nested control; an index error means no
            // control has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        //--------------------------------------------------------------------
        //port, log, stand-in
        //--------------------------------------------------------------------
        public void Open(string port)
        {
            // Closing first lets a test call Open on a port that is already open, or switch from
            // one port to the other.
            Ui(() => { if (form.btnClose.Enabled) form.btnClose.PerformClick(); });
            Ui(() => { form.cmbPort.Text = port; form.btnOpen.PerformClick(); });
            Assert.True(Ui(() => form.btnClose.Enabled && !form.btnOpen.Enabled));
            // Whatever was sent before the port opened is dropped, so Answer matches only commands
            // sent from here on.
            lock (rawIn) rawIn.Clear();
        }

        /// <summary>
        /// The program's log text box inside its serial control, read on the UI thread.
        /// </summary>
        public string Log => Ui(() => Find<TextBox>(form.seriaL_UCTRL1, "textBox1").Text);

        public string ModemOut
        {
            get { lock (modemOut) return modemOut.ToString(); }
        }

        public static string ErrLog()
        {
            // err.log lies under the test binaries' folder, not the rig's folder; FileShare lets
            // it be read while the program's logger still holds it open.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "err.log");
            using (var r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
            {
                return r.ReadToEnd();
            }
        }

        /// <summary>
        /// Waits until the program has sent cmd on the raw port, then answers with the chunks,
        /// one write each.
        /// </summary>
        public void Answer(string cmd, params string[] chunks)
        {
            // The command must be followed by CR LF; the buffer is cleared at once, so a later
            // Answer for the same command cannot match this one.
            Until(() => { lock (rawIn) return rawIn.ToString().Contains(cmd + "\r\n"); });
            lock (rawIn) rawIn.Clear();
            foreach (var c in chunks)
            {
                var b = Encoding.ASCII.GetBytes(c);
                raw.Write(b, 0, b.Length);
                raw.Flush();
                // The 60 ms pause makes each chunk arrive as a separate read, so replies split
                // over reads must be joined by the program.
                Thread.Sleep(60);
            }
        }
    }
}
