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
        /// False when another running process has the name processName, or runs processName.exe
        /// through a runtime host. productName names the program for the caller and decides nothing.
        /// </summary>
        public static bool IsOnlyProcess(string processName, string productName)
        {
            int ownId = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (process.Id != ownId &&
                        (string.Equals(process.ProcessName, processName, StringComparison.OrdinalIgnoreCase) || RunsAssembly(process.Id, processName)))
                        return false;
                }
                catch (InvalidOperationException)
                {
                    // the process ended after the list was taken
                }
            }
            return true;
        }

        /// <summary>
        /// A program started through a runtime host (mono processName.exe) has the host's process
        /// name, so its command line, where the system shows one, names the assembly instead: the
        /// first argument that is no option. A wrapper such as "xvfb-run -a mono processName.exe"
        /// names it later and is not the program.
        /// </summary>
        private static bool RunsAssembly(int processId, string processName)
        {
            try
            {
                string cmdline = "/proc/" + processId + "/cmdline";
                return File.Exists(cmdline) && string.Equals(Path.GetFileName(File.ReadAllText(cmdline).Split('\0').Skip(1)
                    .FirstOrDefault(arg => !arg.StartsWith("-"))), processName + ".exe", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // the process ended or its command line is not readable
                return false;
            }
        }
    }
}
