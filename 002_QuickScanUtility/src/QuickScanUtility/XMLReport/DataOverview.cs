namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Writes one DataOverview row: the data type's name in a LocalisableString child, then its
    /// size.
    /// </summary>
    public class DataOverview
    {
        public string TypeName;
        public string Size;

        public DataOverview(string TypeName, string Size)
        {
            this.TypeName = TypeName;
            this.Size = Size;
        }

        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("DataOverview");

            writer.WriteStartElement("DataOverviewDataTypeName");
            writer.WriteElementString("LocalisableString", TypeName);
            writer.WriteEndElement();

            writer.WriteElementString("DataOverviewSize", Size);
            writer.WriteEndElement();
        }
    }
}
