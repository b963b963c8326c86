/*
 * Binds the series of three report charts to named data members, then hands any data source
 * assigned to this report on to five embedded subreports so they all read the same data. The
 * DataSource property hides the base one rather than overriding it.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace ReportViewer {
    public partial class DetailedScan : XtraReport {
        public DetailedScan() {
            InitializeComponent();

            // Series are indexed by position, so the series created by InitializeComponent must
            // already exist.
            this.xrChart1.Series[0].ArgumentDataMember = @"DataOverview.DataOverviewDataTypeName";
            this.xrChart1.Series[0].ValueDataMembers.AddRange(new[] {
                @"DataOverview.DataOverviewSize",
            });

            this.xrChart2.Series[0].ArgumentDataMember = @"OptimizableBreakDown.OptimizableBreakDownFileType";
            this.xrChart2.Series[0].ValueDataMembers.AddRange(new[] {
                @"OptimizableBreakDown.BeforeSize",
            });

            // Both series share one argument member, so before and estimated-after sizes line up
            // per file type.
            this.xrChart2.Series[1].ArgumentDataMember = @"OptimizableBreakDown.OptimizableBreakDownFileType";
            this.xrChart2.Series[1].ValueDataMembers.AddRange(new[] {
                @"OptimizableBreakDown.AfterEstimated",
            });

            // Series 1 takes the before data and series 0 the after data.
            this.xrChart3.Series[1].ArgumentDataMember = @"Before.BeforeName";
            this.xrChart3.Series[1].ValueDataMembers.AddRange(new[] {
                @"Before.BeforeSize",
            });

            this.xrChart3.Series[0].ArgumentDataMember = @"After.AfterName";
            this.xrChart3.Series[0].ValueDataMembers.AddRange(new[] {
                @"After.AfterSize",
            });
        }

        /// <summary>
        /// Setting DataSource through a reference typed as XtraReport skips this setter, so the
        /// subreports keep their old source.
        /// </summary>
        public new object DataSource {
            get { return base.DataSource; }
            set {
                base.DataSource = value;
                this.evaluationResultsReport1.DataSource = value;
                this.evaluationFileBreakdownReport1.DataSource = value;
                this.evaluationUnsupportedFileTypesReport1.DataSource = value;
                this.evaluationSkippedFilesErrors1.DataSource = value;
                this.evaluationResultsReport21.DataSource = value;
            }
        }
    }
}
