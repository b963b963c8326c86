/*
 * Connects the reports dialog to a report store. It loads the file names and their visible names
 * into the view before showing it. Open and double click both go to the viewer registered for the
 * store's report type. After each delete the list is reloaded from the store.
 */
using System.Collections.Generic;
using SharedCS.Report.MVPs.Model;
using SharedCS.Report.MVPs.View;

namespace SharedCS.Report.MVPs.Presenter
{
    /// <summary>
    /// Presenter for the reports dialog: lists the saved reports, opens and deletes them.
    /// </summary>
    public class ManageReports
    {
        private readonly IManageReports _view;
        private readonly IDetailedScanReports _model;
        private readonly ReportViewerFactory _viewerFactory;

        public ManageReports(IManageReports view, IDetailedScanReports model, ReportViewerFactory viewerFactory)
        {
            _view = view;
            _model = model;
            _viewerFactory = viewerFactory;
        }

        public void OnShowEvaluationReportsView()
        {
            LoadReports();
            _view.ShowReportsView();
        }

        /// <summary>
        /// Opens the first selected report; does nothing when none is selected.
        /// </summary>
        public void OnOpenSelectedReport()
        {
            List<string> selected = _view.GetSelectedReports();
            if (0 < selected.Count)
            {
                OnOpenDoubleClickedReport(selected[0]);
            }
        }

        public void OnOpenDoubleClickedReport(string reportName)
        {
            // A viewer for the model's ReportType must already be added to the factory, because
            // GetReportViewer gives null when none matches.
            _viewerFactory.GetReportViewer(_model.ReportType).ShowReport(_model.GetReportXML(reportName));
        }

        public void OnDeleteSelectedReports()
        {
            // The selection is read before LoadReports, which clears the rows and with them the
            // selection.
            _model.DeleteReports(_view.GetSelectedReports());
            LoadReports();
        }

        private void LoadReports()
        {
            List<string> names = _model.GetReportsList();
            _view.LoadReportsList(names, _model.GenerateUserFriendlyReportNames(names));
        }
    }
}
