using System.IO;
using System.Xml;

namespace ReportViewer
{
    /// <summary>
    /// Base class for a single forward pass over report Xml. Each node is offered to ProcessNode;
    /// a node it does not handle is copied to the output unchanged.
    /// </summary>
    public abstract class XmlFilter
    {
        /// <summary>
        /// Reads the Xml node by node into a new document and returns a reader over the result.
        /// </summary>
        public TextReader ProcessXml(TextReader xmlReader)
        {
            var output = new StringWriter();
            var readerSettings = new XmlReaderSettings { IgnoreWhitespace = true };
            var writerSettings = new XmlWriterSettings { OmitXmlDeclaration = true };

            using (XmlReader reader = XmlReader.Create(xmlReader, readerSettings))
            using (XmlWriter writer = XmlWriter.Create(output, writerSettings))
            {
                // True from ProcessNode means the filter wrote what it wanted for the node it is
                // positioned on, so that node is consumed and the next Read moves past it.
                while (reader.Read())
                {
                    if (!ProcessNode(reader, writer))
                    {
                        CopyNode(reader, writer);
                    }
                }
            }

            return new StringReader(output.ToString());
        }

        /// <summary>
        /// Handles the reader's current node. Returns true when the node has been dealt with, false
        /// when it is to be copied as it is.
        /// </summary>
        protected abstract bool ProcessNode(XmlReader reader, XmlWriter writer);

        private static void CopyNode(XmlReader reader, XmlWriter writer)
        {
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                    // Namespace declarations are attributes too, so the prefixes the filters write
                    // (such as xs) stay bound in the output.
                    writer.WriteAttributes(reader, true);
                    if (reader.IsEmptyElement)
                    {
                        writer.WriteEndElement();
                    }
                    break;
                case XmlNodeType.EndElement:
                    writer.WriteFullEndElement();
                    break;
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
                    break;
                case XmlNodeType.CDATA:
                    writer.WriteCData(reader.Value);
                    break;
                case XmlNodeType.Comment:
                    writer.WriteComment(reader.Value);
                    break;
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    break;
            }
        }
    }
}
