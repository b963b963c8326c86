/*
 * View setters the main dialog presenter calls for add, remove, edit and start/stop button
 * enablement and the start/stop caption.
 */
namespace QuickScanUtility.View
{
    public interface IMainDlgState
    {
        void SetAddLocationButtonEnableState(bool enabled);
        void SetRemoveLocationButtonEnableState(bool enabled);
        void SetEditLocationButtonEnableState(bool enabled);
        void SetStartStopButtonText(string startStopButtonText);
        void SetStartStopButtonEnableState(bool enabled);
    }
}
