/*
 * Adds the location list given at construction to the shared scan counters base. The same list
 * object is kept and returned, not copied.
 */
using SharedCS;
using SharedCS.Counters;
using System.Collections.Generic;

namespace QuickScanUtility
{
    public class ScanStateCounters : ScanStateCountersBase
    {
        List<Location> _locations;

        public ScanStateCounters(List<Location> Locations)
        {
            _locations = Locations;
        }

        public List<Location> Locations
        {
            get { return _locations; }
        }
    }
}
