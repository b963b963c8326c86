/*
 * Builds a viewer factory with the quick-scan viewer registered, and a ManageReports presenter
 * over the reports dialog and the stored reports. The main dialog's reports event and the dialog's
 * open, delete and double-click events all go to that presenter.
 */
using QuickScanUtility.Model;
using SharedCS.Report.Dialog;
using SharedCS.Report.MVPs.Presenter;

namespace QuickScanUtility
{
    class QuickScanReportsMVP
    {
        ManageReports _reportsPres;

        public QuickScanReportsMVP(QSMainDlg qsMainDlg, PersistedReports persistedReports, QuickScanReportsDlg qsReportsDlg)
        {
            var reportViewerFactory = new ReportViewerFactory();
            reportViewerFactory.AddReportViewer(new ReportViewerQuickScan());

            _reportsPres = new ManageReports(qsReportsDlg, persistedReports, reportViewerFactory);

            qsMainDlg.QuickScanReportsClicked += _reportsPres.OnShowEvaluationReportsView;
            qsReportsDlg.OpenSelectedReport += _reportsPres.OnOpenSelectedReport;
            qsReportsDlg.DeleteSelectedReports += _reportsPres.OnDeleteSelectedReports;
            qsReportsDlg.OpenDoubleClickedReport += _reportsPres.OnOpenDoubleClickedReport;
            // The stored reports also subscribe to run completion. This subscription is added
            // before the state model's in Program.
            qsMainDlg.StateNotificationRunComplete += persistedReports.OnReportReadyForWriting;
        }
    }
}
