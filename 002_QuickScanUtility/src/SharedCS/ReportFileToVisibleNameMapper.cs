using System;
using System.Collections.Generic;
using System.Globalization;

namespace SharedCS
{
    /// <summary>
    /// Report files are named by the time they were written (yyyyMMddHHmmss, then a suffix). The
    /// visible name is that date and time in the user's format; a name without the stamp is shown
    /// as it is.
    /// </summary>
    public static class ReportFileToVisibleNameMapper
    {
        public static Dictionary<string, string> GenerateUserFriendlyReportNames(List<string> names)
        {
            var visibleNames = new Dictionary<string, string>();
            foreach (string name in names)
            {
                DateTime written;
                string stamp = (14 <= name.Length) ? name.Substring(0, 14) : name;
                bool stamped = DateTime.TryParseExact(stamp, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out written);
                visibleNames[name] = stamped ? written.ToString("G", CultureInfo.CurrentCulture) : name;
            }
            return visibleNames;
        }
    }
}
