// Stand-in for the Crystal Reports runtime (CrystalDecisions.Windows.Forms): the viewer shows
// the report rendered as plain text, read-only, filling the control.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox m_page = new TextBox();
        private object m_reportSource;

        public CrystalReportViewer()
        {
            m_page.Multiline = true;
            m_page.ReadOnly = true;
            m_page.WordWrap = false;
            m_page.ScrollBars = ScrollBars.Both;
            m_page.Dock = DockStyle.Fill;
            m_page.Font = new Font(FontFamily.GenericMonospace, 9F);
            Controls.Add(m_page);
        }

        /// <summary>The report shown; null shows nothing.</summary>
        public object ReportSource
        {
            get { return m_reportSource; }
            set
            {
                m_reportSource = value;
                ReportDocument report = value as ReportDocument;
                // Only a ReportDocument is rendered here, as plain text; any other source, such as
                // the report file path the real viewer would load, shows an empty page.
                m_page.Text = (report != null) ? report.Render() : "";
                m_page.Select(0, 0);
            }
        }

        public int ActiveViewIndex { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
    }
}
