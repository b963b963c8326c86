/*
 * Writes one OptimizableBreakDown element with the four strings as child elements, in the column
 * order the report schema declares for that table. The values are written as given, with no
 * formatting or checking.
 */
namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Writes one row of the per-type breakdown: size before, estimated size after and the
    /// estimated space reclaimed.
    /// </summary>
    public class OptimizableBreakDown
    {
        public string FileType;
        public string BeforeSize;
        public string AfterSize;
        public string ReclaimedSize;

        public OptimizableBreakDown(string FileType, string BeforeSize, string AfterSize, string ReclaimedSize)
        {
            this.FileType = FileType;
            this.BeforeSize = BeforeSize;
            this.AfterSize = AfterSize;
            this.ReclaimedSize = ReclaimedSize;
        }

        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("OptimizableBreakDown");
            writer.WriteElementString("OptimizableBreakDownFileType", FileType);
            writer.WriteElementString("BeforeSize", BeforeSize);
            // The AfterSize field is written under the name AfterEstimated, which is the column
            // the schema declares.
            writer.WriteElementString("AfterEstimated", AfterSize);
            writer.WriteElementString("ReclaimedSize", ReclaimedSize);
            writer.WriteEndElement();
        }
    }
}
