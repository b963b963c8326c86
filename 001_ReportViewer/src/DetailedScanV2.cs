/*
 * Declares the controls and data objects of a DevExpress XtraReport and releases them on disposal.
 * The fields hold the top and bottom margin bands, the main detail band, and several nested detail
 * report bands, each with its own detail band and, for some, group, report header or report footer
 * bands. Inside those bands sit tables built from rows and cells, along with charts, picture
 * boxes, labels and subreports. The class also holds calculated fields, a formatting rule and
 * control styles. Because the class is partial, these private fields are shared with its other
 * parts, which can place and bind them.
 */
using System.ComponentModel;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;


namespace ReportViewer
{
    public partial class DetailedScanV2 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Container for components that need disposal along with the report; it starts as null and
        /// is disposed only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The three standard bands of the root report: the detail band is printed for each record
        /// of the report's data source, and the margin bands fill the top and bottom page margins.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// A chart control placed on the report; its series and data binding are not set in these
        /// declarations.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart xrChart1;
        /// <summary>
        /// Calculated fields evaluate an expression against each data row, and the result can be
        /// bound to controls like an ordinary data column.
        /// </summary>
        private CalculatedField NonOptimizableData;
        private CalculatedField FormattedFinishTime;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true for an explicit Dispose call and false during
            // finalization, so managed components are released only on the explicit path. The null
            // check skips the call when no container was ever assigned.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it, so those
                // components must not be used afterwards.
                components.Dispose();
            }
            // The base report releases its own bands and resources after the container, and this
            // runs on both the disposing and finalizing paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A formatting rule applies its formatting to each control it is attached to, for each row
        /// where its condition holds.
        /// </summary>
        private FormattingRule DontDisplayWhenSizeZero;
        /// <summary>
        /// A detail report band prints a nested report over its own data member, repeating its
        /// inner detail band once per row of that member.
        /// </summary>
        private DetailReportBand YourData;
        private DetailBand Detail1;
        private XRTableCell xrTableCell9;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell1;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell11;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        /// <summary>
        /// Nested band paired with its own detail band and a group footer, which prints after each
        /// group of detail rows.
        /// </summary>
        private DetailReportBand ConfigurationDetails;
        private DetailBand Detail3;
        private GroupFooterBand GroupFooter1;
        /// <summary>
        /// Another calculated field, evaluated per row of the data source it is bound to, like the
        /// others in this class.
        /// </summary>
        private CalculatedField ExcludedPathComment;
        private DetailReportBand SupportedFiles;
        private DetailBand Detail5;
        private XRTableCell xrTableCell12;
        private CalculatedField FormattedStartTime;
        /// <summary>
        /// Three calculated fields declared together, each computed from its own expression against
        /// the same data row.
        /// </summary>
        private CalculatedField RunningDays;
        private CalculatedField RunningHours;
        private CalculatedField RunningMinutes;
        /// <summary>
        /// Nested band with a single detail band and no header or footer declared here for it.
        /// </summary>
        private DetailReportBand SkippedUnparsable;
        private DetailBand Detail7;
        private DetailReportBand DetailReport10;
        private DetailBand Detail11;
        private XRTable xrTable25;
        private XRTableRow xrTableRow31;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell71;
        /// <summary>
        /// Nested band with its own detail band; like the other detail report bands, it prints
        /// nothing when its data member has no rows.
        /// </summary>
        private DetailReportBand InaccessibleFolders;
        private DetailBand Detail13;
        private DetailReportBand DetailReport3;
        private DetailBand Detail4;
        private XRTable xrTable8;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell80;
        /// <summary>
        /// A report header band prints once at the start of the detail report band that contains
        /// it, before the first detail row.
        /// </summary>
        private ReportHeaderBand ReportHeader2;
        private XRTable xrTable7;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private DetailReportBand DetailReport13;
        private DetailBand Detail14;
        private XRTable xrTable9;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell81;
        private DetailReportBand DetailReport14;
        private DetailBand Detail15;
        private XRTable xrTable27;
        private XRTableRow xrTableRow34;
        private XRTableCell xrTableCell82;
        private XRTableCell xrTableCell83;
        private XRTableCell xrTableCell84;
        private DetailReportBand DetailReport15;
        private DetailBand Detail16;
        /// <summary>
        /// A report footer band prints once after the last detail row of its containing report.
        /// </summary>
        private ReportFooterBand ReportFooter7;
        private XRTable xrTable12;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell4;
        private XRTable xrTable13;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell10;
        private DetailReportBand DetailReport19;
        private DetailBand Detail20;
        private XRTable xrTable5;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell21;
        private XRTable xrTable6;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell22;
        private XRTableRow xrTableRow32;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCell77;
        private XRTableCell xrTableCell24;
        private XRTableRow xrTableRow33;
        private XRTableCell xrTableCell78;
        private XRTableCell xrTableCell79;
        private XRTableCell xrTableCell85;
        /// <summary>
        /// The XRSubreport control embeds another report at its position, and the field below holds
        /// an instance of a report class of this program.
        /// </summary>
        private XRSubreport evaluationSubReport;
        private EvaluationResultsReport evaluationResultsReport1;
        private XRTable xrTable15;
        private XRTableRow xrTableRow35;
        private XRTableCell xrTableCell86;
        private DetailReportBand DetailReport18;
        private DetailBand Detail19;
        /// <summary>
        /// Subreport control declared next to a report instance of another class of this program.
        /// </summary>
        private XRSubreport xrSubreport1;
        private evaluationFileBreakdownReport evaluationFileBreakdownReport1;
        private XRTable xrTable26;
        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell87;
        private XRTableCell xrTableCell88;
        private XRTableCell xrTableCell89;
        private XRTableRow xrTableRow37;
        private XRTableCell xrTableCell90;
        private XRChart xrChart2;
        private XRTableCell xrTableCell91;
        private XRTableCell xrTableCell92;
        private XRTableRow xrTableRow38;
        private XRTableCell xrTableCell93;
        private XRTableCell xrTableCell94;
        private XRTableCell xrTableCell95;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell40;
        /// <summary>
        /// Picture boxes set in table cells; the image each shows is not set in these declarations.
        /// </summary>
        private XRPictureBox xrPictureBoxSubFolderRule;
        private XRTableCell xrTableCell41;
        private XRPictureBox xrPictureBoxExludedFolder;
        private XRTableCell xrTableCell42;
        private XRPictureBox xrPictureBoxIncludedFolders;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell44;
        private XRTable xrTable2;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell45;
        private ReportHeaderBand ReportHeader3;
        private XRTable xrTable17;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell49;
        private ReportFooterBand ReportFooter1;
        private XRTable xrTable28;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell104;
        private XRTableCell xrTableCell113;
        private XRTable xrTable29;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell115;
        private XRTable xrTable30;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell114;
        private XRTable xrTable23;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCell116;
        private XRTableCell xrTableCell117;
        private XRTableCell xrTableCell118;
        private XRTable xrTable24;
        private XRTableRow xrTableRow22;
        private XRTableCell xrTableCell119;
        private XRTableCell xrTableCell120;
        private XRTableCell xrTableCell121;
        /// <summary>
        /// Named control styles let many controls share one set of font, color and border settings.
        /// </summary>
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        /// <summary>
        /// Nested bands that each hold a detail band with a single-cell table.
        /// </summary>
        private DetailReportBand OptimizationResultsComplete;
        private DetailBand Detail2;
        private XRTable xrTable3;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell17;
        private DetailReportBand DetailReport5;
        private DetailBand Detail6;
        private XRSubreport xrSubreport2;
        private XRTable xrTable14;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell67;
        /// <summary>
        /// Group header and footer bands print before and after each group of rows in their
        /// containing report.
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter2;
        private GroupHeaderBand GroupHeader4;
        private GroupFooterBand GroupFooter5;
        private GroupHeaderBand GroupHeader3;
        private GroupFooterBand GroupFooter4;
        private DetailReportBand OptimizationResultsIncomplete;
        private DetailBand Detail8;
        private XRTable xrTable11;
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell63;
        private DetailReportBand DetailReport8;
        private DetailBand Detail9;
        /// <summary>
        /// Subreport control together with a report instance of the incomplete-results report
        /// class.
        /// </summary>
        private XRSubreport EstimatedResultsReportV2;
        private EvaluationResultsReportIncompleteV2 evaluationResultsReportV21;
        private DetailReportBand DetailReport9;
        private DetailBand Detail10;
        /// <summary>
        /// A report instance of the complete-results report class, declared without a subreport
        /// field next to it.
        /// </summary>
        private EvaluationResultsReportCompleteV2 evaluationResultsReportCompleteV21;
        private DetailReportBand DetailReport16;
        private DetailBand Detail17;
        /// <summary>
        /// Two subreport controls, each declared with a report instance of its own class.
        /// </summary>
        private XRSubreport xrSubreportSkippedErrors;
        private evaluationSkippedFilesErrors evaluationSkippedFilesErrors1;
        private XRSubreport xrSubreportUnsupported;
        private evaluationUnsupportedFileTypesReport evaluationUnsupportedFileTypesReport1;
        private GroupHeaderBand GroupHeader5;
        private GroupFooterBand GroupFooter6;
        private DetailReportBand DetailReport17;
        private DetailBand Detail18;
        /// <summary>
        /// Picture box and labels, which show either static text or a value bound from data.
        /// </summary>
        private XRPictureBox xrPictureBox2;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        /// <summary>
        /// A table of four rows, each declared with its cells in order.
        /// </summary>
        private XRTable xrTable18;
        private XRTableRow xrTableRow44;
        private XRTableCell xrTableCell131;
        private XRTableCell xrTableCell123;
        private XRTableCell xrTableCell124;
        private XRTableCell xrTableCell135;
        private XRTableRow xrTableRow45;
        private XRTableCell xrTableCell132;
        private XRTableCell xrTableCell125;
        private XRTableCell xrTableCell126;
        private XRTableCell xrTableCell136;
        private XRTableRow xrTableRow46;
        private XRTableCell xrTableCell133;
        private XRTableCell xrTableCell127;
        private XRTableCell xrTableCell128;
        private XRTableCell xrTableCell137;
        private XRTableRow xrTableRow47;
        private XRTableCell xrTableCell134;
        private XRTableCell xrTableCell130;
        private XRTableCell xrTableCell138;
        /// <summary>
        /// Calculated field whose value comes from its expression on the current row, bindable like
        /// a data column.
        /// </summary>
        private CalculatedField PercentageReductionIncomplete;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRTable xrTable4;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell25;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell30;
        private XRTableRow xrTableRow39;
        private XRTableCell xrTableCell96;
        private XRTableCell xrTableCell97;
        private XRTableCell xrTableCell98;
        private XRTableCell xrTableCell99;
        private XRTableRow xrTableRow40;
        private XRTableCell xrTableCell100;
        private XRTableCell xrTableCell102;
        /// <summary>
        /// Calculated field declared next to the other percentage field. It is spelled as given, so
        /// its name must match wherever it is referenced.
        /// </summary>
        private CalculatedField PercententageReductionComplete;
        /// <summary>
        /// Another group header and footer pair for grouping rows in a containing band.
        /// </summary>
        private GroupHeaderBand GroupHeader2;
        private GroupFooterBand GroupFooter3;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        /// <summary>
        /// Two further chart controls; any series data they show is bound outside these
        /// declarations.
        /// </summary>
        private XRChart xrChart3;
        private XRChart xrChart4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel5;
        /// <summary>
        /// The last labels of the report; like every field here, each is private and is reached
        /// only from within this partial class.
        /// </summary>
        private XRLabel xrLabel4;
    }
}
