/*
 * Result of IScanFinaliser.DetailedScanCompleteFlag: SCAN_COMPLETE while the report-complete flag
 * is set.
 */
namespace FileServerFrontEnd.Model
{
    public enum DetailedScanCompleteStatus
    {
        SCAN_NOT_COMPLETE,
        SCAN_COMPLETE
    }
}
