namespace FileServerFrontEnd.Model
{
    /// <summary>
    /// The summary shown when a scan's report is ready.
    /// </summary>
    public interface IScanCounts
    {
        string SummaryMessageText { get; }
    }
}
