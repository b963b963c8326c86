/*
 * Holds a scan state that starts at STOPPED and a files-found count that starts at zero; both
 * fields are public and writable.
 */
namespace QuickScanUtility
{
    public class ScanState
    {
        public ScanStateEnum _state;
        public long _numFilesFound;
        public ScanState()
        {
            _state = ScanStateEnum.STOPPED;
            _numFilesFound = 0;
        }
    }
}
