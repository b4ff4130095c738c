using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ProcessChecker
{
    /// <summary>
    /// Tells whether the program is the only one of its name running, so that a second start can
    /// end at once.
    /// </summary>
    public static class SingleProcess
    {
        /// <summary>
        /// False when another running process has the name processName. productName names the
        /// program for the caller; the process name alone decides.
        /// </summary>
        public static bool IsOnlyProcess(string processName, string productName)
        {
            int ownId = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcesses())
            {
                if (process.Id != ownId &&
                    (string.Equals(process.ProcessName, processName, StringComparison.OrdinalIgnoreCase) || RunsAssembly(process.Id, processName)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A program started through a runtime host (mono processName.exe) has the host's process
        /// name, so its command line, where the system shows one, names the assembly instead.
        /// </summary>
        private static bool RunsAssembly(int processId, string processName)
        {
            try
            {
                string cmdline = "/proc/" + processId + "/cmdline";
                return File.Exists(cmdline) && File.ReadAllText(cmdline).Split('\0').Skip(1)
                    .Any(arg => string.Equals(Path.GetFileName(arg), processName + ".exe", StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                // the process ended or its command line is not readable
                return false;
            }
        }
    }
}
