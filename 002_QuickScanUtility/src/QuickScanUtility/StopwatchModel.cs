/*
 * Times a scan: Start always restarts from zero, Pause stops the count, Continue resumes it, and
 * ElapsedTime reads the total as hours, minutes and seconds.
 */
using System;
using System.Windows.Forms;

namespace QuickScanUtility
{
    using System.Diagnostics;

    using QuickScanUtility.Model;

    /// <summary>
    /// Summary description for Stopwatch.
    /// </summary>
    class StopwatchModel : QuickScanUtility.Model.IStopwatch
    {
        #region Member variables

        private Stopwatch _stopwatch = new Stopwatch();

        #endregion

        #region Constructor

        public StopwatchModel()
        {
            _stopwatch = new Stopwatch();
        }

        #endregion


        #region IStopwatch

        public void Start()
        {
            if (_stopwatch.IsRunning)
            {
                _stopwatch.Stop();
            }
            _stopwatch.Reset();
            _stopwatch.Start();
        }

        public void Continue()
        {
            // Resumes without resetting, so time from before a pause is kept.
            _stopwatch.Start();
        }

        public void Pause()
        {
            _stopwatch.Stop();
        }

        public string ElapsedTime
        {
            get
            {
                TimeSpan ts = TimeSpan.FromMilliseconds(_stopwatch.ElapsedMilliseconds);
                // Whole hours come from TotalHours, so they do not wrap at a day: 90061000 ms
                // gives "25:01:01", and part seconds are dropped.
                return string.Format("{0:00}:{1:00}:{2:00}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
            }
        }

        #endregion
    }
}
