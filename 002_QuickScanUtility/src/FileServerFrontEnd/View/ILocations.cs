using System.Collections.Generic;
using SharedCS;

namespace FileServerFrontEnd.View
{
    /// <summary>
    /// The folder list as the Locations presenter uses it.
    /// </summary>
    public interface ILocations
    {
        void LoadLocationsIntoView(List<LocationDisplayable> locations);
        void SetEmptyLocationsLabelToVisible();
        void SetSelectedLocation(string path);
        List<int> GetLocationsListSelectedIndices();
    }
}
