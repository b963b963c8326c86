/*
 * Modal dialog that shows saved reports by their visible names while keeping their file names in a
 * parallel list, so that each row index maps back to a file name. The presenter fills the dialog
 * through LoadReportsList and reads the selection through GetSelectedReports. Open, Delete and a
 * double click reach subscribers through the three events, and Close ends the dialog as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FileServerFrontEnd;
using SharedCS.Report.MVPs.View;

namespace SharedCS.Report.Dialog
{
    /// <summary>
    /// Lists the saved reports by their visible names, in the order given, with Open, Delete and
    /// Close. Several reports can be selected for deletion.
    /// </summary>
    public class QuickScanReportsDlg : NXForm, IManageReports
    {
        public delegate void ReportsActionHandler();
        public delegate void ReportActionHandler(string reportName);

        public event ReportsActionHandler OpenSelectedReport;
        public event ReportsActionHandler DeleteSelectedReports;
        public event ReportActionHandler OpenDoubleClickedReport;

        private readonly ListBox _reportsList;
        /// <summary>
        /// Holds the file names in the same order as the list rows, so row i shows the visible name
        /// of _reportNames[i].
        /// </summary>
        private List<string> _reportNames = new List<string>();

        public QuickScanReportsDlg(IResourceAccessor resourceAccessor) : base(resourceAccessor)
        {
            Text = "Quick Scan Reports";
            ClientSize = new Size(420, 320);
            MinimumSize = new Size(320, 240);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            _reportsList = new ListBox
            {
                Location = new Point(12, 12),
                Size = new Size(396, 260),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                SelectionMode = SelectionMode.MultiExtended,
                IntegralHeight = false
            };
            _reportsList.DoubleClick += ReportsList_DoubleClick;

            var openButton = new SimpleButton { Text = "Open", Location = new Point(12, 284), Size = new Size(80, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // The lambda reads the event field at click time, so handlers added after construction
            // still run.
            openButton.Click += (sender, e) => Raise(OpenSelectedReport);
            var deleteButton = new SimpleButton { Text = "Delete", Location = new Point(100, 284), Size = new Size(80, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            deleteButton.Click += (sender, e) => Raise(DeleteSelectedReports);
            // Giving the button DialogResult.Cancel and making it the CancelButton lets a click or
            // Escape close the modal dialog without any handler.
            var closeButton = new SimpleButton { Text = "Close", Location = new Point(328, 284), Size = new Size(80, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { _reportsList, openButton, deleteButton, closeButton });
        }

        public void LoadReportsList(List<string> reportNames, Dictionary<string, string> visibleNames)
        {
            _reportNames = reportNames;
            _reportsList.Items.Clear();
            foreach (string name in reportNames)
            {
                // Every name must be a key in visibleNames. A missing key throws
                // KeyNotFoundException and leaves the list only partly filled.
                _reportsList.Items.Add(visibleNames[name]);
            }
        }

        public List<string> GetSelectedReports()
        {
            var selected = new List<string>();
            // Selected row positions are turned back into file names through the parallel list.
            // For example, selecting rows 0 and 2 gives _reportNames[0] and _reportNames[2].
            foreach (int index in _reportsList.SelectedIndices)
            {
                selected.Add(_reportNames[index]);
            }
            return selected;
        }

        public void ShowReportsView()
        {
            ShowDialog();
        }

        private void ReportsList_DoubleClick(object sender, EventArgs e)
        {
            // The row under the mouse decides which report opens, not the selection. A double
            // click below the last row gives NoMatches and is ignored.
            int index = _reportsList.IndexFromPoint(_reportsList.PointToClient(Control.MousePosition));
            if (ListBox.NoMatches != index && null != OpenDoubleClickedReport)
            {
                OpenDoubleClickedReport(_reportNames[index]);
            }
        }

        private static void Raise(ReportsActionHandler handler)
        {
            if (null != handler)
            {
                handler();
            }
        }
    }
}
