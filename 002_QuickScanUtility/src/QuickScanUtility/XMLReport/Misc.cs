/*
 * Writes a Misc element with a status wrapped in LocalisableString, the optimizable file count and
 * a version, all passed in as strings.
 */
namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    public class Misc
    {
        private string Status;
        private string NumberOfOptimizableFiles;
        private string Version;

        public Misc(string Status, string NumberOfOptimizableFiles, string Version)
        {
            this.Status = Status;
            this.NumberOfOptimizableFiles = NumberOfOptimizableFiles;
            this.Version = Version;
        }

        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("Misc");

            writer.WriteStartElement("Status");
            writer.WriteElementString("LocalisableString", Status);
            writer.WriteEndElement();

            // The element names differ from the field names, so readers must look for
            // NumberOptimizableFiles and NXPVersion.
            writer.WriteElementString("NumberOptimizableFiles", NumberOfOptimizableFiles);
            writer.WriteElementString("NXPVersion", Version);
            writer.WriteEndElement();
        }
    }
}
