/*
 * Rewrites an XML dataset that carries an inline XSD schema. The schema declaration named
 * OptimizableBreakDown is swapped for one describing a SupportedFiles element with BeforeSize,
 * AfterSize and ReclaimedSize. In the data, it keeps the size from the DataOverview row labelled
 * DataOverviewSupportedFiles and the ReclaimedSize read after a Reclaimed element. It then writes
 * them, with the after size as before minus reclaimed, in place of the first OptimizableBreakDown
 * element. The values live in instance fields across ProcessNode calls, so both sizes must be read
 * before that first OptimizableBreakDown; otherwise the written values stay at zero.
 */
using System;
using System.Globalization;
using System.Xml;

namespace ReportViewer
{
    public class XmlFilterSupportedFiles : XmlFilter
    {
        /// <summary>
        /// Matched against incoming schema elements and reused for the elements written, so the
        /// output schema sits in the same namespace.
        /// </summary>
        private const string XMLSCHEMA = "http://www.w3.org/2001/XMLSchema";

        private decimal _supportedBefore = 0;
        private decimal _supportedAfter = 0;
        private decimal _supportedReclaimed = 0;
        /// <summary>
        /// Set when a DataOverviewSupportedFiles label is seen, so that only the size that follows
        /// it is captured.
        /// </summary>
        private bool _readingDataOverviewSupportedFiles = false;
        private bool _readingReclaimed = false;
        private bool _writtenXml = false;

        protected override bool ProcessNode(XmlReader reader, XmlWriter writer)
        {

            if (reader.IsStartElement("element", XMLSCHEMA) && reader.GetAttribute("name") == "OptimizableBreakDown")
            {
                WriteSupportedFilesSchemaElement(writer);

                // Ignores rest of the schema element for Supported Files
                return false;
            }

            if (reader.IsStartElement("DataOverviewDataTypeName"))
            {
                writer.WriteStartElement("DataOverviewDataTypeName");
                // Moves the reader to the LocalisableString child; ReadString then takes that
                // child's text as the label.
                reader.ReadToDescendant("LocalisableString");
                writer.WriteStartElement("LocalisableString");
                string value = reader.ReadString();
                writer.WriteString(value);
                writer.WriteEndElement();
                if (value == "DataOverviewSupportedFiles")
                {
                    _readingDataOverviewSupportedFiles = true;
                }

                return true;
            }

            if (reader.IsStartElement("DataOverviewSize") && _readingDataOverviewSupportedFiles)
            {
                writer.WriteStartElement("DataOverviewSize");
                string value = reader.ReadString();
                writer.WriteString(value);

                // Throws FormatException if the text is empty or not a number in invariant format.
                _supportedBefore = Decimal.Parse(value, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
                // Cleared so that later DataOverviewSize elements from other rows are not
                // captured.
                _readingDataOverviewSupportedFiles = false;
                return true;
            }

            // Not writing the content of the Reclaimed element
            if (reader.IsStartElement("Reclaimed"))
            {
                _readingReclaimed = true;
                return false;
            }

            if (reader.IsStartElement("ReclaimedSize") && _readingReclaimed)
            {
                writer.WriteStartElement("ReclaimedSize");
                string value = reader.ReadString();
                writer.WriteString(value);

                _supportedReclaimed = Decimal.Parse(value, CultureInfo.InvariantCulture);
                // For example, a before size of 500 and a reclaimed size of 120 give an after size
                // of 380; if no before size was read yet, the result is negative.
                _supportedAfter = _supportedBefore - _supportedReclaimed;
                writer.WriteEndElement();
                _readingReclaimed = false;
                return true;
            }

            // Only the first OptimizableBreakDown is replaced; later ones fail this test and fall
            // through to the final return.
            if (reader.IsStartElement("OptimizableBreakDown") && !_writtenXml)
            {
                WriteSupportedFilesXmlElement(writer);
                _writtenXml = true;

                // Don't write out the complete element for Supported Files
                return false;
            }
            return false;
        }

        private void WriteSupportedFilesSchemaElement(XmlWriter writer)
        {
            writer.WriteStartElement("element", XMLSCHEMA);
            writer.WriteAttributeString("name", "SupportedFiles");
            writer.WriteStartElement("complexType", XMLSCHEMA);
            writer.WriteStartElement("sequence", XMLSCHEMA);
            // The xs prefix in these type values is plain attribute text, so it resolves only if
            // the output document binds xs to the schema namespace.
            WriteXmlSchemaElement(writer, "BeforeSize", "xs:decimal");
            WriteXmlSchemaElement(writer, "AfterSize", "xs:decimal");
            WriteXmlSchemaElement(writer, "ReclaimedSize", "xs:decimal");

            // These three calls close sequence, complexType and element, in the reverse order they
            // were opened.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private void WriteXmlSchemaElement(XmlWriter writer, string name, string type)
        {
            writer.WriteStartElement("element", XMLSCHEMA);
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("type", type);
            writer.WriteEndElement();
        }

        private void WriteSupportedFilesXmlElement(XmlWriter writer)
        {
            writer.WriteStartElement("SupportedFiles");
            // Written in invariant culture, matching the culture used to parse the incoming sizes.
            WriteXmlElementWithContent(writer, "BeforeSize", _supportedBefore.ToString(CultureInfo.InvariantCulture));
            WriteXmlElementWithContent(writer, "AfterSize", _supportedAfter.ToString(CultureInfo.InvariantCulture));
            WriteXmlElementWithContent(writer, "ReclaimedSize", _supportedReclaimed.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        private void WriteXmlElementWithContent(XmlWriter writer, string name, string value)
        {
            writer.WriteStartElement(name);
            writer.WriteString(value);
            writer.WriteEndElement();
        }
    }
}
