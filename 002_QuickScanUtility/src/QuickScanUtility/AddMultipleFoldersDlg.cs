/*
 * Modal dialog where several folder paths are typed into a text box, one per line. Text edits and
 * the OK click are raised as events for a presenter, which can switch the OK button through
 * OKEnabled.
 */
using System;
using System.Windows.Forms;
using FileServerFrontEnd;
using SharedCS;
using SharedCS.Locations.View;

namespace QuickScanUtility
{
    public partial class AddMultipleFoldersDlg : NXForm, IAddMultipleLocations
    {
        public delegate void OkClickedHandler(string[] selPaths);
        public delegate void MultipleEntriesValueChangedHandler();

        public event OkClickedHandler OkClicked;
        public event MultipleEntriesValueChangedHandler MultipleEntriesValueChanged;

        public AddMultipleFoldersDlg() : base(ResourceAccessor.Accessor)
        {
            InitializeComponent();
        }


        public bool OKEnabled
        {
            set { simpleButtonOK.Enabled = value; }
        }

        /// <summary>
        /// Clears text left from the last use before showing the dialog modally.
        /// </summary>
        public void ShowView()
        {
            memoEditLocations.Text = "";
            ShowDialog();
        }

        /// <summary>
        /// Splits only on '\n', so any '\r' stays at the end of its line: "a\r\nb" gives {"a\r",
        /// "b"}, and empty text gives one empty string.
        /// </summary>
        public string[] GetFolders()
        {
            return memoEditLocations.Text.Split('\n');
        }

        private void memoEditLocations_EditValueChanged(object sender, EventArgs e)
        {
            if(MultipleEntriesValueChanged != null)
            {
                MultipleEntriesValueChanged();
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends the lines and closes the dialog whether or not anyone subscribed.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if(OkClicked != null)
            {
                OkClicked(GetFolders());
            }
            Close();
        }

        private void qsHelpLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string docTopic = "multiple-folders";
            new HelpDocProvider().ShowHelp(docTopic);
        }
    }
}
