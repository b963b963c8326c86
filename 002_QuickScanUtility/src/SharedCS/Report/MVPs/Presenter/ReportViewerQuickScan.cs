/*
 * Always reports itself as the QuickScan viewer and passes the report XML text to
 * ReportViewer.ViewReport through a StringReader, so no file is read.
 */
using System.IO;

namespace SharedCS.Report.MVPs.Presenter
{
    /// <summary>
    /// Shows quick scan reports.
    /// </summary>
    public class ReportViewerQuickScan
    {
        public ReportViewer.ReportType ReportType
        {
            get { return ReportViewer.ReportType.QuickScan; }
        }

        public void ShowReport(string reportXml)
        {
            ReportViewer.ViewReport.OpenQuickScanReportView(new StringReader(reportXml));
        }
    }
}
