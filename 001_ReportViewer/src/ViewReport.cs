using System.Data;
using System.IO;
using System.Xml;
using DevExpress.XtraReports.UI;

namespace ReportViewer
{
    /// <summary>
    /// Opens saved report Xml in the report preview: the Xml is processed by ReportXmlTools, read
    /// into a DataSet and handed to the report as its data source.
    /// </summary>
    public static class ViewReport
    {
        /// <summary>
        /// V2.2 reports carry a ProgressSoFar section, V2 reports a FileType section; older
        /// reports have neither.
        /// </summary>
        public static DetailedScanReportVersion detailedReportVersion(string reportXml)
        {
            var document = new XmlDocument();
            document.LoadXml(reportXml);
            if (0 < document.GetElementsByTagName("ProgressSoFar").Count)
            {
                return DetailedScanReportVersion.V2_2;
            }
            if (0 < document.GetElementsByTagName("FileType").Count)
            {
                return DetailedScanReportVersion.V2;
            }
            return DetailedScanReportVersion.V1;
        }

        public static void OpenQuickScanReportView(TextReader reportXml)
        {
            ShowReport(ReportXmlTools.ProcessQuickScanReportXml(reportXml));
        }

        public static void OpenEvaluationReportView(TextReader reportXml, DetailedScanReportVersion version)
        {
            ShowReport(ReportXmlTools.ProcessEvaluationReportXml(reportXml));
        }

        /// <summary>
        /// Blocks until the preview is closed.
        /// </summary>
        private static void ShowReport(TextReader processedXml)
        {
            var dataSet = new DataSet();
            // The report's inline schema is used where it has one; otherwise its tables are inferred.
            dataSet.ReadXml(processedXml);
            using (var report = new XtraReport())
            {
                report.DataSource = dataSet;
                report.ShowPreviewDialog();
            }
        }
    }
}
