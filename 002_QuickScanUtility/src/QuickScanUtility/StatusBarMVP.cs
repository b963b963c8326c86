using QuickScanUtility.Presenter;
using SharedCS.Locations;

namespace QuickScanUtility
{
    /// <summary>
    /// Joins the status bar presenter to the state model, and the folder list's notifications to
    /// the state model.
    /// </summary>
    class StatusBarMVP
    {
        private StatusBar _presenter;
        private StateModel _model;

        public StatusBarMVP(QSMainDlg view, StateModel model)
        {
            _model = model;
            _presenter = new StatusBar(view, model);
            _model.StateNotifierRecipient += _presenter.OnReceiveUpdateEvent;
        }

        public void ConnectToLocationsNotifications(LocationsStateNotificationDelegate notifications)
        {
            notifications.LocationsStateChanged += _model.OnLocationsStateChanged;
        }
    }
}
