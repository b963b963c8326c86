/*
 * Collects rows of skipped unsupported file types and writes them as XML. Callers add rows with
 * AddUnsupportedFile, then ToXML writes one SkippedFilesUnsupported element that holds an
 * UnsupportedFile element for each row, in the order the rows were added. Size and reclaimed
 * values are written exactly as the strings passed in.
 */
using System.Collections.Generic;

namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Gathers the unsupported file types and writes them in the order they were added. A type's
    /// name is a LocalisableString, so the "FileTypeOther" row is shown in the user's language.
    /// </summary>
    public class SkippedFilesUnsupported
    {
        public void AddUnsupportedFile(string TypeName, string Size, string Reclaimed)
        {
            // Duplicates are kept, so a type added twice gives two rows.
            Files.Add(new UnsupportedFile(TypeName, Size, Reclaimed));
        }

        public void ToXML(XmlWriter writer)
        {
            // If no rows were added, the outer element is still written, with nothing inside it.
            writer.WriteStartElement("SkippedFilesUnsupported");
            foreach (UnsupportedFile file in Files)
            {
                file.ToXML(writer);
            }
            writer.WriteEndElement();
        }

        private List<UnsupportedFile> Files = new List<UnsupportedFile>();

        private class UnsupportedFile
        {
            public string TypeName;
            public string Size;
            public string Reclaimed;

            public UnsupportedFile(string TypeName, string Size, string Reclaimed)
            {
                this.TypeName = TypeName;
                this.Size = Size;
                this.Reclaimed = Reclaimed;
            }

            public void ToXML(XmlWriter writer)
            {
                writer.WriteStartElement("UnsupportedFile");
                writer.WriteStartElement("UnsupportedFileTypeName");
                // The type name is wrapped in its own LocalisableString element inside
                // UnsupportedFileTypeName rather than written as that element's text.
                writer.WriteElementString("LocalisableString", TypeName);
                writer.WriteEndElement();
                writer.WriteElementString("UnsupportedFileSize", Size);
                writer.WriteElementString("UnsupportedFileReclaimed", Reclaimed);
                writer.WriteEndElement();
            }
        }
    }
}
