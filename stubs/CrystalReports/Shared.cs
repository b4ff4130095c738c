// Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared): the export settings that
// the result viewer passes to its reports.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        CrystalReport = 1,
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5,
        HTML40 = 8
    }

    public enum ExportDestinationType
    {
        MicrosoftMail = 2
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public object ExportDestinationOptions { get; set; }
    }

    public class MicrosoftMailDestinationOptions
    {
        public string MailSubject { get; set; }
        public string MailToList { get; set; }
        public string MailMessage { get; set; }
    }
}
