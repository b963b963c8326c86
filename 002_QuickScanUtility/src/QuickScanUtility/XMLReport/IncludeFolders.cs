using System.Collections.Generic;

namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    /// <summary>
    /// Gathers the paths of the scanned folders and writes them in the order they were added.
    /// </summary>
    public class IncludeFolders
    {
        public void AddFolderPath(string Path)
        {
            FolderPaths.Add(Path);
        }

        public void ToXML(XmlWriter writer)
        {
            writer.WriteStartElement("IncludeFolders");
            foreach (string path in FolderPaths)
            {
                writer.WriteStartElement("IncludeFolderPath");
                writer.WriteElementString("IncludeFolderPathName", path);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private List<string> FolderPaths = new List<string>();
    }
}
