/*
 * Keeps viewers in the order they were added and returns the first whose ReportType matches, or
 * null when none does. A later viewer for the same type is never returned.
 */
using System.Collections.Generic;

namespace SharedCS.Report.MVPs.Presenter
{
    /// <summary>
    /// Finds the registered viewer for a report type.
    /// </summary>
    public class ReportViewerFactory
    {
        private readonly List<ReportViewerQuickScan> _viewers = new List<ReportViewerQuickScan>();

        public void AddReportViewer(ReportViewerQuickScan viewer)
        {
            _viewers.Add(viewer);
        }

        public ReportViewerQuickScan GetReportViewer(ReportViewer.ReportType reportType)
        {
            return _viewers.Find(viewer => viewer.ReportType == reportType);
        }
    }
}
