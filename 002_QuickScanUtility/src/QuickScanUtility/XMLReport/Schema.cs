/*
 * Emits the inline schema for the DetailedScan data set. ToXML opens the schema, its dataset
 * element and an unbounded choice, then writes one table per section and one container per list,
 * and closes the four open elements. WriteTable writes an element with a sequence of optional
 * typed columns, and WriteListTable wraps a WriteTable call in a container element.
 */
namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Writes the inline XML schema of a quick scan report, so that a DataSet can read the report:
    /// each section becomes a table whose columns are its child elements, and each list a table
    /// of its own rows.
    /// </summary>
    public class Schema
    {
        private const string XMLSCHEMA = "http://www.w3.org/2001/XMLSchema";
        private const string MSDATA = "urn:schemas-microsoft-com:xml-msdata";

        public void ToXML(XmlWriter writer)
        {
            // Binds the xs prefix to the XML Schema namespace; type values below, such as
            // xs:string, rely on it.
            writer.WriteStartElement("xs", "schema", XMLSCHEMA);
            writer.WriteAttributeString("id", "DetailedScan");
            // Declares the msdata prefix so the IsDataSet attribute below can use it.
            writer.WriteAttributeString("xmlns", "msdata", null, MSDATA);
            writer.WriteStartElement("element", XMLSCHEMA);
            writer.WriteAttributeString("name", "DetailedScan");
            // IsDataSet marks DetailedScan as the data set itself rather than a table.
            writer.WriteAttributeString("IsDataSet", MSDATA, "true");
            writer.WriteStartElement("complexType", XMLSCHEMA);
            // Lets the tables appear in any order and number, including none.
            writer.WriteStartElement("choice", XMLSCHEMA);
            writer.WriteAttributeString("minOccurs", "0");
            writer.WriteAttributeString("maxOccurs", "unbounded");

            WriteTable(writer, "Misc", "Status", "xs:string", "NumberOptimizableFiles", "xs:long", "NXPVersion", "xs:string");
            WriteTable(writer, "Time", "StartDateTime", "xs:string", "FinishDateTime", "xs:string", "RunningTimeDays", "xs:int",
                "RunningTimeHours", "xs:int", "RunningTimeMinutes", "xs:int", "RunningTimeSeconds", "xs:int");
            WriteTable(writer, "DataOverview", "DataOverviewDataTypeName", "xs:string", "DataOverviewSize", "xs:decimal");
            WriteTable(writer, "Before", "BeforeName", "xs:string", "BeforeSize", "xs:decimal");
            WriteTable(writer, "After", "AfterName", "xs:string", "AfterSize", "xs:decimal");
            WriteTable(writer, "Reclaimed", "ReclaimedName", "xs:string", "ReclaimedSize", "xs:decimal");
            WriteTable(writer, "OptimizableBreakDown", "OptimizableBreakDownFileType", "xs:string", "BeforeSize", "xs:decimal",
                "AfterEstimated", "xs:decimal", "ReclaimedSize", "xs:decimal");
            WriteListTable(writer, "SkippedFilesUnsupported", "UnsupportedFile", "UnsupportedFileTypeName", "xs:string",
                "UnsupportedFileSize", "xs:decimal", "UnsupportedFileReclaimed", "xs:decimal");
            WriteListTable(writer, "IncludeFolders", "IncludeFolderPath", "IncludeFolderPathName", "xs:string");
            WriteListTable(writer, "InaccessibleFolders", "InaccessibleFolderPath", "InaccessibleFolderPathName", "xs:string");

            // Closes, in order, the choice, the complexType, the DetailedScan element and the
            // schema opened above.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// columns holds name and type pairs.
        /// </summary>
        private static void WriteTable(XmlWriter writer, string name, params string[] columns)
        {
            writer.WriteStartElement("element", XMLSCHEMA);
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("minOccurs", "0");
            // A section may repeat, giving one table row per occurrence.
            writer.WriteAttributeString("maxOccurs", "unbounded");
            writer.WriteStartElement("complexType", XMLSCHEMA);
            writer.WriteStartElement("sequence", XMLSCHEMA);
            // columns must have an even length. For Misc, its six entries give i = 0, 2 and 4,
            // which yields three columns: Status, NumberOptimizableFiles and NXPVersion.
            for (int i = 0; i < columns.Length; i += 2)
            {
                writer.WriteStartElement("element", XMLSCHEMA);
                writer.WriteAttributeString("name", columns[i]);
                writer.WriteAttributeString("type", columns[i + 1]);
                // A column may be missing from a row; the DataSet then leaves that field null.
                writer.WriteAttributeString("minOccurs", "0");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static void WriteListTable(XmlWriter writer, string name, string rowName, params string[] columns)
        {
            // The container has no minOccurs or maxOccurs, so it takes the schema default of
            // exactly one; its rows are the repeatable table written inside it.
            writer.WriteStartElement("element", XMLSCHEMA);
            writer.WriteAttributeString("name", name);
            writer.WriteStartElement("complexType", XMLSCHEMA);
            writer.WriteStartElement("sequence", XMLSCHEMA);
            WriteTable(writer, rowName, columns);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
