using System.Collections.Generic;

namespace SharedCS
{
    /// <summary>
    /// Where the locations model loads and saves its included locations.
    /// </summary>
    public interface IPersistLocations
    {
        void GetIncludedLocations(IStructuredMessage locsData);
        void SetIncludedLocations(List<PersistedLocation> locs);
    }
}
