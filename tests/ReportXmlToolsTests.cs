/*
 * Tests for ReportXmlTools' three report transforms. Each takes a TextReader of report XML and
 * returns a reader that Read parses back into an XDocument for checking. The quick scan report
 * gains SupportedFiles totals and a matching schema element, and its LocalisableString keys are
 * replaced by text. Keys in the evaluation report are localised, and a key with no text is kept as
 * it is. The optimise report's Daily entries are split into the last thirty days, and reclaimed
 * totals are added. A non-numeric size or a bad date throws FormatException.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ReportViewer;
using Xunit;

namespace QuickScanUtility.Tests
{
    public class ReportXmlToolsTests
    {
        /// <summary>
        /// A template whose only placeholder, {0}, fills DataOverviewSize through string.Format.
        /// The inline schema lists OptimizableBreakDown, and Reclaimed holds a fixed 250.
        /// </summary>
        private const string QuickScanReport =
            "<DetailedScan><xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='DetailedScan'><xs:complexType><xs:choice>" +
            "<xs:element name='OptimizableBreakDown'/></xs:choice></xs:complexType></xs:element></xs:schema>" +
            "<Misc><Status><LocalisableString>StatusCompleted</LocalisableString></Status></Misc>" +
            "<DataOverview><DataOverviewDataTypeName><LocalisableString>DataOverviewSupportedFiles</LocalisableString></DataOverviewDataTypeName><DataOverviewSize>{0}</DataOverviewSize></DataOverview>" +
            "<Reclaimed><ReclaimedName><LocalisableString>ReclaimedName</LocalisableString></ReclaimedName><ReclaimedSize>250</ReclaimedSize></Reclaimed>" +
            "<OptimizableBreakDown><OptimizableBreakDownFileType>PDF</OptimizableBreakDownFileType></OptimizableBreakDown></DetailedScan>";

        /// <summary>
        /// The returned reader is read to its end and parsed, so the transform's output must be one
        /// well-formed XML document.
        /// </summary>
        private static XDocument Read(TextReader reader)
        {
            return XDocument.Parse(reader.ReadToEnd());
        }

        [Fact]
        public void QuickScanReportGetsSupportedFilesTotalsAndLocalisedStrings()
        {
            XDocument result = Read(ReportXmlTools.ProcessQuickScanReportXml(new StringReader(string.Format(QuickScanReport, "1000"))));

            XElement supported = result.Root.Element("SupportedFiles");
            // Tracing the sizes: BeforeSize is DataOverviewSize, 1000, ReclaimedSize is the
            // Reclaimed 250, and AfterSize is 1000 - 250 = 750.
            Assert.Equal("1000", (string)supported.Element("BeforeSize"));
            Assert.Equal("750", (string)supported.Element("AfterSize"));
            Assert.Equal("250", (string)supported.Element("ReclaimedSize"));
            // The keys StatusCompleted and DataOverviewSupportedFiles are replaced in place by
            // "Completed" and "Supported files".
            Assert.Equal("Completed", (string)result.Root.Element("Misc").Element("Status").Element("LocalisableString"));
            Assert.Equal("Supported files", (string)result.Root.Element("DataOverview").Element("DataOverviewDataTypeName").Element("LocalisableString"));
            // The schema gains the SupportedFiles table beside OptimizableBreakDown, with xs bound.
            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            Assert.Contains(result.Descendants(xs + "element"), e => (string)e.Attribute("name") == "SupportedFiles");
            // At least one schema element must be declared with type xs:decimal.
            Assert.Contains(result.Descendants(xs + "element"), e => (string)e.Attribute("type") == "xs:decimal");
        }

        [Fact]
        public void QuickScanReportWithNonNumericSizeThrows()
        {
            // "lots" in DataOverviewSize cannot be parsed as a number, and the FormatException
            // reaches the caller.
            Assert.Throws<FormatException>(() => ReportXmlTools.ProcessQuickScanReportXml(new StringReader(string.Format(QuickScanReport, "lots"))));
        }

        [Fact]
        public void EvaluationReportIsLocalisedAndUnknownKeysStay()
        {
            XDocument result = Read(ReportXmlTools.ProcessEvaluationReportXml(new StringReader(
                "<DetailedScan><Misc><Status><LocalisableString>StatusAborted</LocalisableString></Status></Misc>" +
                "<Type><LocalisableString>.xyz</LocalisableString></Type></DetailedScan>")));

            // StatusAborted is replaced by "Scan Aborted", while ".xyz" has no text and passes
            // through unchanged.
            Assert.Equal("Scan Aborted", (string)result.Root.Element("Misc").Element("Status").Element("LocalisableString"));
            Assert.Equal(".xyz", (string)result.Root.Element("Type").Element("LocalisableString"));
        }

        private static string DateEntry(DateTime date, string before, string after)
        {
            // Dates are written as yyyy-MM-dd, and sizes are inserted as the given text.
            return "<DateEntry><Date>" + date.ToString("yyyy-MM-dd") + "</Date><BeforeSize>" + before + "</BeforeSize><AfterSize>" + after + "</AfterSize></DateEntry>";
        }

        [Fact]
        public void OptimizeReportSplitsLastThirtyDaysAndAddsReclaimedBreakDown()
        {
            DateTime today = DateTime.Today;
            // Entries are 40 days old, 29 days old and today's. Only the 40-day entry stays in
            // Daily, and the other two move to LastThirtyDaily. ReclaimedBreakDown sums all three:
            // before 10 + 5 + 1.5 = 16.5, after 4 + 3 + 1 = 8, reclaimed 16.5 - 8 = 8.5.
            string report = "<Report><Optimize><Daily>" + DateEntry(today.AddDays(-40), "10", "4") + DateEntry(today.AddDays(-29), "5", "3") +
                DateEntry(today, "1.5", "1") + "</Daily></Optimize></Report>";

            XDocument result = Read(ReportXmlTools.ProcessOptimizeReportXml(new StringReader(report)));

            XElement optimize = result.Root.Element("Optimize");
            Assert.Single(optimize.Element("Daily").Elements("DateEntry"));
            Assert.Equal(today.AddDays(-40).ToString("yyyy-MM-dd"), (string)optimize.Element("Daily").Element("DateEntry").Element("Date"));
            Assert.Equal(2, optimize.Element("LastThirtyDaily").Elements("DateEntry").Count());
            XElement breakDown = optimize.Element("ReclaimedBreakDown");
            Assert.Equal("16.5", (string)breakDown.Element("BeforeSize"));
            Assert.Equal("8", (string)breakDown.Element("AfterSize"));
            Assert.Equal("8.5", (string)breakDown.Element("ReclaimedSize"));
        }

        [Fact]
        public void OptimizeReportWithBadDateThrows()
        {
            // The entry has no sizes, but its unparsable Date alone is enough for FormatException.
            string report = "<Report><Optimize><Daily><DateEntry><Date>not a date</Date></DateEntry></Daily></Optimize></Report>";
            Assert.Throws<FormatException>(() => ReportXmlTools.ProcessOptimizeReportXml(new StringReader(report)));
        }
    }
}
