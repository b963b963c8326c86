/*
 * Collects folder paths in the order added and writes them under a single InaccessibleFolders
 * element, each as an InaccessibleFolderPath holding an InaccessibleFolderPathName.
 */
using System.Collections.Generic;


namespace QuickScanUtility.XMLReport
{
    using System.Xml;

    public class InaccessibleFolders
    {
        public void AddFolderPath(string Path)
        {
            // Duplicates are kept; each call adds one more entry.
            FolderPaths.Add(new InaccessibleFolderPath (Path));
        }

        public void ToXML(XmlWriter writer)
        {
            // With no paths added, an empty InaccessibleFolders element is still written.
            writer.WriteStartElement("InaccessibleFolders");
            
            foreach (InaccessibleFolderPath path in FolderPaths)
            {
                path.ToXML(writer);
            }
            writer.WriteEndElement();
        }

        private List<InaccessibleFolderPath> FolderPaths = new List<InaccessibleFolderPath>();
       

        /// <summary>
        /// Private to this class, so entries can only be added through AddFolderPath.
        /// </summary>
        private class InaccessibleFolderPath
        {
            public string Path;

            public InaccessibleFolderPath(string Path)
            {
                this.Path = Path;
            }

            public void ToXML(XmlWriter writer)
            {
                writer.WriteStartElement("InaccessibleFolderPath");
                        writer.WriteElementString("InaccessibleFolderPathName", Path);
                writer.WriteEndElement();
            }
        }
    }
}
