/*
 * Builds the locations presenter over the main dialog and the shared locations model, then routes
 * model and dialog events to it, so the dialog's location list responds to model changes, remove
 * clicks and selection changes.
 */
using QuickScanUtility.Presenter;
using QuickScanUtility.View;
using QuickScanUtility.Model;

namespace QuickScanUtility
{
    class LocationsMVP
    {
        private FileServerFrontEnd.Presenter.Locations _locsPres;

        public LocationsMVP(QSMainDlg qsMainDlg, SharedCS.Locations.Model.LocationsModel locsModel)
        {
            _locsPres = new FileServerFrontEnd.Presenter.Locations(qsMainDlg, locsModel);
            // The same handler also runs on dialog load, so the list is filled at startup and
            // refreshed whenever the model reports a change.
            locsModel.LocationsChanged += new SharedCS.Locations.Model.LocationsModel.LocationsChangedHandler(_locsPres.OnLocationsChanged);

            // Register with QSDlg
            qsMainDlg.MainDlgLoad += new DlgEventHandler(_locsPres.OnLocationsChanged);
            qsMainDlg.RemoveLocationBtnClicked += new DlgEventHandler(_locsPres.OnRemoveSelectedLocations);
            qsMainDlg.LocationsSelectionChanged += new DlgEventHandler(_locsPres.OnLocationsSelectionChanged);
        }

        public SharedCS.Locations.LocationsStateNotificationDelegate StateNotifications
        {
            get { return _locsPres.StateNotifications; }
        }
    }
}
