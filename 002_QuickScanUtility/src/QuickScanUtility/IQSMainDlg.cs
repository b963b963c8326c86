/*
 * Declares dialog event delegates, the scanner contract for running, pausing, continuing and
 * stopping a scan, and the three scan states.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace QuickScanUtility
{
    public delegate void DlgEventHandler();
    public delegate void DlgEventHandlerWithBoolean(bool state);

    internal interface IScanner
    {
        /// <summary>
        /// Returns the counters gathered by the scan.
        /// </summary>
        ScanStateCounters RunScanOnLocations(DoWorkEventArgs e);
        void Stop();
        bool IsPaused();
        void Continue();
        void Pause();
    }
    public enum ScanStateEnum
    {
        STOPPED,
        RUNNING,
        PAUSED
    }
}
