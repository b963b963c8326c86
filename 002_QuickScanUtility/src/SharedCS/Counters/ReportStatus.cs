namespace SharedCS.Counters
{
    /// <summary>
    /// How a scan ended. ErrorEnc means the scan stopped on an unexpected error.
    /// </summary>
    public enum ReportStatus
    {
        Completed,
        Aborted,
        Error,
        ErrorEnc
    }
}
