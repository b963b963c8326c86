/*
 * Status bar view setters for the icon, the time-and-separator visibility, and the description.
 */
using System.Drawing;

namespace QuickScanUtility.View
{
    public interface IStatusBar
    {
        void SetStatusBarIcon(Bitmap image);
        void SetStatusBarDisplayTimeAndSeparatorVisible(bool displayTimeVisible);
        void SetStatusBarDescription(string statusDescription);
    }
}
