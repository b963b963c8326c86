/*
 * Declares the localised strings, images, icon and colour that a program supplies, so the shared
 * dialogs, model and presenters take all their text and pictures from one implementation.
 */
using System.Drawing;

namespace SharedCS
{
    /// <summary>
    /// The strings and images a program hands to the shared dialogs and presenters.
    /// </summary>
    public interface IResourceAccessor
    {
        /// <summary>
        /// LocationsModel.CheckPath copies this into its warning argument when a chosen path lies
        /// inside a reparse point.
        /// </summary>
        string ReparsePointSelectedWarning { get; }
        /// <summary>
        /// AlertImage and InformationImage are Bitmaps, the type that CustomTaskDialogConfig.icon
        /// takes.
        /// </summary>
        Bitmap AlertImage { get; }
        string MsgBoxTitleStopped { get; }
        string MsgBoxReportReadyHeader { get; }
        string MsgBoxButtonViewReport { get; }
        string MsgBoxButtonClose { get; }
        string MsgBoxButtonCancel { get; }
        string MsgBoxButtonFinish { get; }
        string MsgBoxButtonPause { get; }
        string MsgBoxHeading { get; }
        string MsgBoxText { get; }
        string MsgBoxTitle { get; }
        Bitmap InformationImage { get; }
        string EditFolderWindowTitle { get; }
        string LocationSameLevelAsSubFolderRulesWarning { get; }
        string LocationHasExcludeRulesWarning { get; }
        string FatalErrorMessagePrefix { get; }
        string FatalErrorMessageSuffix { get; }
        string NonFatalErrorMessagePrefix { get; }
        string NonFatalErrorMessageSuffix { get; }
        string ScanningUnexpectedErrorMessage { get; }
        string FailedToDeleteReport { get; }
        string LocationsNotAccessibleTitle { get; }
        string LocationsNotAccessibleHeader { get; }
        string LocationsNotAccessibleContent { get; }
        Icon ApplicationIcon { get; }
        string ErrorDlgContinueButtonText { get; }
        string ErrorDlgOkButtonText { get; }
        Color WarningTextColour { get; }
    }
}
