using System.Collections.Generic;

namespace SharedCS
{
    /// <summary>
    /// The saved list of locations.
    /// </summary>
    public class PersistLocations
    {
        public PersistLocations(List<PersistedLocation> locations)
        {
            Locations = locations;
        }

        public List<PersistedLocation> Locations { get; set; }
    }
}
