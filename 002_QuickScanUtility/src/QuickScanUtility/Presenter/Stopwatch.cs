/*
 * Presenter that pushes the model's elapsed-time text to the view each second from a WinForms
 * timer, which ticks on the UI thread; starting and pausing also refresh the display at once.
 */
using System.Windows.Forms;

namespace QuickScanUtility.Presenter
{
    /// <summary>
    /// Shows the stopwatch's elapsed time every second while it runs.
    /// </summary>
    public class Stopwatch
    {
        private SharedCS.Stopwatch.IStopwatch _view;
        private Model.IStopwatch _model;
        private Timer _timer;

        public Stopwatch(SharedCS.Stopwatch.IStopwatch view, Model.IStopwatch model)
        {
            this._view = view;
            this._model = model;
            _timer = new Timer { Interval = 1000 };
            _timer.Tick += (sender, e) => UpdateDisplay();
        }

        public void OnStart()
        {
            _model.Start();
            _timer.Start();
            UpdateDisplay();
        }

        public void OnPause()
        {
            _model.Pause();
            _timer.Stop();
            // Shows the held time straight away, since the stopped timer won't tick again.
            UpdateDisplay();
        }

        public void OnContinue()
        {
            _model.Continue();
            // There is no immediate refresh; the display next changes on the first tick, one
            // second after this.
            _timer.Start();
        }

        private void UpdateDisplay()
        {
            _view.StopwatchDisplay = _model.ElapsedTime;
        }
    }
}
