/*
 * Wires a PauseOrFinishDetailedScan presenter to the main dialog both ways: the dialog's
 * pause-or-finish notification goes to the presenter, and the presenter's pause, stop and continue
 * requests come back to the dialog's OnPause, OnStop and OnResume.
 */
using FileServerFrontEnd.Presenter;
using SharedCS.Report.MVPs.Presenter;
using SharedCS.Report.MVPs.View;
using SharedCS.ScanCompletion;
using SharedCS.ScanCompletion.MVPs.Presenter;
using static SharedCS.ScanCompletion.MVPs.Presenter.PauseOrFinishDetailedScan;

namespace QuickScanUtility
{
    public class PauseOrFinishScanMVP
    {
        private PauseOrFinishDetailedScan _pauseOrFinishQS;
        public PauseOrFinishScanMVP(QSMainDlg qsMainDlg, ReportCompleteMessage reportCompleteMessage, StateModel stateModel, SharedCS.IResourceAccessor resourceAccessor)
        {
            _pauseOrFinishQS = new PauseOrFinishDetailedScan(qsMainDlg, reportCompleteMessage, stateModel, resourceAccessor);
            qsMainDlg.PauseOrFinishScanNotification += new DlgEventHandlerWithBoolean(_pauseOrFinishQS.OnPauseOrFinishDetailedScan);
            _pauseOrFinishQS.PauseBackgroundProcessRequest += new BackgroundStateChangeRequest(qsMainDlg.OnPause);
            _pauseOrFinishQS.StopBackgroundProcessRequest += new BackgroundStateChangeRequest(qsMainDlg.OnStop);
            _pauseOrFinishQS.ContinueBackgroundProcessRequest += new BackgroundStateChangeRequest(qsMainDlg.OnResume);
            // When the state model is about to show the report-complete message box, the
            // presenter's OnCancelAsAlreadyFinished runs.
            stateModel.AboutToShowReportCompleteMessageBox += new StateModel.StateNotifier(_pauseOrFinishQS.OnCancelAsAlreadyFinished);
        }
    }
}
