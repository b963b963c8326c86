namespace QuickScanUtility.Model
{
    /// <summary>
    /// The time a scan has been running, held while it is paused.
    /// </summary>
    public interface IStopwatch
    {
        void Start();
        void Continue();
        void Pause();
        string ElapsedTime { get; }
    }
}
