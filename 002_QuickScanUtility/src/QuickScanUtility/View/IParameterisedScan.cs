/*
 * View operation that starts a scan over the given locations.
 */
using System.Collections.Generic;
using SharedCS;

namespace QuickScanUtility.View
{
    public interface IParameterisedScan
    {
        void StartScan(List<Location> locations);
    }
}
