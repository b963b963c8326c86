/*
 * Performance display: show it, update it with a file count and seconds, and finish it with a
 * total.
 */
namespace QuickScanUtility.View
{
    public interface IPerformanceMonitor
    {
        void ShowMonitor();
        void UpdateView(long numFiles, double elapsedTime);
        void LastViewUpdate(long numFiles, long fileTotal, double elapsedTime);
    }
}
