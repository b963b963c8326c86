/*
 * Application-state adapter over the main form view: the foreground check and taskbar flashing go
 * to the view, while report permissions are fixed to allow the evaluation report and refuse the
 * single-pass report.
 */
using QuickScanUtility.View;
using SharedCS;

namespace QuickScanUtility.Presenter
{
    public class MainFormInForeground : IApplicationState
    {
        private IMainFormInForeground _view;

        public MainFormInForeground(IMainFormInForeground view)
        {
            _view = view;
        }

        public bool MainFormIsInForeground()
        {
            return _view.IsInForeground();
        }

        public bool StateOKToDisplayEvaluationReport()
        {
            return true;
        }

        public bool StateOKToDisplaySinglePassReport()
        {
            return false;
        }

        public void SetMainFormTaskBarFlashNotificationState(bool flashTaskBar)
        {
            _view.SetMainFormTaskBarFlashNotificationState(flashTaskBar);
        }
    }
}
