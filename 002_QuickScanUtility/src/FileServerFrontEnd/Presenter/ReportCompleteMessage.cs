/*
 * Once the scanner reports completion, decides whether to show the report-ready dialog or flash
 * the taskbar, and opens the first detailed report on request.
 * OnShowReportCompleteMessageBoxIfNecessary first raises AboutToShowReportCompleteMessageBox, then
 * reads the finaliser's completion flag. In the foreground it stops any flash, clears the flag and
 * shows the dialog. In the background it starts the flash once and leaves the flag set, so a later
 * call made in the foreground can still show the dialog. The Get*Text methods supply the dialog
 * strings from resources and scan counts.
 */
using System.IO;


namespace FileServerFrontEnd.Presenter
{
    using FileServerFrontEnd.Model;
    using SharedCS;
    using SharedCS.Report.MVPs.Model;

    public class ReportCompleteMessage
    {
        public delegate void AboutToShowReportCompleteMessageBoxHandler();
        public event AboutToShowReportCompleteMessageBoxHandler AboutToShowReportCompleteMessageBox;

        private IResourceAccessor _resourceAccessor;
        private IDetailedScanReports _reportsModel;
        /// <summary>
        /// True while this object has switched the taskbar flash on; it keeps the flash from being
        /// started twice and lets the dialog path turn it off.
        /// </summary>
        private bool _taskbarFlashNotificationSet;
        private IScanFinaliser _scanFinaliser;
        private IScanCounts _scanCounts;
        private IApplicationState _applicationState;


        public ReportCompleteMessage(
            IDetailedScanReports reportsModel,
            IScanFinaliser scanFinaliser,
            IScanCounts scanCounts,
            IApplicationState applicationState,
            IResourceAccessor resourceAccessor)
        {
            _reportsModel = reportsModel;
            _taskbarFlashNotificationSet = false;
            _scanFinaliser = scanFinaliser;
            _scanCounts = scanCounts;
            _applicationState = applicationState;
            _resourceAccessor = resourceAccessor;
        }

        public string GetTitleText()
        {
            return _resourceAccessor.MsgBoxTitleStopped;
        }

        public string GetHeadingText()
        {
            return _resourceAccessor.MsgBoxReportReadyHeader;
        }

        public string GetMessageText()
        {
            // With no scan counts the dialog body is empty.
            return ( null != _scanCounts ) ? _scanCounts.SummaryMessageText : string.Empty;
        }

        public string GetViewReportButtonText()
        {
            return _resourceAccessor.MsgBoxButtonViewReport;
        }

        public string GetCloseButtonText()
        {
            return _resourceAccessor.MsgBoxButtonClose;
        }

        public bool IsEvaluationReportAvailable()
        {
            return ( 0 < _reportsModel.GetReportsList().Count );
        }

        public void ShowEvaluationReport()
        {
            if( true == IsEvaluationReportAvailable() )
            {
                // Only the first report in the list is opened.
                string report =
                    _reportsModel.GetReportXML(
                        _reportsModel.GetReportsList()[0] );

                // Get report version from original report:
                ReportViewer.DetailedScanReportVersion repVers =
                    ReportViewer.ViewReport.detailedReportVersion( report );

                TextReader textReader = new StringReader( report );
                // The report type picks the viewer: Evaluation also gets the version read from the
                // XML above, QuickScan does not, and any other type opens nothing.
                if( ( ReportViewer.ReportType.Evaluation == _reportsModel.ReportType ) )
                {
                    ReportViewer.ViewReport.OpenEvaluationReportView( textReader, repVers );
                }
                else if( ReportViewer.ReportType.QuickScan == _reportsModel.ReportType )
                {
                    ReportViewer.ViewReport.OpenQuickScanReportView( textReader );
                }
            }
        }

        public ButtonEnum ShowCustomTaskDialog()
        {
            // Button1 closes and acts as cancel; Button2 is the accept button and the one that
            // opens the report below.
            CustomTaskDialogConfig dialogConfig = new CustomTaskDialogConfig
            {
                icon = _resourceAccessor.InformationImage,
                titleString = GetTitleText(),
                headerString = GetHeadingText(),
                contentString = GetMessageText(),
                button1String = GetCloseButtonText(),
                cancelButton = ButtonEnum.Button1,
                button2String = GetViewReportButtonText(),
                acceptButton = ButtonEnum.Button2
        };

        return CustomTaskDialog.ShowCustomTaskDialogSync(dialogConfig);
        }

        public void OnShowReportCompleteMessageBoxIfNecessary()
        {
            // Copied to a local first so the null check and the call see the same subscriber list.
            AboutToShowReportCompleteMessageBoxHandler handler = AboutToShowReportCompleteMessageBox;
            if( null != handler )
            {
                handler();
            }

            // Haven't got a proper handle to the Scanning class, so need to keep track of when the scan has completed another way...:
            if( null != _scanFinaliser )
            {
                // If the scan is complete and the form is in front but the state or report check
                // fails, neither branch runs and the completion flag stays set.
                if( ( DetailedScanCompleteStatus.SCAN_COMPLETE == _scanFinaliser.DetailedScanCompleteFlag() )
                        && ( true == _applicationState.MainFormIsInForeground() )
                        && ( true == _applicationState.StateOKToDisplayEvaluationReport() ) 
                        && ( true == IsEvaluationReportAvailable() ) )
                {
                    if( true == _taskbarFlashNotificationSet )
                    {
                        _taskbarFlashNotificationSet = false;
                        _applicationState.SetMainFormTaskBarFlashNotificationState( false );
                    }

                    // Cleared before the blocking dialog, so this completion is not handled a
                    // second time.
                    _scanFinaliser.ResetDetailedScanCompleteFlag();
                    ButtonEnum result = ShowCustomTaskDialog();

                    if( ButtonEnum.Button2.Equals(result) )
                    {
                        ShowEvaluationReport();
                    }
                }
                else if(  ( DetailedScanCompleteStatus.SCAN_COMPLETE == _scanFinaliser.DetailedScanCompleteFlag() )
                            && ( false == _applicationState.MainFormIsInForeground() )
                            && ( false == _taskbarFlashNotificationSet ) )
                {
                    // Once scan is complete - set taskbar notification flash:
                    _taskbarFlashNotificationSet = true;
                    _applicationState.SetMainFormTaskBarFlashNotificationState( true );
                }
            }
        }
        public void OnShowNoAccessibleLocationsMessage()
        {
            // Clearing the flag here means the report-complete dialog will not follow for the same
            // completion.
            _scanFinaliser.ResetDetailedScanCompleteFlag();
            // A single Close button serves as the accept button.
            CustomTaskDialogConfig dialogConfig = new CustomTaskDialogConfig
            {
                icon = _resourceAccessor.AlertImage,
                titleString = _resourceAccessor.LocationsNotAccessibleTitle,
                headerString = _resourceAccessor.LocationsNotAccessibleHeader,
                contentString = _resourceAccessor.LocationsNotAccessibleContent,
                button1String = _resourceAccessor.MsgBoxButtonClose,
                acceptButton = ButtonEnum.Button1
            };

            CustomTaskDialog.ShowCustomTaskDialogSync(dialogConfig);
        }
    }
}
