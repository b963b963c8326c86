/*
 * Formats an error in one of two ways and shows it in a modal ErrorDlg that is disposed once
 * closed.
 */
using SharedCS;
using System.Windows.Forms;

namespace QuickScanUtility
{
    class ExceptionMessageDisplay
    {
        /// <summary>
        /// For fatal errors the headline holds only the fixed prefix and suffix, and errorText
        /// moves into the details, on the line above the given details.
        /// </summary>
        public static void LogAndShowFatalExceptionMessage(string errorText, string exceptionDetails, IResourceAccessor resourceAccessor)
        {
            string message = resourceAccessor.FatalErrorMessagePrefix + "\n\n" + resourceAccessor.FatalErrorMessageSuffix;
            exceptionDetails = errorText + "\n" + exceptionDetails;
            bool isFatal = true;
            using (ErrorDlg errorDlg = new ErrorDlg(message, exceptionDetails, isFatal, resourceAccessor))
            {
                errorDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Non-fatal errors put errorText in the headline between prefix and suffix and leave the
        /// details as given.
        /// </summary>
        public static void LogAndShowNonFatalExceptionMessage(string errorText, string exceptionDetails, IResourceAccessor resourceAccessor)
        {
            string message = resourceAccessor.NonFatalErrorMessagePrefix + "\n\n" + errorText + "\n\n" + resourceAccessor.NonFatalErrorMessageSuffix;
            bool isFatal = false;
            using (ErrorDlg errorDlg = new ErrorDlg(message, exceptionDetails, isFatal, resourceAccessor))
            {
                errorDlg.ShowDialog();
            }
        }
    }
}
