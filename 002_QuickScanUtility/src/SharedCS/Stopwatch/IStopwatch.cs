namespace SharedCS.Stopwatch
{
    /// <summary>
    /// Where a stopwatch shows its elapsed time.
    /// </summary>
    public interface IStopwatch
    {
        string StopwatchDisplay { set; }
    }
}
