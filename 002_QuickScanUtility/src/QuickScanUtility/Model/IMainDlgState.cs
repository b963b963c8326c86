/*
 * Main dialog button state that the presenter reads: location button enablement and start/stop
 * caption and enablement.
 */
namespace QuickScanUtility.Model
{
    public interface IMainDlgState
    {
        bool AddLocationButtonStateEnabled { get; }
        bool RemoveLocationButtonStateEnabled { get; }
        bool EditLocationButtonStateEnabled { get; }
        string StartStopButtonText { get; }
        bool StartStopButtonEnabled { get; }
    }
}
