/*
 * Tests the single-instance check against real child processes, and the main form against
 * ElisaWorkstation.ini beside the built assembly, which MainForm reads when it is constructed. The
 * form tests overwrite that shared file and write the saved text back in finally, since every
 * later test reads it. The options test drives the modal dialog through UiDriver.WhileModal, whose
 * callback sees the open forms and answers them step by step.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FormsControls;
using ProcessChecker;
using Xunit;

namespace Tests.ElisaWorkstationTests
{
    public class SingleProcessTests
    {
        [Fact]
        public void AnotherRunningProcessOfTheNameIsFound()
        {
            // A name with a fresh GUID matches no running process, so the call gives true.
            Assert.True(SingleProcess.IsOnlyProcess("NoSuchProgram" + Guid.NewGuid().ToString("N"), "ElisaWorkstation"));

            // a wrapper that names the assembly, like "xvfb-run mono Probe.exe", is not the program
            Process wrapper = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"sleep 30; true\" Probe.exe") { UseShellExecute = false });
            // a program run by the host, like "mono ElisaWorkstation.exe", is known by the assembly it runs
            Process other = Process.Start(new ProcessStartInfo("mono", "ElisaWorkstation.exe") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location) });
            // The finally kills both children even when an assertion fails.
            try
            {
                // Gives both children time to start before the processes are searched.
                System.Threading.Thread.Sleep(300);
                // The shell runs sleep as its child, so another sleep process exists and the
                // answer is false.
                Assert.False(SingleProcess.IsOnlyProcess("sleep", "ElisaWorkstation"));
                // The wrapper only has Probe.exe as an argument, so it is not taken for a Probe
                // process.
                Assert.True(SingleProcess.IsOnlyProcess("Probe", "ElisaWorkstation"));
                // The mono host running ElisaWorkstation.exe counts as ElisaWorkstation.
                Assert.False(SingleProcess.IsOnlyProcess("ElisaWorkstation", "ElisaWorkstation"));
            }
            finally
            {
                wrapper.Kill();
                other.Kill();
            }
        }
    }

    public class MainFormTests
    {
        private static readonly string IniFile = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "ElisaWorkstation.ini");

        [Fact]
        public void MissingSettingsFileMeansABrokenInstallation()
        {
            string saved = File.ReadAllText(IniFile);
            File.Delete(IniFile);
            try
            {
                // A missing file does not make the constructor throw; the failure is reported
                // through m_bConstructOK.
                using (MainForm form = new MainForm())
                    Assert.False(form.m_bConstructOK);
            }
            finally
            {
                File.WriteAllText(IniFile, saved);
            }
            // With the file back, construction succeeds, so the failure came from the missing
            // file.
            using (MainForm form = new MainForm())
                Assert.True(form.m_bConstructOK);
        }

        [Fact]
        public void OptionsRefuseAMissingFolderAndStoreGoodOnes()
        {
            string saved = File.ReadAllText(IniFile);
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string[] dirs = { Path.Combine(root, "assays"), Path.Combine(root, "overlays"), Path.Combine(root, "data") };
            foreach (string dir in dirs)
                Directory.CreateDirectory(dir);
            // Only OverlayPath names a folder that does not exist, so the first OK must be refused
            // on that field alone.
            File.WriteAllText(IniFile, "[Options]\nAssayPath=" + dirs[0] + "\nOverlayPath=/no/such/folder\nDataPath=" + dirs[2] + "\nShowTimeline=1\n");
            try
            {
                List<string> seen = new List<string>();
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    ToolStripItem options = ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0];
                    // Dialog steps: 0 before the first OK, 1 after it, 2 after the good OK; this
                    // keeps each step from acting twice.
                    int state = 0;
                    UiDriver.WhileModal(options.PerformClick, forms =>
                    {
                        Form box = forms.FirstOrDefault(UiDriver.IsMessageBox);
                        Form dialog = forms.FirstOrDefault(f => f.Name == "OptionsForm");
                        // A message box is answered first; closing it returns to the options
                        // dialog.
                        if (box != null)
                        {
                            seen.Add(UiDriver.MessageText(box));
                            box.Close();
                        }
                        else if (dialog != null && state == 0)
                        {
                            seen.Add(UiDriver.Field<TextBox>(dialog, "textBoxAssayPath").Text + "|" + UiDriver.Field<TextBox>(dialog, "textBoxOverlayPath").Text + "|" + UiDriver.Field<CheckBox>(dialog, "checkBoxTimeline").Checked);
                            UiDriver.Click(dialog, UiDriver.Field<Button>(dialog, "buttonOK"));
                            state = 1;
                        }
                        else if (dialog != null && state == 1 && seen.Count == 2)
                        {
                            // Two entries in seen mean the refusal was shown, so focus should now
                            // be on the bad field.
                            seen.Add("focus " + dialog.ActiveControl.Name);
                            UiDriver.Field<TextBox>(dialog, "textBoxOverlayPath").Text = dirs[1];
                            UiDriver.Field<CheckBox>(dialog, "checkBoxTimeline").Checked = false;
                            UiDriver.Click(dialog, UiDriver.Field<Button>(dialog, "buttonOK"));
                            state = 2;
                        }
                    });
                }

                // The dialog first shows the ini values, with ShowTimeline=1 as a checked box,
                // then the error, then focus on the overlay box.
                Assert.Equal(new[] { dirs[0] + "|/no/such/folder|True", "Directory does not exist!", "focus textBoxOverlayPath" }, seen);
                // The accepted values are stored back in the ini, and the unchecked box is stored
                // as "0".
                Assert.Equal(dirs[1], GlobalClass.GlobalTools.IniReadValue("Options", "OverlayPath", IniFile));
                Assert.Equal(dirs[0], GlobalClass.GlobalTools.IniReadValue("Options", "AssayPath", IniFile));
                Assert.Equal("0", GlobalClass.GlobalTools.IniReadValue("Options", "ShowTimeline", IniFile));
            }
            finally
            {
                File.WriteAllText(IniFile, saved);
                Directory.Delete(root, true);
            }
        }
    }
}
