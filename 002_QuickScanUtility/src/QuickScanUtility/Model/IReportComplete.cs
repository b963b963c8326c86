/*
 * A report-complete flag that callers can query and then reset.
 */
namespace QuickScanUtility.Model
{
    public interface IReportComplete
    {
        bool ReportCompleteFlag();
        void ResetReportCompleteFlag();
    }
}
