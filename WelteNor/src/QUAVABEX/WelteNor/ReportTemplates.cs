/*
 * Builds the list of reports the user can choose from: the two built-in reports come first, then
 * every .rpt file that loads from the folder of the executable. Each entry's display name is read
 * from the report's text object named TextReportName, with a fixed fallback text when that object
 * cannot be read. ReportItem holds the name, the file path and the built-in report instance, and
 * ToString returns the name for display in lists.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;

namespace QUAVABEX.WelteNor
{
    public class ReportTemplates
    {
        public struct ReportItem
        {
            public String Name;
            public String FileWithPath;
            /// <summary>
            /// Set only for built-in reports; reports loaded from files keep null here and are
            /// identified by FileWithPath.
            /// </summary>
            public ReportClass BuiltInReport;
            public ReportItem(string _Name, string _FileWithPath)
            {
                Name = _Name;
                FileWithPath = _FileWithPath;
                BuiltInReport = null;
            }

            public ReportItem(string _Name, string _FileWithPath, ReportClass _BuiltInReport)
            {
                Name = _Name;
                FileWithPath = _FileWithPath;
                BuiltInReport = _BuiltInReport;
            }

            public override string ToString()
            {
                return this.Name;
            }
        }

        public const string ReportTemplateExtension = ".rpt";
        public const string ReportNameTextObject = "TextReportName";

        private List<ReportItem> m_reports;

        /// <summary>
        /// The built-ins are added first, so they always come before file reports in Reports.
        /// </summary>
        public ReportTemplates()
        {
            InitReportList();
            AddReportTemplateFiles();
        }

        public List<ReportItem> Reports
        {
            get
            {
                return m_reports;
            }
        }

        private string GetReportDisplayName(ReportDefinition rd)
        {
            string DisplayName = "Report Name not retrievable";
            TextObject txtObj = GetTextObject(rd, ReportNameTextObject);
            if (txtObj != null)
            {
                DisplayName = txtObj.Text;
            }
            return DisplayName;
        }

        private TextObject GetTextObject(ReportDefinition rd, string reportObjectName)
        {
            TextObject txtObj;
            try
            {
                // A name the collection rejects with a SystemException gives null, and an object
                // that is not a TextObject also gives null through "as"; both lead to the fallback
                // display name.
                txtObj = rd.ReportObjects[reportObjectName] as TextObject;
            }
            catch (SystemException)
            {
                return null;
            }
            return txtObj;
        }


        private void InitReportList()
        {
            m_reports = new List<ReportItem>();
            QUAVABEXDefaultReport def = new QUAVABEXDefaultReport();
            QUAVABEXDefaultTableReport tab = new QUAVABEXDefaultTableReport();

            // Built-in reports carry an empty file path.
            m_reports.Add(new ReportItem(GetReportDisplayName(def.ReportDefinition), "", def));

            m_reports.Add(new ReportItem(GetReportDisplayName(tab.ReportDefinition), "", tab));
        }

        private void AddReportTemplateFiles()
        {
            String exePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            DirectoryInfo dinfo = new DirectoryInfo(exePath);
            // Only .rpt files next to the executable are listed, in the order the file system
            // returns them; a file that fails to load is left out.
            FileInfo[] finfo = dinfo.GetFiles("*" + ReportTemplateExtension);
            foreach (FileInfo fi in finfo)
            {
                // Each document is loaded only to read its display name and is closed on success
                // and on failure alike.
                ReportDocument rd = new ReportDocument();
                try
                {
                    rd.Load(fi.FullName);
                }
                catch (Exception)
                {
                    rd.Close();
                    continue;
                }
                m_reports.Add(new ReportItem(GetReportDisplayName(rd.ReportDefinition), fi.FullName));
                rd.Close();
            }
        }
    }
}
