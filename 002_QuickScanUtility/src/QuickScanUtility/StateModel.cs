/*
 * Keeps the quick scan's run state and the folder list's selection counts, and derives from them
 * the status bar icon and text, the button and menu enablement, and the button text. OnStateChange
 * takes each progress report from the scan, OnScanComplete takes its end, and
 * OnLocationsStateChanged takes the folder list's changes. Each of them sets the fields first and
 * then raises StateNotifierRecipient, so listeners read the new values. Scan start, pause and
 * continue are also raised as separate events on the matching transitions, and the report-complete
 * flag is read and reset through the IReportComplete given at construction.
 */
using System.Drawing;
using FileServerFrontEnd.Model;
using QuickScanUtility.Model;
using QuickScanUtility.Properties;
using SharedCS.Locations;

namespace QuickScanUtility
{
    /// <summary>
    /// The program's state: whether a scan is stopped, running or paused, and what the folder
    /// list has selected. Each change raises StateNotifierRecipient, on which the status bar, main
    /// dialog and menu presenters read the texts and button states given here.
    /// </summary>
    public class StateModel : IStatusBar, IMainDlgState, IMenuState, IScanFinaliser, IScanCounts
    {
        public delegate void StateNotifier();

        /// <summary>
        /// Raised after every change; listeners re-read the properties below.
        /// </summary>
        public event StateNotifier StateNotifierRecipient;
        public event StateNotifier ScanStartNotifier;
        public event StateNotifier ScanPauseNotifier;
        public event StateNotifier ScanContinueNotifier;
        public event StateNotifier AboutToShowReportCompleteMessageBox;
        public event StateNotifier ShowQSReportCompleteMessage;

        private readonly IReportComplete _reportComplete;
        /// <summary>
        /// Starts as STOPPED, so the scan's first RUNNING report raises ScanStartNotifier.
        /// </summary>
        private ScanStateEnum _state = ScanStateEnum.STOPPED;
        /// <summary>
        /// Copied from the last folder-list notification. All three start at zero or false, which
        /// disables Remove and Edit, and Start while stopped.
        /// </summary>
        private int _selectionSize;
        private int _numLocations;
        private bool _singleSelectionExists;

        public StateModel(IReportComplete reportComplete)
        {
            _reportComplete = reportComplete;
        }

        /// <summary>
        /// Lets listeners draw the starting state before any change has happened.
        /// </summary>
        public void InitialUpdate()
        {
            Raise(StateNotifierRecipient);
        }

        /// <summary>
        /// Progress from the scan. A change from stopped to running starts the scan's listeners;
        /// running to paused and back pauses and continues them.
        /// </summary>
        public void OnStateChange(ScanState scanState)
        {
            ScanStateEnum previous = _state;
            // The same state twice, such as the repeated RUNNING reports, raises only
            // StateNotifierRecipient; a jump such as STOPPED to PAUSED raises none of the three
            // transition events.
            _state = scanState._state;
            if (ScanStateEnum.STOPPED == previous && ScanStateEnum.RUNNING == _state)
            {
                Raise(ScanStartNotifier);
            }
            else if (ScanStateEnum.RUNNING == previous && ScanStateEnum.PAUSED == _state)
            {
                Raise(ScanPauseNotifier);
            }
            else if (ScanStateEnum.PAUSED == previous && ScanStateEnum.RUNNING == _state)
            {
                Raise(ScanContinueNotifier);
            }
            Raise(StateNotifierRecipient);
        }

        /// <summary>
        /// The scan has ended and its report has been written.
        /// </summary>
        public void OnScanComplete(ScanStateCounters scanStateCounters)
        {
            // Set here rather than from a progress report, so no transition event fires for the
            // end of a scan.
            _state = ScanStateEnum.STOPPED;
            Raise(StateNotifierRecipient);
            // AboutToShowReportCompleteMessageBox is raised before ShowQSReportCompleteMessage,
            // and both come after the state listeners have seen STOPPED.
            Raise(AboutToShowReportCompleteMessageBox);
            Raise(ShowQSReportCompleteMessage);
        }

        public void OnLocationsStateChanged(LocationsStateNotificationDelegate locationsState)
        {
            _selectionSize = locationsState.SelectionSize;
            _numLocations = locationsState.NumIncludedLocations;
            _singleSelectionExists = locationsState.SinglePathSelectedExists;
            Raise(StateNotifierRecipient);
        }

        #region IStatusBar

        public ScanStateEnum ScanState
        {
            get { return _state; }
        }

        public Bitmap StatusBarCurrentIcon
        {
            get { return (ScanStateEnum.RUNNING == _state) ? ImageResources.indeterminate : ImageResources.information; }
        }

        public bool StatusBarDisplayTimeAndSeparatorVisible
        {
            get { return ScanStateEnum.STOPPED != _state; }
        }

        public string StatusBarDescription
        {
            get
            {
                switch (_state)
                {
                    case ScanStateEnum.RUNNING:
                        return Resources.StatusChangeScanning;
                    case ScanStateEnum.PAUSED:
                        return Resources.StatusChangeResumeScanning;
                    default:
                        // When stopped with no included locations, the text asks the user to
                        // choose folders; with one or more, it asks them to start.
                        return (0 == _numLocations) ? Resources.StatusChangeChooseFolders : Resources.StatusChangeStartScanning;
                }
            }
        }

        #endregion

        #region IMainDlgState and IMenuState

        public bool AddLocationButtonStateEnabled
        {
            get { return ScanStateEnum.STOPPED == _state; }
        }

        public bool RemoveLocationButtonStateEnabled
        {
            // Example: when stopped with two rows selected, Remove is enabled; while running or
            // paused it stays disabled whatever the selection.
            get { return ScanStateEnum.STOPPED == _state && 0 < _selectionSize; }
        }

        public bool EditLocationButtonStateEnabled
        {
            get { return ScanStateEnum.STOPPED == _state && _singleSelectionExists; }
        }

        public string StartStopButtonText
        {
            get
            {
                switch (_state)
                {
                    case ScanStateEnum.RUNNING:
                        return Resources.StopButtonText;
                    case ScanStateEnum.PAUSED:
                        return Resources.ResumeButtonText;
                    default:
                        return Resources.StartButtonText;
                }
            }
        }

        public bool StartStopButtonEnabled
        {
            // Enabled whenever the scan is running or paused. When stopped, it is enabled only
            // with at least one included location, so zero locations gives false.
            get { return ScanStateEnum.STOPPED != _state || 0 < _numLocations; }
        }

        public bool MenuAddFolderStateEnabled
        {
            get { return ScanStateEnum.STOPPED == _state; }
        }

        #endregion

        #region IScanFinaliser and IScanCounts

        public DetailedScanCompleteStatus DetailedScanCompleteFlag()
        {
            return _reportComplete.ReportCompleteFlag() ? DetailedScanCompleteStatus.SCAN_COMPLETE : DetailedScanCompleteStatus.SCAN_NOT_COMPLETE;
        }

        public void ResetDetailedScanCompleteFlag()
        {
            _reportComplete.ResetReportCompleteFlag();
        }

        public string SummaryMessageText
        {
            get { return Resources.MsgBoxReportReadyText; }
        }

        #endregion

        private static void Raise(StateNotifier notifier)
        {
            // An event with no handlers is null, so invoking it directly would throw
            // NullReferenceException.
            if (null != notifier)
            {
                notifier();
            }
        }
    }
}
