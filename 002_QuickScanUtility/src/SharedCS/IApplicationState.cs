namespace SharedCS
{
    /// <summary>
    /// What the report-complete presenter needs to know of the program's main window.
    /// </summary>
    public interface IApplicationState
    {
        bool MainFormIsInForeground();
        bool StateOKToDisplayEvaluationReport();
        void SetMainFormTaskBarFlashNotificationState(bool flashTaskBar);
    }
}
