using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace ReportViewer {
    /// <summary>
    /// Defines the log filter so that only the last 30 days of logs are reported.
    /// </summary>
    public class XmlFilterOptimizedReportLast30Days : XmlFilter {
        private List<String> _last30Days;
        private DateTime _today;

        /// <summary>
        /// Constructs a new optimized report 30 day filter.
        /// </summary>
        public XmlFilterOptimizedReportLast30Days() : this(DateTime.Now) { }

        /// <summary>
        /// Constructs a new optimized report 30 day filter, working out
        /// whether we're outside the 30 day range by matchin against the
        /// specified parameter.
        /// </summary>
        /// <param name="today">Today's date.</param>
        public XmlFilterOptimizedReportLast30Days(DateTime today) {
            // The time of day is dropped so that the day difference counts whole calendar days.
            _today = new DateTime(today.Year, today.Month, today.Day);
        }

        /// <summary>
        /// The logic for the filter.
        /// </summary>
        /// <param name="xmlReader">Reader for getting the Xml to process.</param>
        /// <param name="xmlWriter">Writer for writing the Xml output.</param>
        /// <returns>True if an action has been performed, false otherwise.</returns>
        protected override bool ProcessNode(XmlReader xmlReader, XmlWriter xmlWriter) {
            if (xmlReader.IsStartElement(@"Optimize")) {
                // The list exists only from an Optimize start onward, so DateEntry elements must
                // come after one. Returning false leaves this element to normal processing.
                _last30Days = new List<string>();
                return false;
            }

            if (xmlReader.IsStartElement(@"DateEntry")) {
                xmlReader.ReadToDescendant(@"Date");
                String name = xmlReader.ReadString();
                // Dates are parsed with the invariant culture, and text that does not parse
                // throws.
                var dateValue = DateTime.Parse(name, DateTimeFormatInfo.InvariantInfo);

                var since = _today.Subtract(dateValue);
                var entryBuilder = new StringBuilder();

                entryBuilder.Append(@"<DateEntry>");
                entryBuilder.AppendFormat(@"<Date>{0}</Date>", name);
                xmlReader.ReadEndElement();

                // The remaining child elements are copied verbatim until the DateEntry end is
                // reached.
                while (xmlReader.IsStartElement()) {
                    entryBuilder.Append(xmlReader.ReadOuterXml());
                }

                entryBuilder.Append(@"</DateEntry>");

                // With today as the 10th, an entry dated the 1st is 9 days old and is held back.
                // One dated 30 or more days earlier stays under Daily. Future dates give negative
                // days and are held back too.
                if (since.Days < 30) {
                    _last30Days.Add(entryBuilder.ToString());
                } else {
                    xmlWriter.WriteRaw(entryBuilder.ToString());                    
                }

                return true;
            } else if ((XmlNodeType.EndElement == xmlReader.NodeType)
                && (@"Daily" == xmlReader.LocalName)) {

                // Daily is closed first, so LastThirtyDaily becomes its sibling, holding recent
                // entries in their original order.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement(@"LastThirtyDaily");
                foreach (string tempString in _last30Days) {
                    xmlWriter.WriteRaw(tempString);
                }
                xmlWriter.WriteEndElement();

                return true;
            }
                
            return false;
        }
    }
}
