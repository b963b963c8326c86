/*
 * Writes a Time element with start and finish timestamps and the run length split into days,
 * hours, minutes and seconds.
 */
namespace QuickScanUtility.XMLReport
{
    using System;
    using System.Globalization;
    using System.Xml;

    public class Time
    {
        public DateTime StartTime;
        public DateTime EndTime;
        /// <summary>
        /// Used with the invariant culture; it writes to the second, with no time zone or fraction.
        /// </summary>
        private string FormatString = "yyyy-MM-ddTHH:mm:ss";
        private TimeSpan runningTime;

        public Time(System.DateTime StartTime, System.DateTime EndTime)
        {
            this.StartTime = StartTime;
            this.EndTime = EndTime;
        }

        public void ToXML(XmlWriter writer)
        {
            // Recomputed on each call and split into components, not totals: 26 h 3 min 4 s gives
            // days 1, hours 2, minutes 3, seconds 4, and an end before the start gives negative
            // parts.
            runningTime = EndTime.Subtract(StartTime);
            writer.WriteStartElement("Time");
            writer.WriteElementString("StartDateTime", StartTime.ToString(FormatString, CultureInfo.InvariantCulture));
            writer.WriteElementString("FinishDateTime", EndTime.ToString(FormatString, CultureInfo.InvariantCulture));
            writer.WriteElementString("RunningTimeDays", runningTime.Days.ToString());
            writer.WriteElementString("RunningTimeHours", runningTime.Hours.ToString()); 
            writer.WriteElementString("RunningTimeMinutes", runningTime.Minutes.ToString());
            writer.WriteElementString("RunningTimeSeconds", runningTime.Seconds.ToString());
            writer.WriteEndElement();
        }
    }
}
