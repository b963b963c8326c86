/*
 * Creates the scan presenter over the main dialog and the locations model, and connects the
 * dialog's start scan notification to it, so the presenter handles each start request.
 */
using QuickScanUtility.View;
using QuickScanUtility.Model;
using SharedCS.Locations.Model;
using SharedCS.Locations.Presenter;
using SharedCS.Report.MVPs.Presenter;
using SharedCS.Report.MVPs.Model;
using QuickScanUtility.Presenter;

namespace QuickScanUtility
{
    class ParameterisedScanMVP
    {
        private QuickScanUtility.Presenter.ParameterisedScan _presenter;

        public ParameterisedScanMVP(QSMainDlg dlg, SharedCS.Locations.Model.ILocations locationsModel)
        {
            _presenter = new QuickScanUtility.Presenter.ParameterisedScan(dlg, locationsModel);

            dlg.StartScanNotification += new DlgEventHandler(_presenter.OnStartScan);
        }
    }
}
