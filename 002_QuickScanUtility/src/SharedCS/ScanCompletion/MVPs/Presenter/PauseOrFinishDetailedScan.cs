/*
 * Raises the pause request before the modal task dialog blocks, so the scan is held while the user
 * decides. While the dialog is shown it is kept in _dialog, so OnCancelAsAlreadyFinished can close
 * it. Afterwards Button1 raises Stop and Button3 raises Continue; Button2 raises nothing.
 */
using System.Windows.Forms;
using FileServerFrontEnd.Model;
using FileServerFrontEnd.Presenter;

namespace SharedCS.ScanCompletion.MVPs.Presenter
{
    /// <summary>
    /// Asks what to do when the user stops a running scan. The scan is paused while the question
    /// is shown; Finish stops it, Pause leaves it paused and Cancel lets it go on. When the scan
    /// ends by itself meanwhile, the question is closed and the answer ignored.
    /// </summary>
    public class PauseOrFinishDetailedScan
    {
        public delegate void BackgroundStateChangeRequest();

        public event BackgroundStateChangeRequest PauseBackgroundProcessRequest;
        public event BackgroundStateChangeRequest StopBackgroundProcessRequest;
        public event BackgroundStateChangeRequest ContinueBackgroundProcessRequest;

        private readonly IWin32Window _owner;
        private readonly IResourceAccessor _resourceAccessor;
        private CustomTaskDialog _dialog;
        /// <summary>
        /// Set by OnCancelAsAlreadyFinished and checked after the dialog returns, so a close caused
        /// by the scan ending raises no request.
        /// </summary>
        private bool _alreadyFinished;

        public PauseOrFinishDetailedScan(IWin32Window owner, ReportCompleteMessage reportCompleteMessage, IScanFinaliser scanFinaliser, IResourceAccessor resourceAccessor)
        {
            _owner = owner;
            _resourceAccessor = resourceAccessor;
        }

        public void OnPauseOrFinishDetailedScan(bool scanRunComplete)
        {
            // Reset at every prompt, so a finish reported during an earlier prompt does not
            // swallow this answer.
            _alreadyFinished = false;
            Raise(PauseBackgroundProcessRequest);

            var config = new CustomTaskDialogConfig
            {
                icon = _resourceAccessor.InformationImage,
                titleString = _resourceAccessor.MsgBoxTitle,
                headerString = _resourceAccessor.MsgBoxHeading,
                contentString = _resourceAccessor.MsgBoxText,
                button1String = _resourceAccessor.MsgBoxButtonFinish,
                button2String = _resourceAccessor.MsgBoxButtonPause,
                button3String = _resourceAccessor.MsgBoxButtonCancel,
                acceptButton = ButtonEnum.Button2,
                cancelButton = ButtonEnum.Button3
            };
            ButtonEnum result;
            // Assigned inside the using block so that a call to OnCancelAsAlreadyFinished during
            // ShowDialog can close this dialog. It is set to null after disposal so a later call
            // does not touch a disposed dialog.
            using (_dialog = new CustomTaskDialog(config))
            {
                _dialog.ShowDialog(_owner);
                result = _dialog.Result;
            }
            _dialog = null;

            if (_alreadyFinished)
            {
                return;
            }
            // Finish is Button1 and stops the scan. Cancel is Button3 and resumes it. Pause is
            // Button2, the accept button, and raises nothing, so the scan stays paused.
            if (ButtonEnum.Button1 == result)
            {
                Raise(StopBackgroundProcessRequest);
            }
            else if (ButtonEnum.Button3 == result)
            {
                Raise(ContinueBackgroundProcessRequest);
            }
        }

        public void OnCancelAsAlreadyFinished()
        {
            _alreadyFinished = true;
            // _dialog is null between prompts, so a finish reported then only sets the flag, which
            // the next prompt resets.
            if (null != _dialog)
            {
                _dialog.Close();
            }
        }

        private static void Raise(BackgroundStateChangeRequest request)
        {
            if (null != request)
            {
                request();
            }
        }
    }
}
