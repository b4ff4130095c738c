/*
 * Loads either an assay result file (.ewdat), whose data is rendered through the template chosen
 * in the toolbar combo box, or a saved Crystal report file (.rpt), which is shown as it is. Files
 * come from the command line when the form is first shown, from the open dialog, or from drag and
 * drop, and each path goes through LoadDataFromFile, which picks the import by extension and sets
 * which toolbar items are usable. DisplayReport binds the current dataset to the selected
 * template, and ShowReport swaps the viewer's source and closes the document it replaces unless
 * that is a ReportClass. Exports work on whatever report the viewer holds. Window state and size
 * are restored in the constructor and saved on closing, together with the template name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace QUAVABEX.WelteNor
{
    public partial class WelteNorMainForm : Form
    {
        /// <summary>
        /// Both extensions are matched case-sensitively, by EndsWith in the drag handlers and by ==
        /// on Path.GetExtension in LoadDataFromFile, so a path ending in ".RPT" is not taken as a
        /// report file.
        /// </summary>
        private const String ResultDataFileExtension = ".ewdat";
        private const String ReportDataFileExtension = ".rpt";
        private const String DefaultListReportText = "Default List";
        private const String DefaultTableReportText = "Default Table";

        /// <summary>
        /// Created before the constructor body runs, so the saved window state can be read there;
        /// written back in FormClosing.
        /// </summary>
        private ApplicationSettings AppSettings = new ApplicationSettings();

        /// <summary>
        /// Set only from the command line; importer_Finished shows this value in the status bar
        /// whichever file is being imported.
        /// </summary>
        private string m_inputFile;
        /// <summary>
        /// Tried once, in the Shown handler, before the saved template name.
        /// </summary>
        private string m_cmdLineReportSel;
        private ReportTemplates m_reports;

        /// <summary>
        /// Last dataset imported without error; an import that throws leaves the previous one in
        /// place, and loading a .rpt file does not clear it.
        /// </summary>
        private AssayDataSet m_assayDataSet;
        /// <summary>
        /// Taken after InitializeComponent, so it holds the window text set there and serves as the
        /// prefix of every long title.
        /// </summary>
        private String m_appMainTitle;
        /// <summary>
        /// Both stay null until a file has been imported, and while null the SizeChanged handler
        /// leaves the window text unchanged.
        /// </summary>
        private String m_shortTitle;
        private String m_longTitle;

        /// <summary>
        /// cmdLine may be null, in which case no file or template is preselected.
        /// </summary>
        public WelteNorMainForm(ParseCmdLine cmdLine)
        {
            if (cmdLine != null)
            {
                m_inputFile = cmdLine.DataFile;
                m_cmdLineReportSel = cmdLine.ReportName;
            }
            // Must come before EnableExportButtons, because the buttons are created in
            // InitializeComponent.
            InitializeComponent();
            EnableExportButtons(false);

            // save title
            m_appMainTitle = this.Text;

            // load settings
            if (AppSettings != null)
            {
                // restore form size and state
                this.WindowState = AppSettings.MainFormState;
                // Only a Normal window takes the saved size; a Maximized one keeps the default
                // size for when it is restored.
                switch (this.WindowState)
                {
                    case FormWindowState.Normal:
                        this.Size = AppSettings.MainFormSize;
                        break;

                    case FormWindowState.Minimized:
                        // do not start minimized
                        this.WindowState = FormWindowState.Normal;
                        break;

                    case FormWindowState.Maximized:
                    default:
                        break;
                }
            }

            // add reports
            m_reports = new ReportTemplates();
            // Selecting the first item raises SelectedIndexChanged, which calls DisplayReport;
            // nothing is shown yet because no dataset is loaded.
            FillComboBox();
        }

        /// <summary>
        /// Runs once, when the form first appears, so the template is chosen before any
        /// command-line file is rendered with it.
        /// </summary>
        private void WelteNorMainForm_Shown(object sender, EventArgs e)
        {
            toolStripButtonExportRpt.Enabled = false;
            if (m_cmdLineReportSel != null)
            {
                // If the command-line name matches no template, the saved selection is used
                // instead.
                if (!SelectReport(m_cmdLineReportSel))
                    SelectLastReport();
            }
            else
                SelectLastReport();

            if (m_inputFile != null)
            {
                // if there is an input argument then select it at start time
                if (File.Exists(m_inputFile))
                {
                    // All five export buttons then follow the load result, replacing the states
                    // that LoadDataFromFile set.
                    toolStripButtonExportRpt.Enabled = LoadDataFromFile(m_inputFile);
                    EnableExportButtons(toolStripButtonExportRpt.Enabled);
                }
            }
        }

        /// <summary>
        /// Allows a copy if any dropped path has one of the two extensions; for a file drop with no
        /// match, Effect is not set here.
        /// </summary>
        private void ResultViewer_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
                foreach (String file in files)
                {
                    if (file.EndsWith(ResultDataFileExtension) || file.EndsWith(ReportDataFileExtension))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            return;
        }

        /// <summary>
        /// Only the first matching file is loaded and the others are ignored; the toolbar states
        /// come from LoadDataFromFile.
        /// </summary>
        private void ResultViewer_DragDrop(object sender, DragEventArgs e)
        {
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
            foreach (String file in files)
            {
                if (file.EndsWith(ResultDataFileExtension) || file.EndsWith(ReportDataFileExtension))
                {
                    LoadDataFromFile(file);
                    break;
                }
            }
        }

        /// <summary>
        /// Example: "C:\data\run1.ewdat" gives the short title "run1.ewdat" and the long title
        /// "&lt;main title&gt; - C:\data\run1.ewdat".
        /// </summary>
        private void SetTitles(String file)
        {
            String[] split = file.Split('\\');
            if (split.Length > 0)
            {
                m_shortTitle = split[split.Length - 1];
                m_longTitle = m_appMainTitle + " - " + file;
                this.Text = m_longTitle;
            }
        }

        private String GetAppPath()
        {
            // get apps's path directory
            String appPath = Application.StartupPath;
            if (!appPath.EndsWith("\\"))
            {
                appPath = appPath + "\\";
            }
            return appPath;
        }

        /// <summary>
        /// Returns whether the import succeeded.
        /// </summary>
        private bool LoadDataFromFile(String fileWithPath)
        {
            bool retVal = false;

            if (Path.GetExtension(fileWithPath) == ReportDataFileExtension)
            {
                // A loaded report carries no dataset to rebind, so re-saving as .rpt and switching
                // templates are turned off.
                retVal = ImportReport(fileWithPath);
                // load a report file
                EnableExportButtons(crystalReportViewer.ReportSource != null);
                toolStripButtonExportRpt.Enabled = false;
                toolStripComboBoxReports.Enabled = false;
            }
            else
            {
                retVal = ImportEwdat(fileWithPath);
                // May be true after a failed import if a dataset from an earlier load is still
                // present.
                EnableExportButtons((m_assayDataSet != null));
                toolStripComboBoxReports.Enabled = true;
            }

            return retVal;
        }

        /// <summary>
        /// Start and Finished are handled before LoadFromFile so the status bar tracks the import;
        /// the executing assembly's version is passed to the loader.
        /// </summary>
        private bool ImportEwdat(String file)
        {
            // load result data from file
            ImportData importer = new ImportData();
            importer.Start += new ImportData.StartImportHandler(importer_Start);
            importer.Finished += new ImportData.FinishedImportHandler(importer_Finished);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_assayDataSet = importer.LoadFromFile(file, "",
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                // An exception from DisplayReport also lands in the catch below and returns false,
                // although m_assayDataSet has already been replaced.
                DisplayReport();
                UpdateStatusMessage(file);
                SetTitles(file);

                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Import of result file " + file + " failed!\n" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return false;
        }

        /// <summary>
        /// On success the document belongs to the viewer and is closed by ShowReport when replaced;
        /// on failure it is closed here.
        /// </summary>
        private bool ImportReport(String file)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReportDocument report = new ReportDocument();
            try
            {
                report.Load(file);
                ShowReport(report);
                SetTitles(file);

                return true;
            }
            catch (Exception exc)
            {
                report.Close();
                MessageBox.Show("Import of report file " + file + " failed!\n" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return false;
        }

        private void FillComboBox()
        {
            // The list must hold at least one template, because the first entry is indexed right
            // after the loop.
            foreach (ReportTemplates.ReportItem item in m_reports.Reports)
                toolStripComboBoxReports.Items.Add(item);

            // select first item, pending preferences override
            toolStripComboBoxReports.SelectedItem = m_reports.Reports[0];
        }

        /// <summary>
        /// FindString selects the first item whose text starts with reportName, ignoring case; a
        /// new index raises SelectedIndexChanged and so DisplayReport.
        /// </summary>
        private bool SelectReport(String reportName)
        {
            // select the selected by user or the first one
            int pos = this.toolStripComboBoxReports.FindString(reportName);
            if (pos != -1)
            {
                toolStripComboBoxReports.SelectedIndex = pos;
                return true;
            }

            return false;
        }

        private void SelectLastReport()
        {
            // select the selected by user or the first one
            SelectReport(AppSettings.SelectedReport);
        }

        /// <summary>
        /// Does nothing until a result file has been imported; a failing template Load propagates
        /// to the caller.
        /// </summary>
        private void DisplayReport()
        {
            if (m_assayDataSet != null)
            {
                ReportTemplates.ReportItem rep =
                    (ReportTemplates.ReportItem)this.toolStripComboBoxReports.SelectedItem;

                ReportDocument report;
                // A built-in template is the same object on every call, so its data source is
                // reassigned each time. File templates are loaded anew on each selection, and the
                // one shown before is closed.
                if (rep.BuiltInReport != null)
                    report = rep.BuiltInReport;
                else
                {
                    report = new ReportDocument();
                    report.Load(rep.FileWithPath);
                }

                // Set dataset
                report.SetDataSource(m_assayDataSet);
                ShowReport(report);
            }
        }

        /// <summary>
        /// Shows report and closes the report it replaces, unless that is a built-in template,
        /// which stays in use.
        /// </summary>
        private void ShowReport(ReportDocument report)
        {
            // The new source is set before the old one is closed, so the viewer never holds a
            // closed document; replaced is null when the viewer was empty.
            ReportDocument replaced = this.crystalReportViewer.ReportSource as ReportDocument;
            this.crystalReportViewer.ReportSource = report;
            if (replaced != null && !(replaced is ReportClass))
                replaced.Close();
        }

        /// <summary>
        /// Match the signature of UpdateStatusMessage so it can be passed to Control.Invoke.
        /// </summary>
        private delegate void ImporterStart(String s);
        private delegate void ImporterFinished(String s);

        private void UpdateStatusMessage(String msg)
        {
            toolStripStatusLabel.Text = msg;
        }

        /// <summary>
        /// Moves the status update onto the UI thread when the event is raised on another thread.
        /// </summary>
        private void importer_Start(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ImporterStart doIt = new ImporterStart(UpdateStatusMessage);
                this.Invoke(doIt, new object[] { "Importing" });
            }
            else
                UpdateStatusMessage("Importing");
        }

        private void importer_Finished(object sender, EventArgs e)
        {
            String file = m_inputFile;

            if (this.InvokeRequired)
            {
                ImporterFinished doIt = new ImporterFinished(UpdateStatusMessage);
                this.Invoke(doIt, new object[] { file });
            }
            else
                UpdateStatusMessage(file);
        }

        /// <summary>
        /// If loading the template fails, the viewer keeps the report it showed before.
        /// </summary>
        void toolStripComboBoxReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayReport();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Loading of report template " + toolStripComboBoxReports.Text + " failed!\n" + exc.Message);
            }
        }

        /// <summary>
        /// Example: PlateID "P7/A" and AssayName "IgG:1" give "P7/A - IgG:1", and stripping invalid
        /// characters leaves "P7A - IgG1". Expects at least one metadata row; returns "" when no
        /// dataset is loaded.
        /// </summary>
        private String ExportBuildDefaultFileName()
        {
            String fname = "";

            // get report file name from dataset
            if (m_assayDataSet != null)
            {
                AssayDataSet.AssayMetaDataTableRow row =
                    (AssayDataSet.AssayMetaDataTableRow)m_assayDataSet.AssayMetaDataTable.Rows[0];
                if (row == null)
                    return fname;

                // build base filename (uniq)
                fname = row.PlateID + " - " + row.AssayName;

                // remove invalid filename characters
                String invalid = new String(Path.GetInvalidFileNameChars()) +
                                 new String(Path.GetInvalidPathChars());
                foreach (char c in invalid)
                    fname = fname.Replace(c.ToString(), "");
            }

            return fname;
        }

        /// <summary>
        /// Returns true only if the user confirms the dialog and the export succeeds; cancelling
        /// returns false with no message.
        /// </summary>
        private bool ExportReport(ExportFormatType type, String dlgFilter, String defaultExt)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = dlgFilter;
            dlg.AddExtension = true;
            dlg.DefaultExt = defaultExt;
            dlg.OverwritePrompt = true;
            dlg.FileName = ExportBuildDefaultFileName();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Exports the report currently in the viewer, whether it came from a template
                    // or from a .rpt file.
                    ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
                    // Export
                    report.ExportToDisk(type, dlg.FileName);
                    MessageBox.Show("Report exported to " + dlg.FileName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Export of report to " + dlg.FileName + " failed!\n" + exc.Message);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each export button passes its format, a dialog filter, and the extension that
        /// AddExtension appends when the user types a name without one.
        /// </summary>
        private void toolStripButtonExportRpt_Click(object sender, EventArgs e)
        {
            ExportReport(ExportFormatType.CrystalReport, "Crystal Report|*.rpt|All Files|*.*", "rpt");
        }

        private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
        {
            ExportReport(ExportFormatType.Excel, "Microsoft Excel|*.xls|All Files|*.*", "xls");
        }

        private void toolStripButtonExportWord_Click(object sender, EventArgs e)
        {
            ExportReport(ExportFormatType.WordForWindows, "Microsoft Word|*.doc|All Files|*.*", "doc");
        }

        private void toolStripButtonExportPDF_Click(object sender, EventArgs e)
        {
            ExportReport(ExportFormatType.PortableDocFormat, "Adobe Acrobat|*.pdf|All Files|*.*", "pdf");
        }

        private void toolStripButtonExportHTML_Click(object sender, EventArgs e)
        {
            ExportReport(ExportFormatType.HTML40, "Web Page|*.html|All Files|*.*", "html");
        }

        /// <summary>
        /// Sends the current report as a PDF through the Microsoft Mail destination; nothing
        /// happens if the viewer is empty.
        /// </summary>
        private void pDFAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // export to PDF
            MicrosoftMailDestinationOptions mail = new MicrosoftMailDestinationOptions();
            mail.MailSubject = "Crocodile Assay Report";
            mail.MailToList = "your_email_address";
            mail.MailMessage = "YOUR MESSAGE";

            ExportOptions exportOptions = new ExportOptions();
            exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
            exportOptions.ExportDestinationType = ExportDestinationType.MicrosoftMail;
            exportOptions.ExportDestinationOptions = mail;

            ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
            if (report != null)
                report.Export(exportOptions);
        }

        /// <summary>
        /// Modal and owned by this form, so it is centred over it.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            // show About form
            AboutBox dlg = new AboutBox();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Owner = this;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Covers only the five export buttons; the template combo box and the mail button are set
        /// elsewhere.
        /// </summary>
        private void EnableExportButtons(bool enable)
        {
            toolStripButtonExportRpt.Enabled = enable;
            toolStripButtonExportExcel.Enabled = enable;
            toolStripButtonExportWord.Enabled = enable;
            toolStripButtonExportPDF.Enabled = enable;
            toolStripButtonExportHTML.Enabled = enable;
        }

        /// <summary>
        /// The toolbar states are set by LoadDataFromFile; its return value is not used here.
        /// </summary>
        private void toolStripButtonOpenResultFile_Click(object sender, EventArgs e)
        {
            // Bring up the open file dialog
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Elisa Workstation File|*.ewdat|Crystal Report File|*.rpt|All Files|*.*";
            dlg.AddExtension = true;
            dlg.DefaultExt = "ewdat";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LoadDataFromFile(dlg.FileName);
            }
        }

        /// <summary>
        /// A minimized window shows just the file name; any other state shows the long title with
        /// the full path.
        /// </summary>
        private void WelteNorMainForm_SizeChanged(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                if (m_shortTitle != null)
                    this.Text = m_shortTitle;
            }
            else
            {
                if (m_longTitle != null)
                    this.Text = m_longTitle;
            }
        }

        /// <summary>
        /// Assumes a template is selected; its name is what SelectLastReport restores on the next
        /// start. The size is saved in every state, but the constructor applies it only to a Normal
        /// window.
        /// </summary>
        private void WelteNorMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save settings
            ReportTemplates.ReportItem rep =
                (ReportTemplates.ReportItem)this.toolStripComboBoxReports.SelectedItem;
            AppSettings.SelectedReport = rep.Name;

            // save form size and state
            AppSettings.MainFormSize = this.Size;
            AppSettings.MainFormState = this.WindowState;

            // write settings
            AppSettings.Save();
        }
    }
}
