using System;
using System.Globalization;
using System.Xml;

namespace ReportViewer
{
    /// <summary>
    /// Adds a ReclaimedBreakDown element to an optimize report: the BeforeSize and AfterSize of
    /// every DateEntry summed, and the space reclaimed between them. It is written as the last
    /// child of Optimize. One instance handles only one document.
    /// </summary>
    public class XmlFilterOptimizedReportReclaimedBreakDown : XmlFilter
    {
        private decimal _before = 0;
        private decimal _after = 0;

        protected override bool ProcessNode(XmlReader reader, XmlWriter writer)
        {
            if (reader.IsStartElement("BeforeSize") || reader.IsStartElement("AfterSize"))
            {
                string name = reader.LocalName;
                string value = reader.ReadString();
                writer.WriteElementString(name, value);

                // Throws FormatException on empty or non-numeric text.
                decimal size = Decimal.Parse(value, CultureInfo.InvariantCulture);
                if (name == "BeforeSize")
                {
                    _before += size;
                }
                else
                {
                    _after += size;
                }
                return true;
            }

            if ((XmlNodeType.EndElement == reader.NodeType) && ("Optimize" == reader.LocalName))
            {
                writer.WriteStartElement("ReclaimedBreakDown");
                writer.WriteElementString("BeforeSize", _before.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("AfterSize", _after.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("ReclaimedSize", (_before - _after).ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();

                // The Optimize end element itself is copied after this.
                return false;
            }
            return false;
        }
    }
}
