/*
 * Reads the command line and, if it is valid, opens the main window with the parsed settings.
 * ParseCmdLine walks the arguments after the program name: "-v" takes an existing data file, "-r"
 * takes a report name, "-l" prints the available reports and ends the run, and any other argument
 * must be the path of an existing file. Main opens the console handles before parsing so that
 * output can be printed. On any result other than Ok it prints the result, except after "-l",
 * releases the handles and returns. Otherwise it releases them and runs WelteNorMainForm with the
 * parser.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace QUAVABEX.WelteNor
{
    public class ParseCmdLine
    {
        public enum ParseCmdLineResult
        {
            Ok = 0,
            Fail,
            InvalidSwitch,
            MissingOperand,
            MissingFile,
            AppExit
        };

        /// <summary>
        /// Both stay null until an option sets them; a later "-v", "-r" or bare path overwrites an
        /// earlier value.
        /// </summary>
        String m_inputFile = null;
        String m_cmdLineReportSel = null;

        public ParseCmdLine()
        {}

        public string DataFile
        {
            get
            {
                return m_inputFile;
            }
        }

        public string ReportName
        {
            get
            {
                return m_cmdLineReportSel;
            }
        }

        public ParseCmdLineResult Parse()
        {
            // Starts at 1 because element 0 of GetCommandLineArgs is the program itself.
            for (long n = 1; n < Environment.GetCommandLineArgs().Length; n++)
            {
                System.Diagnostics.Trace.WriteLine(Environment.GetCommandLineArgs()[n]);
                //##############################
                // Einlesen von EWDP Bundle oder Bundle Verzeichnis
                if (Environment.GetCommandLineArgs()[n] == "-v")
                {
                    // "-v" needs a following argument that names an existing file; otherwise
                    // parsing stops with MissingOperand or MissingFile.
                    if (n + 1 < Environment.GetCommandLineArgs().Length)
                    {    // -v Option auswerten
                        m_inputFile = Environment.GetCommandLineArgs()[n + 1];
                        if (System.IO.File.Exists(m_inputFile))
                            n++;
                        else
                            return ParseCmdLineResult.MissingFile;
                    }
                    else
                    {    // keinen Wert bei -v Option uebergeben
                        return ParseCmdLineResult.MissingOperand;
                    }
                }
                else if (Environment.GetCommandLineArgs()[n] == "-l")
                {    // command line request list of reports
                    ConsolePrintReports();
                    return ParseCmdLineResult.AppExit;
                }
                else if (Environment.GetCommandLineArgs()[n] == "-r")
                {
                    if (n + 1 < Environment.GetCommandLineArgs().Length)
                    {    // -r Option auswerten
                         // parse specific report name
                        m_cmdLineReportSel = Environment.GetCommandLineArgs()[n + 1];
                        // Skips the value that was just consumed as the report name.
                        n++;
                    }
                    else
                    {    // keinen Wert bei -r Option uebergeben
                        return ParseCmdLineResult.MissingOperand;
                    }
                }
                //########################
                // Einlesen der EWDP-Datei bei Direktstart aus DS-Login via Kontextmenu
                else
                {
                    // Any other argument, including an unknown switch such as "-x", is taken as a
                    // path and gives MissingFile unless a file of that name exists.
                    String str = Environment.GetCommandLineArgs()[n];
                    if (System.IO.File.Exists(str))
                    {
                        m_inputFile = str;
                        continue;
                    }
                    else
                        return ParseCmdLineResult.MissingFile;
                }
            }
            // All arguments are read; DataFile and ReportName stay null where no option set them.
            return ParseCmdLineResult.Ok;
        }


        private void ConsolePrintReports()
        {
            long n = 1;
            ReportTemplates reportsTemplates = new ReportTemplates();
            // Prints CSV numbered from 1, one line per report, such as 1,"Name",1,"" for a
            // built-in report with no file.
            Console.WriteLine("Num,ReportName,BuiltIn,File");
            foreach (ReportTemplates.ReportItem itm in reportsTemplates.Reports)
            {
                Console.WriteLine((n).ToString() + ",\"" + itm.Name + "\"," + ((itm.BuiltInReport != null) ? "1" : "0") + ",\"" + itm.FileWithPath + "\"");
                n++;
            }
        }


    }
    static class Program
    {
        /// <summary>
        /// Der Haupteintrittspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            ConsoleIo.InitConsoleHandles();
	        ParseCmdLine parseCmdLine = new ParseCmdLine();

        	//##############################
            // Kommandozeile parsen
            ParseCmdLine.ParseCmdLineResult result = parseCmdLine.Parse();
            if (result != ParseCmdLine.ParseCmdLineResult.Ok)
            {
                // After "-l" the report list has already been printed, so nothing more is written.
                if (result != ParseCmdLine.ParseCmdLineResult.AppExit)
                    Console.WriteLine("Invalid command line: " + result);
                ConsoleIo.ReleaseConsoleHandles();
                return;
            }

	        // The console handles are released before the window message loop starts.
	        ConsoleIo.ReleaseConsoleHandles();
	
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WelteNorMainForm(parseCmdLine));
        }
    }
}
