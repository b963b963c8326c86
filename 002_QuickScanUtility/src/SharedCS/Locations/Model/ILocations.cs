/*
 * Lists the operations, path checks and profile name lookups that a location presenter calls;
 * LocationsModel implements it.
 */
using System.Collections.Generic;
using SharedCS.Settings;

namespace SharedCS.Locations.Model
{
    /// <summary>
    /// The locations model as the location presenters use it.
    /// </summary>
    public interface ILocations
    {
        List<Location> CachedLocations { get; }
        Location LocationToSelect { get; set; }
        string CurrentLocationSelection { set; }
        string GetSettingsProfileNameFromId(UniqueProfileID id);
        string GetFileTypesProfileNameFromId(UniqueProfileID id);
        /// <summary>
        /// Returns the path to be stored and may set warning through the ref argument.
        /// LocationsModel leaves warning as it was when there is nothing to warn about.
        /// </summary>
        string CheckPath(string path, ref string warning, IResourceAccessor resourceAccessor);
        void AddLocation(Location location);
        void EditLocation(string oldPath, string newPath, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID, Location.RuleType ruleType);
        void RemoveSelectedLocations(List<int> selectedIndices);
        bool PathExists(string path);
        bool PathHasAtLeastOneSubfolder(string path);
    }
}
