using CrystalDecisions.CrystalReports.Engine;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// Built-in report "Default Table"; its report file QUAVABEXDefaultTableReport.rpt is embedded in WelteNor.
    /// </summary>
    public class QUAVABEXDefaultTableReport : ReportClass
    {
        public override string ResourceName
        {
            get { return "QUAVABEXDefaultTableReport.rpt"; }
            set { }
        }
    }
}
