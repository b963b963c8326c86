/*
 * Presenter copying main dialog button state from the model to the view; each update event pushes
 * all five values.
 */
using QuickScanUtility.View;

namespace QuickScanUtility.Presenter
{
    public class MainDlgState
    {
        private IMainDlgState _view;

        /// <summary>
        /// Prefixed with Model because the using directive already brings in the view interface of
        /// the same name.
        /// </summary>
        private Model.IMainDlgState _model;

        public MainDlgState(IMainDlgState view, Model.IMainDlgState model)
        {
            this._view = view;
            this._model = model;
        }

        public void OnReceiveUpdateEvent()
        {
            _view.SetAddLocationButtonEnableState(_model.AddLocationButtonStateEnabled);
            _view.SetRemoveLocationButtonEnableState(_model.RemoveLocationButtonStateEnabled);
            _view.SetEditLocationButtonEnableState(_model.EditLocationButtonStateEnabled);
            _view.SetStartStopButtonText(_model.StartStopButtonText);
            _view.SetStartStopButtonEnableState(_model.StartStopButtonEnabled);
        }
    }
}
