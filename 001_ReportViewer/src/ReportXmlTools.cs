using System.IO;

namespace ReportViewer {
    /// <summary>
    /// Class for processing report xml sent from various library parts into something
    /// suitable for the localised reporting system here.
    /// </summary>
    public class ReportXmlTools {
        /// <summary>
        /// Takes the Xml for a quick scan report and processes it into a format
        /// suitable for testing.
        /// </summary>
        /// <param name="xmlReader">Xml for quick scan report.</param>
        /// <returns>New processed report Xml.</returns>
        public static TextReader ProcessQuickScanReportXml(TextReader xmlReader) {
            // Supported-file filtering runs before localisation, and each filter's output reader
            // is the next filter's input.
            var supportedFilesFilter = new XmlFilterSupportedFiles();

            TextReader tempXmlReader = supportedFilesFilter.ProcessXml(xmlReader);

            var localisationFilter = new XmlStringLocaliser(typeof(QuickScanReportStrings));

            return localisationFilter.ProcessXml(tempXmlReader);
        }

        /// <summary>
        /// Takes the Xml for an evaluation report and processes it into a format
        /// suitable for testing.
        /// </summary>
        /// <param name="xmlReader">Xml for evaluation report.</param>
        /// <returns>New processed evaluation report Xml.</returns>
        public static TextReader ProcessEvaluationReportXml(TextReader xmlReader) {
            // Evaluation report Xml only needs its strings localised against
            // DetailedScanReportStrings.
            var localisationFilter = new XmlStringLocaliser(typeof(DetailedScanReportStrings));
            return localisationFilter.ProcessXml(xmlReader);
        }

        /// <summary>
        /// Takes the Xml for an optimized report and processes it into a format
        /// suitable for testing.
        /// </summary>
        /// <param name="xmlReader">Xml for optimized report.</param>
        /// <returns>New processed optimized report Xml.</returns>
        public static TextReader ProcessOptimizeReportXml(TextReader xmlReader) {
            // Optimized reports share DetailedScanReportStrings with evaluation reports.
            var localisationFilter = new XmlStringLocaliser(typeof(DetailedScanReportStrings));
            TextReader tempXmlReader = localisationFilter.ProcessXml(xmlReader);

            //Prune out the items older than 30 days.
            var last30DaysFilter = new XmlFilterOptimizedReportLast30Days();
            var reclaimedBreakdown = new XmlFilterOptimizedReportReclaimedBreakDown();

            // The inner call runs first, so the reclaimed breakdown filter sees localised Xml and
            // the thirty-day split runs last, on its output.
            return last30DaysFilter.ProcessXml(reclaimedBreakdown.ProcessXml(tempXmlReader));
        }
    }
}
