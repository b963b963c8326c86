/*
 * Presenter feeding a performance view with file counts and elapsed time during a scan.
 * OnScanStart subscribes OnUpdateState to the main dialog's state notifications and resets the
 * counters. Each notification reports the files found since the previous one, then advances the
 * tick count. OnScanComplete sends the last delta and the total, then unsubscribes.
 */
using QuickScanUtility.View;

namespace QuickScanUtility.Presenter
{
    internal class PerformanceMonitor
    {
        private IPerformanceMonitor _iView;
        private long _prevNumFilesFound;
        /// <summary>
        /// Static, so a newly constructed monitor resets the count and replaces the dialog for
        /// every instance.
        /// </summary>
        private static int _count;
        private static QSMainDlg _mainDlg;

        public PerformanceMonitor(IPerformanceMonitor view, QSMainDlg mainDlg)
        {
            this._iView = view;
            _mainDlg = mainDlg;
            ResetCounts();
        }

        public void OnShowMonitor()
        {
            _iView.ShowMonitor();
        }

        public void OnUpdateState(ScanState ss)
        {
            // Example: totals of 120 and then 200 report 80 for the second notification.
            long numFilesFoundSinceLast = ss._numFilesFound - _prevNumFilesFound;
            _prevNumFilesFound = ss._numFilesFound;
            _iView.UpdateView(numFilesFoundSinceLast, ConvertCountToSeconds(_count));
            _count++;
        }

        public void OnScanComplete(ScanStateCounters ssc)
        {
            _iView.LastViewUpdate(ssc.TotalCount.TotalFileCount - _prevNumFilesFound, ssc.TotalCount.TotalFileCount, ConvertCountToSeconds(_count));
            _mainDlg.StateNotificationDelegate -= OnUpdateState;
        }

        private void ResetCounts()
        {
            _prevNumFilesFound = 0;
            _count = 0;
        }

        private double ConvertCountToSeconds(int count)
        {
            // Reads the static _count rather than the argument, at half a second per notification,
            // so 6 gives 3.0 seconds.
            double elapsedTime = (double)_count / 2.0;
            return elapsedTime;
        }

        public void OnScanStart()
        {
            _mainDlg.StateNotificationDelegate += OnUpdateState;
            ResetCounts();
        }
    }
}
