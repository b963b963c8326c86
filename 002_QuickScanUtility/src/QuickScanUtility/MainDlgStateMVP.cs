/*
 * Creates a MainDlgState presenter over the main dialog and subscribes it to the state model's
 * update notifications.
 */
using QuickScanUtility.Presenter;
using SharedCS.ScanCompletion;

namespace QuickScanUtility
{
    class MainDlgStateMVP
    {
        private QSMainDlg _view;
        private MainDlgState _presenter;
        private StateModel _model;

        private void SetUpEventHandler()
        {
            _model.StateNotifierRecipient += _presenter.OnReceiveUpdateEvent;
        }

        public MainDlgStateMVP(QSMainDlg view, StateModel model)
        {
            _view = view;
            _model = model;
            _presenter = new MainDlgState(_view, _model);

            // Must run after the presenter is built, since subscribing reads _presenter.
            SetUpEventHandler();
        }
    }
}
