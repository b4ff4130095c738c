/*
 * Loads four settings (assay, overlay and data paths and a timeline value) from the Options
 * section of an ini file in the assembly's directory, keeps them as strings, and lets the Tools >
 * Options menu edit them. The constructor builds the menu first and only then checks for the file,
 * so the window exists even when the file is missing. The Options handler copies the fields into
 * an OptionsForm, and on OK copies them back and writes every key to the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElisaWorkstation;
using GlobalClass;

namespace FormsControls
{
    /// <summary>
    /// Main window of the workstation program. It reads the program's settings from
    /// ElisaWorkstation.ini beside the exe and lets the operator change them in the Options
    /// dialog.
    /// </summary>
    public class MainForm : Form
    {
        private const string IniFileName = "ElisaWorkstation.ini";
        private const string IniSection = "Options";

        /// <summary>
        /// False when the settings file is missing, which Program reports as a broken installation.
        /// </summary>
        public bool m_bConstructOK;

        private string mIniFile;
        private string mProgramPath;
        private string mAssayPath;
        private string mOverlayPath;
        private string mDataPath;
        private string mShowTimeline;

        public MainForm()
        {
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
            tools.DropDownItems.Add(new ToolStripMenuItem("Options...", null, OptionsMenuItem_Click));
            menu.Items.Add(tools);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Text = Application.ProductName;
            ClientSize = new System.Drawing.Size(800, 600);

            // Assembly.Location gives the full path of the exe, so the ini is looked up beside it
            // rather than in the working directory.
            mProgramPath = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            mIniFile = Path.Combine(mProgramPath, IniFileName);
            m_bConstructOK = File.Exists(mIniFile);
            // Returning here leaves the four setting fields null.
            if (!m_bConstructOK)
                return;

            mAssayPath = GlobalTools.IniReadValue(IniSection, "AssayPath", mIniFile);
            mOverlayPath = GlobalTools.IniReadValue(IniSection, "OverlayPath", mIniFile);
            mDataPath = GlobalTools.IniReadValue(IniSection, "DataPath", mIniFile);
            mShowTimeline = GlobalTools.IniReadValue(IniSection, "ShowTimeline", mIniFile);
        }

        private void OptionsMenuItem_Click(object sender, EventArgs e)
        {
            OptionsForm options = new OptionsForm();
            // The program path goes to the dialog but is not read back after it closes.
            options.mProgramPath = mProgramPath;
            options.mAssayPath = mAssayPath;
            options.mOverlayPath = mOverlayPath;
            options.mDataPath = mDataPath;
            options.mShowTimeline = mShowTimeline;

            // Cancel, or any result other than OK, leaves both the fields and the file unchanged.
            if (options.ShowDialog(this) != DialogResult.OK)
                return;

            mAssayPath = options.mAssayPath;
            mOverlayPath = options.mOverlayPath;
            mDataPath = options.mDataPath;
            mShowTimeline = options.mShowTimeline;
            // All four keys are written after OK, including ones the operator left as they were.
            GlobalTools.IniWriteValue(IniSection, "AssayPath", mAssayPath, mIniFile);
            GlobalTools.IniWriteValue(IniSection, "OverlayPath", mOverlayPath, mIniFile);
            GlobalTools.IniWriteValue(IniSection, "DataPath", mDataPath, mIniFile);
            GlobalTools.IniWriteValue(IniSection, "ShowTimeline", mShowTimeline, mIniFile);
        }
    }
}
