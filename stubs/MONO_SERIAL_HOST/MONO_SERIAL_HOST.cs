// Stand-in launcher for running MU1N under Mono on Linux: installs MONO_SERIAL_PATCH, then runs
// MU1N.exe's Main in this same process. Start it from the folder that should hold the settings
// XML files:  xvfb-run -a mono stubs/MONO_SERIAL_HOST/bin/Debug/net48/MONO_SERIAL_HOST.exe

using System;
using System.Runtime.ExceptionServices;
using System.Reflection;

namespace MONO_SERIAL_HOST
{
    static class HOST_MAIN
    {
        [STAThread]
        static int Main(string[] args)
        {
            MONO_SERIAL_PATCH.Install();

            var entry = typeof(MU1N.SYSTEMFILE).Assembly.EntryPoint;
            try
            {
                var ret = entry.Invoke(null, entry.GetParameters().Length == 0 ? null : new object[] { args });
                return ret is int code ? code : Environment.ExitCode;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
