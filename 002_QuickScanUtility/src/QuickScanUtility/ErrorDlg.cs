/*
 * Modal error box showing a message beside the system error icon, with full details in a read-only
 * text area.
 */
using DevExpress.XtraEditors;
using FileServerFrontEnd;
using SharedCS;

namespace QuickScanUtility
{
    public partial class ErrorDlg : NXForm
    {
        /// <summary>
        /// A fatal error labels the single button with the OK text and a non-fatal one with the
        /// continue text; either way clicking it only closes the dialog.
        /// </summary>
        public ErrorDlg(string dlgMessage, string exceptionDetail, bool isFatalError, IResourceAccessor accessor) : base(accessor)
        {
            InitializeComponent();
            pictureEditErrorIcon.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            labelControlError.Text = dlgMessage;
            if (isFatalError)
            {
                buttonOK.Text = accessor.ErrorDlgOkButtonText;
            }
            else
            {
                buttonOK.Text = accessor.ErrorDlgContinueButtonText;
            }
            memoEditExceptionDetails.Text = exceptionDetail;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }


    }
}
