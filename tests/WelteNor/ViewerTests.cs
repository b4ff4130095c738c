/*
 * Drives the WelteNor viewer end to end: the main form is opened in-process with a prepared
 * ParseCmdLine, its private controls and handlers are reached by reflection, and modal dialogs are
 * answered through UiDriver while they block the test. Command-line options that must finish
 * before any window opens are checked by running WelteNor.exe under mono with DISPLAY removed and
 * reading its standard output. Shown gives the text of the report viewer's first child control,
 * which the tests compare with exported files and expected headings. Size and template saved on
 * close carry over to later starts, so ClosingSavesSizeAndTemplateForTheNextStart sets the
 * template back to Default List.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QUAVABEX.WelteNor;
using Xunit;

namespace Tests.WelteNorTests
{
    public class ViewerTests
    {
        /// <summary>
        /// Folder of the test assembly; WelteNor.exe is run from here, and the .rpt files for the
        /// list test are written here.
        /// </summary>
        private static readonly string OutDir = Path.GetDirectoryName(typeof(ViewerTests).Assembly.Location);

        private static T Get<T>(object o, string name)
        {
            return UiDriver.Field<T>(o, name);
        }

        /// <summary>
        /// Invokes a non-public instance method; an exception thrown inside it arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(WelteNorMainForm form, string method, params object[] args)
        {
            return typeof(WelteNorMainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static string Shown(WelteNorMainForm form)
        {
            // The tests treat the text of the viewer's first child control as the rendered report.
            return Get<Control>(form, "crystalReportViewer").Controls[0].Text;
        }

        /// <summary>Opens the viewer as Program does, with the command line's file and report.</summary>
        private static WelteNorMainForm Open(string file, string report)
        {
            ParseCmdLine cmdLine = new ParseCmdLine();
            // The private fields are set directly, so the form gets a file and report without any
            // argument parsing.
            typeof(ParseCmdLine).GetField("m_inputFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cmdLine, file);
            typeof(ParseCmdLine).GetField("m_cmdLineReportSel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cmdLine, report);
            WelteNorMainForm form = new WelteNorMainForm(cmdLine);
            form.Show();
            // Pumps messages for at most about one second (50 × 20 ms) until the title ends with
            // the file name, since the file is loaded after Show; with no file the loop is
            // skipped.
            for (int i = 0; i < 50 && file != null && !form.Text.EndsWith(file); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return form;
        }

        private static bool ExportsOn(WelteNorMainForm form)
        {
            // True only when all five export buttons are enabled.
            return new[] { "Rpt", "Excel", "Word", "PDF", "HTML" }.All(b => Get<ToolStripButton>(form, "toolStripButtonExport" + b).Enabled);
        }

        /// <summary>Answers a file dialog with fileName and notes what it proposed, then closes the message box.</summary>
        private static List<string> AnswerFileDialog(Action open, string fileName)
        {
            List<string> seen = new List<string>();
            bool answered = false;
            UiDriver.WhileModal(open, forms =>
            {
                // A message box is handled before the dialog on each tick, so the confirmation
                // that follows a save is recorded.
                Form box = forms.FirstOrDefault(UiDriver.IsMessageBox);
                // The file dialog is taken to be any visible form, other than the main form, with
                // a ComboBox among its direct controls.
                Form dialog = forms.FirstOrDefault(f => f.Controls.OfType<ComboBox>().Any() && !(f is WelteNorMainForm));
                if (box != null)
                {
                    seen.Add(UiDriver.MessageText(box));
                    box.Close();
                }
                else if (dialog != null && !answered)
                {
                    // The answered flag lets the dialog be filled and clicked only once, though it
                    // may stay visible for more ticks; the editable combo box is the file name
                    // box, and its proposed text is recorded before it is replaced.
                    ComboBox name = AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    seen.Add(name.Text);
                    name.Text = fileName;
                    // UiDriver.Click defers the press until this tick returns, because Save or
                    // Open can lead to a message box.
                    UiDriver.Click(dialog, AllControls(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open"));
                    answered = true;
                }
            });
            // The proposed file name comes first, then each message box text in the order seen.
            return seen;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, with each parent before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        /// <summary>Runs WelteNor.exe with no display, so it must end before it opens a window.</summary>
        private static string[] RunWithoutWindow(string arguments)
        {
            // Standard output is redirected so the printed lines can be checked; that needs
            // UseShellExecute false.
            ProcessStartInfo start = new ProcessStartInfo("mono", "WelteNor.exe " + arguments) { WorkingDirectory = OutDir, UseShellExecute = false, RedirectStandardOutput = true };
            // Without DISPLAY the program cannot open a window, so each option tested here has to
            // finish before one would be created.
            start.EnvironmentVariables.Remove("DISPLAY");
            using (Process program = Process.Start(start))
            {
                // Reading the output to the end before WaitForExit keeps a full pipe from blocking
                // the child; empty lines, including the one after the final newline, are dropped.
                string[] lines = program.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.True(program.WaitForExit(30000));
                // Exit code 0 is expected even when the command line is rejected.
                Assert.Equal(0, program.ExitCode);
                return lines;
            }
        }

        [Fact]
        public void ListOptionPrintsTheReportsAndExits()
        {
            // Two saved reports, with and without a TextReportName object, and one file that is
            // not a report.
            File.WriteAllText(Path.Combine(OutDir, "Saved.rpt"), "<Report><TextObject Name=\"TextReportName\">Saved Report</TextObject></Report>");
            File.WriteAllText(Path.Combine(OutDir, "Unnamed.rpt"), "<Report><TextObject Name=\"Title\">x</TextObject></Report>");
            File.WriteAllText(Path.Combine(OutDir, "Broken.rpt"), "not a report");
            try
            {
                string[] lines = RunWithoutWindow("-l");
                // The built-in templates come first, numbered 1 and 2, with BuiltIn 1 and an empty
                // file path.
                Assert.Equal(new[] { "Num,ReportName,BuiltIn,File", "1,\"Default List\",1,\"\"", "2,\"Default Table\",1,\"\"" }, lines.Take(3));
                // Saved reports follow in no fixed order, so the two-character number prefix is
                // cut off and the rest sorted; Broken.rpt is not listed, and the report without
                // TextReportName gets the placeholder name.
                Assert.Equal(new[] { "\"Report Name not retrievable\",0,\"" + Path.Combine(OutDir, "Unnamed.rpt") + "\"", "\"Saved Report\",0,\"" + Path.Combine(OutDir, "Saved.rpt") + "\"" },
                    lines.Skip(3).Select(l => l.Substring(2)).OrderBy(l => l));
                Assert.Equal(new[] { "3,", "4," }, lines.Skip(3).Select(l => l.Substring(0, 2)));
            }
            finally
            {
                File.Delete(Path.Combine(OutDir, "Saved.rpt"));
                File.Delete(Path.Combine(OutDir, "Unnamed.rpt"));
                File.Delete(Path.Combine(OutDir, "Broken.rpt"));
            }
        }

        [Fact]
        public void EveryOptionIsReadAndAnErrorStopsTheStart()
        {
            // With -l the list is printed even when -r and -v are also given.
            Assert.Equal("Num,ReportName,BuiltIn,File", RunWithoutWindow("-r \"Default Table\" -v " + ImportDataTests.Plate + " -l")[0]);
            // A missing result file and a -v with no operand are each reported on a single line,
            // with nothing else printed.
            Assert.Equal(new[] { "Invalid command line: MissingFile" }, RunWithoutWindow("-r \"Default Table\" -v missing.ewdat"));
            Assert.Equal(new[] { "Invalid command line: MissingOperand" }, RunWithoutWindow("-v"));
        }

        [Fact]
        public void StartFileIsShownWithTheChosenTemplateAndTemplatesSwitch()
        {
            using (WelteNorMainForm form = Open(ImportDataTests.Plate, "Default Table"))
            {
                Assert.EndsWith(" - " + ImportDataTests.Plate, form.Text);
                Assert.Equal(ImportDataTests.Plate, Get<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
                Assert.True(ExportsOn(form));
                // The report text starts with the template name on its own line, followed by data
                // from the plate.
                Assert.StartsWith("Default Table" + Environment.NewLine, Shown(form));
                Assert.Contains("P-0042", Shown(form));

                // Choosing another entry in the combo box renders the report again with that
                // template.
                Get<ToolStripComboBox>(form, "toolStripComboBoxReports").SelectedIndex = 0;
                Assert.StartsWith("Default List" + Environment.NewLine, Shown(form));
                Assert.Contains("P-0042", Shown(form));
            }
        }

        [Fact]
        public void ExportsWriteTheReportAndASavedReportOpensAsSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string saved = Path.Combine(dir, "plate.rpt"), sheet = Path.Combine(dir, "plate.xls");
                // With no report given, the template saved at the last close is used; Default List
                // is expected, which the reopened .rpt shows later.
                using (WelteNorMainForm form = Open(ImportDataTests.Plate, null))
                {
                    // The save dialog proposes the plate ID and assay name as the file name; after
                    // saving, a message box confirms the path.
                    Assert.Equal(new[] { "P-0042 - Hepatitis B", "Report exported to " + sheet },
                        AnswerFileDialog(Get<ToolStripButton>(form, "toolStripButtonExportExcel").PerformClick, sheet));
                    // The Excel export holds the same text as the viewer.
                    Assert.Equal(Shown(form), File.ReadAllText(sheet));
                    AnswerFileDialog(Get<ToolStripButton>(form, "toolStripButtonExportRpt").PerformClick, saved);
                }

                using (WelteNorMainForm form = Open(null, null))
                {
                    // A saved .rpt opens as saved: the template choice and export as .rpt are
                    // turned off, while the other exports stay on.
                    AnswerFileDialog(Get<ToolStripButton>(form, "toolStripButtonOpenResultFile").PerformClick, saved);
                    Assert.EndsWith(" - " + saved, form.Text);
                    Assert.StartsWith("Default List" + Environment.NewLine, Shown(form));
                    Assert.Contains("P-0042", Shown(form));
                    Assert.False(Get<ToolStripComboBox>(form, "toolStripComboBoxReports").Enabled);
                    Assert.False(Get<ToolStripButton>(form, "toolStripButtonExportRpt").Enabled);
                    Assert.True(Get<ToolStripButton>(form, "toolStripButtonExportPDF").Enabled);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DroppedResultFileIsLoadedAndABrokenOneKeepsTheEarlierReport()
        {
            string broken = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ewdat");
            File.WriteAllText(broken, "<SelleroElisaWorkstationData><StepState /></SelleroElisaWorkstationData>");
            using (WelteNorMainForm form = Open(null, null))
            {
                // With no file loaded all exports are off.
                Assert.False(ExportsOn(form));
                Get<ToolStripMenuItem>(form, "pDFAttachmentToolStripMenuItem").PerformClick();
                // The drop lists a file that is not a result file before the plate, and the plate
                // is still the one loaded.
                DataObject drop = new DataObject(DataFormats.FileDrop, new[] { "notes.txt", ImportDataTests.Plate });
                // The drop handler is invoked directly with a built event, the form passed as
                // sender.
                Call(form, "ResultViewer_DragDrop", form, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
                Assert.EndsWith(" - " + ImportDataTests.Plate, form.Text);
                Assert.True(ExportsOn(form));
                string shown = Shown(form);
                Assert.Contains("P-0042", shown);

                List<string> messages = new List<string>();
                // LoadDataFromFile is called while WhileModal watches for the error box it shows.
                UiDriver.WhileModal(() => Call(form, "LoadDataFromFile", broken), forms =>
                {
                    Form box = forms.FirstOrDefault(UiDriver.IsMessageBox);
                    if (box != null)
                    {
                        messages.Add(UiDriver.MessageText(box));
                        box.Close();
                    }
                });
                // The message joins the file path and the import's own error text with a newline.
                Assert.Equal(new[] { "Import of result file " + broken + " failed!\nUnknown MetaData format!" }, messages);
                // A failed load leaves the earlier report and title as they were.
                Assert.Equal(shown, Shown(form));
                Assert.EndsWith(" - " + ImportDataTests.Plate, form.Text);
            }
            File.Delete(broken);
        }

        [Fact]
        public void HelpShowsTheAboutBox()
        {
            using (WelteNorMainForm form = Open(null, null))
            {
                string about = null;
                UiDriver.WhileModal(Get<ToolStripButton>(form, "toolStripButtonHelp").PerformClick, forms =>
                {
                    Form box = forms.OfType<AboutBox>().FirstOrDefault();
                    if (box != null)
                    {
                        // Title of the about box and its product label, which holds the name and
                        // the assembly version on two lines.
                        about = box.Text + "|" + box.Controls["labelProduct"].Text;
                        box.Close();
                    }
                });
                Assert.Equal("About WelteNor|WelteNor\nVersion " + typeof(AboutBox).Assembly.GetName().Version, about);
            }
        }

        [Fact]
        public void ClosingSavesSizeAndTemplateForTheNextStart()
        {
            using (WelteNorMainForm form = Open(null, null))
            {
                // Size and template are changed before closing, which stores them.
                form.Size = new Size(640, 480);
                Get<ToolStripComboBox>(form, "toolStripComboBoxReports").SelectedIndex = 1;
                form.Close();
            }
            using (WelteNorMainForm form = Open(null, null))
            {
                // The next start restores both.
                Assert.Equal(new Size(640, 480), form.Size);
                Assert.Equal("Default Table", Get<ToolStripComboBox>(form, "toolStripComboBoxReports").Text);
                // Sets the template back to Default List, so later starts see it again, as the
                // third start checks.
                Get<ToolStripComboBox>(form, "toolStripComboBoxReports").SelectedIndex = 0;
                form.Close();
            }
            using (WelteNorMainForm form = Open(null, null))
                Assert.Equal("Default List", Get<ToolStripComboBox>(form, "toolStripComboBoxReports").Text);
        }
    }
}
