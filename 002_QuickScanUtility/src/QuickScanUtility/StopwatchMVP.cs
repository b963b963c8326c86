/*
 * Builds a stopwatch presenter from the given view and a new StopwatchModel, then hooks the
 * presenter to a state model's scan start, pause and continue events.
 */
using FileServerFrontEnd;
namespace QuickScanUtility
{
    public class StopwatchMVP
    {
        /// <summary>
        /// Constructor for passing in the view that implements IView
        /// </summary>
        /// <param name="view"></param>
        public StopwatchMVP(SharedCS.Stopwatch.IStopwatch view)
        {
            _view = view;
            _model = new StopwatchModel();
            _presenter = new QuickScanUtility.Presenter.Stopwatch(_view, _model);
        }

        public void SetUpEventsWithStateModel(StateModel stateModel)
        {
            // Each call adds the handlers again, so calling it twice with one state model makes
            // every event reach the presenter twice.
            stateModel.ScanStartNotifier += _presenter.OnStart;
            stateModel.ScanPauseNotifier += _presenter.OnPause;
            stateModel.ScanContinueNotifier += _presenter.OnContinue;
        }

        private StopwatchModel _model;
        private SharedCS.Stopwatch.IStopwatch _view;
        private QuickScanUtility.Presenter.Stopwatch _presenter;
    }
}
