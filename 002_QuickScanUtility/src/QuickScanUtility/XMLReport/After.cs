/*
 * Writes an After element. Its AfterName holds Name inside a LocalisableString, the element
 * XmlStringLocaliser replaces, and AfterSize follows; both values are written as given.
 */
namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Writes the After section in the same shape as Before.
    /// </summary>
    public class After
    {
        public string Name;
        public string Size;

        public After(string Name, string Size)
        {
            this.Name = Name;
            this.Size = Size;
        }

        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("After");

            writer.WriteStartElement("AfterName");
            writer.WriteElementString("LocalisableString", Name);
            writer.WriteEndElement();

            writer.WriteElementString("AfterSize", Size);
            writer.WriteEndElement();
        }
    }
}
