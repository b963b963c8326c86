/*
 * Supplies this application's localized texts, images, icon and colour to shared components
 * through IResourceAccessor, mostly by reading the project's generated Resources and
 * ImageResources classes. Several members, for location access, single-pass stops, sub-folder
 * rules and registration, return string.Empty instead of a resource text. The three licence-dialog
 * captions all reuse the Close button text. Program builds its own instance for the main models
 * and dialogs, while the static Accessor serves the performance monitor dialog's base form.
 */
using QuickScanUtility.Properties;
using SharedCS;
using System;
using System.Drawing;

namespace QuickScanUtility
{
    class ResourceAccessor : IResourceAccessor
    {
        /// <summary>
        /// Created when the class is first used. It is a separate object from the one Program
        /// builds, though both read the same static resources.
        /// </summary>
        static public ResourceAccessor Accessor = new ResourceAccessor();

        #region IResourceAccessor Members

        /// <summary>
        /// Nothing is cached here: every getter reads its resource again on each access.
        /// </summary>
        public string ReparsePointSelectedWarning
        {
            get { return Resources.ReparsePointSelectedWarning; }
        }

        public Bitmap AlertImage
        {
            // Taken from the shared library's resources, unlike the other images, which come from
            // this project's ImageResources.
            get { return SharedCS.Properties.Resources.alert; }
        }

        public string MsgBoxTitleStopped
        {
            get { return Resources.MsgBoxTitleStopped; }
        }

        public string MsgBoxTitleSinglePassStopped
        {
            // Returns string.Empty, while MsgBoxTitleStopped above reads a resource text.
            get { return string.Empty; }
        }

        public string MsgBoxReportReadyHeader
        {
            get { return Resources.MsgBoxReportReadyHeader; }
        }

        public string MsgBoxButtonViewReport
        {
            get { return Resources.MsgBoxButtonViewReport; }
        }

        public string MsgBoxButtonClose
        {
            get { return Resources.MsgBoxButtonClose; }
        }

        public string MsgBoxButtonCancel
        {
            get { return Resources.MsgBoxButtonCancel; }
        }

        public string MsgBoxButtonFinish
        {
            get { return Resources.MsgBoxButtonFinish; }
        }

        public string MsgBoxButtonPause
        {
            get { return Resources.MsgBoxButtonPause; }
        }

        public string MsgBoxFinishingHeading
        {
            get { return Resources.MsgBoxFinishingHeading; }
        }

        public string MsgBoxFinishingText
        {
            get { return Resources.MsgBoxFinishingText; }
        }

        public string MsgBoxHeading
        {
            get { return Resources.MsgBoxHeading; }
        }

        public string MsgBoxText
        {
            get { return Resources.MsgBoxText; }
        }

        public string MsgBoxTitle
        {
            get { return Resources.MsgBoxTitle; }
        }

        public Bitmap InformationImage
        {
            get { return Properties.ImageResources.information; }
        }

        public Bitmap IndeterminateImage
        {
            get { return Properties.ImageResources.indeterminate; }
        }

        public string EditFolderWindowTitle
        {
            get { return Resources.EditFolderWindowTitle; }
        }

        /// <summary>
        /// This warning and the next one both return string.Empty rather than a resource text.
        /// </summary>
        public string LocationSameLevelAsSubFolderRulesWarning
        {
            get { return String.Empty; }
        }

        public string LocationHasExcludeRulesWarning
        {
            get { return String.Empty; }
        }

        public string FatalErrorMessagePrefix
        {
            get { return Resources.FatalErrorMessagePrefix; }
        }

        public string FatalErrorMessageSuffix
        {
            get { return Resources.FatalErrorMessageSuffix; }
        }

        public string NonFatalErrorMessagePrefix
        {
            get { return Resources.NonFatalErrorMessagePrefix; }
        }

        public string NonFatalErrorMessageSuffix
        {
            get { return Resources.NonFatalErrorMessageSuffix; }
        }

        public string ScanningUnexpectedErrorMessage
        {
            get { return Resources.ScanningUnexpectedErrorMessage; }
        }

        public string UnhandledExceptionWindowTitle
        {
            get { return Resources.UnhandledExceptionWindowTitle; }
        }

        public string FailedToDeleteReport
        {
            get { return Resources.FailedToDeleteReport; }
        }

        public string NoEventSource
        {
            get { return Resources.NoEventSource; }
        }

        /// <summary>
        /// All four locations-not-accessible texts return string.Empty.
        /// </summary>
        public string LocationsNotAccessibleTitle
        {
            get { return string.Empty; }
        }
        public string LocationsNotAccessibleHeader
        {
            get { return string.Empty; }
        }
        public string LocationsNotAccessibleContent
        {
            get { return string.Empty; }
        }
        public string LocationsNotAccessibleHelpLinkText
        {
            get { return string.Empty; }
        }
        #endregion


        /// <summary>
        /// The icon is read from this project's ImageResources, like the information and
        /// indeterminate images.
        /// </summary>
        public Icon ApplicationIcon
        {
            get { return Properties.ImageResources.QSUIcon; }
        }

        public string ErrorDlgContinueButtonText
        {
            get { return Resources.ErrorDlgContinueButtonText; }
        }

        public string ErrorDlgOkButtonText
        {
            get { return Resources.ErrorDlgOkButtonText; }
        }

        public string ReportsDlgOutOfDateWarning
        {
            get { return Resources.ReportsDlgOutOfDateWarning; }
        }

        public string InformationTitleText
        {
            get { return Resources.InformationTitleText; }
        }

        /// <summary>
        /// All six registration-dialog texts return string.Empty.
        /// </summary>
        public string RegisterDlgMeteredTitleText { get { return string.Empty; } }
        public string RegisterDlgNonMeteredTitleText { get { return string.Empty; } }
        public string RegisterDlgMeteredTopText { get { return string.Empty; } }
        public string RegisterDlgNonMeteredTopText { get { return string.Empty; } }
        public string RegisterDlgSubscriptionTopText { get { return string.Empty; } }
        public string RegisterDlgSubscriptionTitleText { get { return string.Empty; } }

        /// <summary>
        /// Close, Exit and Continue on the licence dialog all show the same caption, read through
        /// MsgBoxButtonClose.
        /// </summary>
        public string LicenceDialogClose { get { return MsgBoxButtonClose; } }

        public string LicenceDialogExit { get { return MsgBoxButtonClose; } }

        public string LicenceDialogContinue { get { return MsgBoxButtonClose; } }

        /// <summary>
        /// A fixed colour rather than a resource, so it is the same for every culture.
        /// </summary>
        public Color WarningTextColour { get { return Color.DarkRed; } }

        /// <summary>
        /// Both help-link texts return string.Empty, like the locations help-link text above.
        /// </summary>
        public string RegistrationHelpLinkText
        {
            get { return string.Empty; }
        }

        public string AddNewSubscriptionKeyHelpLinkText
        {
            get { return string.Empty; }
        }
    }
}
