using System;
using System.Runtime.InteropServices;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// The viewer is a Windows application without a console of its own. While the command line
    /// is parsed it is attached to the console of the process that started it, so "-l" prints
    /// there.
    /// </summary>
    internal static class ConsoleIo
    {
        private const int ATTACH_PARENT_PROCESS = -1;

        [DllImport("kernel32")]
        private static extern bool AttachConsole(int dwProcessId);

        [DllImport("kernel32")]
        private static extern bool FreeConsole();

        public static void InitConsoleHandles()
        {
            AttachConsole(ATTACH_PARENT_PROCESS);
        }

        public static void ReleaseConsoleHandles()
        {
            Console.Out.Flush();
            FreeConsole();
        }
    }
}
