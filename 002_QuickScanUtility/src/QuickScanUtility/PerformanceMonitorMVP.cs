/*
 * Creates the performance monitor dialog and its presenter, then subscribes the presenter to three
 * events: the main dialog's show-monitor and run-complete events and the state model's scan-start
 * event.
 */
using QuickScanUtility.Presenter;
using QuickScanUtility.View;

namespace QuickScanUtility
{
    class PerformanceMonitorMVP
    {
        private PerformanceMonitor _pres;
        private PerformanceMonitorDlg _iPerfMonDlg;

        public PerformanceMonitorMVP(QSMainDlg mainDlg, StateModel stateModel)
        {
            _iPerfMonDlg = new PerformanceMonitorDlg();
            _pres = new PerformanceMonitor(_iPerfMonDlg, mainDlg);
            mainDlg.ShowPerformanceMonitor += _pres.OnShowMonitor;
            mainDlg.StateNotificationRunComplete += _pres.OnScanComplete;
            stateModel.ScanStartNotifier += _pres.OnScanStart;
        }
    }
}
