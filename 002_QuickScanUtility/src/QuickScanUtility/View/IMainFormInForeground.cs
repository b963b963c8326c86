/*
 * View reports foreground status and starts or stops taskbar flashing.
 */
namespace QuickScanUtility.View
{
    public interface IMainFormInForeground
    {
        bool IsInForeground();
        void SetMainFormTaskBarFlashNotificationState(bool start);
    }
}
