using System.Collections.Generic;

namespace SharedCS.Report.MVPs.View
{
    /// <summary>
    /// The reports dialog as its presenter uses it.
    /// </summary>
    public interface IManageReports
    {
        void LoadReportsList(List<string> reportNames, Dictionary<string, string> visibleNames);
        List<string> GetSelectedReports();
        void ShowReportsView();
    }
}
