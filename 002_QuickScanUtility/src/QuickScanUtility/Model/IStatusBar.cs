/*
 * Status bar data the status bar presenter reads: scan state, icon, whether time and separator
 * show, and description.
 */
using System.Drawing;


namespace QuickScanUtility.Model
{
    /// <summary>
    /// Supports the model-view-presenter design pattern.
    /// </summary>
    public interface IStatusBar
    {
        ScanStateEnum ScanState { get; }
        Bitmap StatusBarCurrentIcon { get; }
        bool StatusBarDisplayTimeAndSeparatorVisible { get; }
        string StatusBarDescription { get; }
    }
}
