namespace FileServerFrontEnd.Model
{
    /// <summary>
    /// Tells whether a finished scan's report is waiting to be announced.
    /// </summary>
    public interface IScanFinaliser
    {
        DetailedScanCompleteStatus DetailedScanCompleteFlag();
        void ResetDetailedScanCompleteFlag();
    }
}
