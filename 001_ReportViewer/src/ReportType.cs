namespace ReportViewer
{
    /// <summary>
    /// The kinds of detailed report a reports model can hold.
    /// </summary>
    public enum ReportType
    {
        Evaluation,
        QuickScan
    }
}
