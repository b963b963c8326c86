/*
 * Creates the report-complete message presenter and has the state model trigger it whenever it
 * raises ShowQSReportCompleteMessage. The presenter is exposed through a property so other wiring
 * can share the same instance.
 */
using FileServerFrontEnd.Presenter;
using QuickScanUtility.Model;
using ReportViewer;
using SharedCS;
using SharedCS.Report.MVPs.Model;
using SharedCS.Report.MVPs.Presenter;
using SharedCS.Report.MVPs.View;
using SharedCS.ScanCompletion;

namespace QuickScanUtility
{
    class CompletedReportMVP
    {
        private ReportCompleteMessage _reportCompletePresenter;

        public ReportCompleteMessage ReportCompleteMessage
        {
            get
            {
                return _reportCompletePresenter;
            }
        }
        
        public CompletedReportMVP(PersistedReports persistedReports, IManageReports reportsView, StateModel stateModel, IApplicationState applicationState, IResourceAccessor resourceAccessor)
        {
            // The same state model is passed for two separate parameters.
            _reportCompletePresenter = new ReportCompleteMessage(persistedReports, stateModel, stateModel, applicationState, resourceAccessor);
            stateModel.ShowQSReportCompleteMessage += _reportCompletePresenter.OnShowReportCompleteMessageBoxIfNecessary;
        }
    }
}
