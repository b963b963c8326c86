/*
 * Holds a reclaimed name and size as strings and writes one Reclaimed element, with the name
 * inside ReclaimedName as LocalisableString and the size as ReclaimedSize.
 */
namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    public class Reclaimed
    {
        public string Name;
        public string Size;

        public Reclaimed(string Name, string Size)
        {
            this.Name = Name;
            this.Size = Size;
        }

        /// <summary>
        /// Values go out unchanged, without formatting.
        /// </summary>
        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("Reclaimed");

            writer.WriteStartElement("ReclaimedName");
            writer.WriteElementString("LocalisableString", Name);
            writer.WriteEndElement();

            writer.WriteElementString("ReclaimedSize", Size);
            writer.WriteEndElement();
        }
    }
}
