using System.Collections.Generic;

namespace SharedCS.Report.MVPs.Model
{
    /// <summary>
    /// The saved reports of one type, by file name.
    /// </summary>
    public interface IDetailedScanReports
    {
        ReportViewer.ReportType ReportType { get; }
        List<string> GetReportsList();
        string GetReportXML(string filename);
        void DeleteReports(List<string> reportsToDelete);
        Dictionary<string, string> GenerateUserFriendlyReportNames(List<string> names);
    }
}
