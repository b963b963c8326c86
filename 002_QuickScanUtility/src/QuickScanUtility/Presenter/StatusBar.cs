/*
 * Presenter refreshing the status bar from the model on each update event. The icon and time
 * visibility are pushed whenever the state is not RUNNING, and while running only on the first
 * update after the state changes, tracked by _lastState. The description is pushed every time.
 */
using QuickScanUtility.View;

namespace QuickScanUtility.Presenter
{
    public class StatusBar
    {
        private IStatusBar _view;
        private Model.IStatusBar _model;
        private ScanStateEnum _lastState;

        public StatusBar(IStatusBar view, Model.IStatusBar model)
        {
            this._view = view;
            this._model = model;
            _lastState = model.ScanState;
        }

        public void OnReceiveUpdateEvent()
        {
            if (_model.ScanState.Equals(ScanStateEnum.RUNNING) == false || _model.ScanState != _lastState)
                // Do this in all cases except scanning so the status bar display time is frozen when not scanning.
            {
                _view.SetStatusBarIcon(_model.StatusBarCurrentIcon);
                _view.SetStatusBarDisplayTimeAndSeparatorVisible(_model.StatusBarDisplayTimeAndSeparatorVisible);
                _lastState = _model.ScanState;
            }

            _view.SetStatusBarDescription(_model.StatusBarDescription);
        }
    }
}
