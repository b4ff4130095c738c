/*
 * Starts the application only if no other instance is running and the main window reports a
 * successful setup.
 */
using System;
using System.Windows.Forms;
using FormsControls;
using ProcessChecker;

namespace ElisaWorkstation
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            if (!SingleProcess.IsOnlyProcess("ElisaWorkstation", Application.ProductName))
            {
                return;
            }

            Application.EnableVisualStyles();
            // Must run before any window is created, so it precedes the MainForm constructor.
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm theMainWindow = new MainForm();

            // On a failed setup the user is asked to reinstall and the window is never shown.
            if (theMainWindow.m_bConstructOK == false)
            {
                MessageBox.Show("Program installation corrupted!\nPlease perform program installation.\n");
                return;
            }

            Application.Run(theMainWindow);
        }
    }
}
