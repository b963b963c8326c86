/*
 * Creates a MenuState presenter over the main dialog and subscribes it to the state model's
 * StateNotifierRecipient event.
 */
using QuickScanUtility.Presenter;
using SharedCS.ScanCompletion;

namespace QuickScanUtility
{
    class MenuStateMVP
    {
        private QSMainDlg _view;
        private MenuState _presenter;
        private StateModel _model;

        private void SetUpEventHandler()
        {
            _model.StateNotifierRecipient += _presenter.OnReceiveUpdateEvent;
        }

        public MenuStateMVP(QSMainDlg view, StateModel model)
        {
            _view = view;
            _model = model;
            _presenter = new MenuState(_view, _model);

            // Runs last because it subscribes through _presenter.
            SetUpEventHandler();
        }
    }
}
