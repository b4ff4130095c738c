using CrystalDecisions.CrystalReports.Engine;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// Built-in report "Default List"; its report file QUAVABEXDefaultReport.rpt is embedded in WelteNor.
    /// </summary>
    public class QUAVABEXDefaultReport : ReportClass
    {
        public override string ResourceName
        {
            get { return "QUAVABEXDefaultReport.rpt"; }
            set { }
        }
    }
}
