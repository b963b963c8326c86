namespace ReportViewer
{
    /// <summary>
    /// The evaluation report layouts: DetailedScan, DetailedScanV2 and DetailedScanV2.2.
    /// </summary>
    public enum DetailedScanReportVersion
    {
        V1,
        V2,
        V2_2
    }
}
