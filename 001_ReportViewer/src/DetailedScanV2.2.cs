/*
 * Sets up a report whose four charts are bound by data-member path to tables in one shared data
 * source. The constructor binds each chart series to an argument column and a value column. The
 * DataSource property then hands whatever object the report receives to six embedded subreports as
 * well, so every section draws from the same data.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace ReportViewer {
    public partial class DetailedScanV2 : DevExpress.XtraReports.UI.XtraReport {
        public DetailedScanV2() {
            // The bindings below index into each chart's Series, so the charts and their series
            // must already exist once this returns; indexing Series[1] throws if a chart has fewer
            // than two series.
            InitializeComponent();
            

            this.xrChart1.Series[0].ArgumentDataMember = "DataOverview.DataOverviewDataTypeName";
            this.xrChart1.Series[0].ValueDataMembers.AddRange(new string[] { "DataOverview.DataOverviewSize" });
            
            this.xrChart2.Series[0].ArgumentDataMember = "OptimizableBreakDown.OptimizableBreakDownFileType";
            this.xrChart2.Series[0].ValueDataMembers.AddRange(new string[] { "OptimizableBreakDown.BeforeSize" });
            this.xrChart2.Series[1].ArgumentDataMember = "OptimizableBreakDown.OptimizableBreakDownFileType";
            this.xrChart2.Series[1].ValueDataMembers.AddRange(new string[] { "OptimizableBreakDown.AfterEstimated" });

            // The two series take their arguments from different tables, Before and After, while
            // both read values from FileType.
            this.xrChart3.Series[0].ArgumentDataMember = "Before.BeforeName";
            this.xrChart3.Series[0].ValueDataMembers.AddRange(new string[] { "FileType.SupportedSize" });
            this.xrChart3.Series[1].ArgumentDataMember = "After.AfterName";
            this.xrChart3.Series[1].ValueDataMembers.AddRange(new string[] { "FileType.SupportedAfterSize" });
            
            this.xrChart4.Series[0].ArgumentDataMember = "Before.BeforeName";
            this.xrChart4.Series[0].ValueDataMembers.AddRange(new string[] { "FileType.SupportedSize" });
            this.xrChart4.Series[1].ArgumentDataMember = "After.AfterName";
            // This chart matches xrChart3 except for the second series, which reads its value from
            // ProgressSoFar instead of FileType.
            this.xrChart4.Series[1].ValueDataMembers.AddRange(new string[] { "ProgressSoFar.EstimatedSupportedAfterSize" });
        }

        /// <summary>
        /// Declared with new, so it hides the base property: code that sets DataSource through an
        /// XtraReport-typed reference sets only the base value and skips the propagation below.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The base report and all six subreports end up holding the same object, so they
                // bind to the same tables.
                base.DataSource = value;

                //Propagate the data source
                evaluationResultsReport1.DataSource = value;
                evaluationFileBreakdownReport1.DataSource = value;
                evaluationUnsupportedFileTypesReport1.DataSource = value;
                evaluationSkippedFilesErrors1.DataSource = value;
                evaluationResultsReportCompleteV21.DataSource = value;
                evaluationResultsReportV21.DataSource = value;
            }
        }
    }
}
