/*
 * Keeps the in-memory list of scan locations and mirrors it to an IPersistLocations store. The
 * constructor fills the list from GetIncludedLocations. AddLocation, EditLocation and
 * RemoveSelectedLocations change the list and then call SaveAndNotify, which writes the whole list
 * through SetIncludedLocations and raises LocationsChanged. CachedLocations returns the live list
 * itself, so the indices given to RemoveSelectedLocations are positions in that same list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FileServerFrontEnd;
using SharedCS.Settings;

namespace SharedCS.Locations.Model
{
    /// <summary>
    /// The list of locations to scan. It is loaded from its persistence when built and saved back
    /// after every change, and LocationsChanged is raised after each change.
    /// </summary>
    public class LocationsModel : ILocations
    {
        public delegate void LocationsChangedHandler();

        public event LocationsChangedHandler LocationsChanged;

        private readonly IPersistLocations _persistLocations;
        private readonly List<IBaseProfile> _settingsProfiles;
        private readonly List<IBaseProfile> _fileTypesProfiles;
        private readonly List<Location> _locations = new List<Location>();

        /// <summary>
        /// Null profile lists mean no profiles, so every profile name is empty.
        /// </summary>
        public LocationsModel(IPersistLocations persistLocations, List<IBaseProfile> settingsProfiles, List<IBaseProfile> fileTypesProfiles, LocationsChangedHandler locationsChanged)
        {
            _persistLocations = persistLocations;
            _settingsProfiles = settingsProfiles;
            _fileTypesProfiles = fileTypesProfiles;
            LocationsChanged += locationsChanged;

            // The message starts out wrapping an empty list, and its Body.Locations are read after
            // the store has been given the message.
            var message = new StructuredMessage<PersistLocations>(new PersistLocations(new List<PersistedLocation>()));
            _persistLocations.GetIncludedLocations(message);
            foreach (PersistedLocation persisted in message.Body.Locations)
            {
                // Profile IDs are not persisted, so loaded locations get null IDs. An entry saved
                // as FolderTree is rebuilt as a root path, and any other type is rebuilt as a
                // rule.
                _locations.Add(new Location(persisted.Path, null, null, persisted.FolderType, Location.RuleType.FolderTree == persisted.FolderType));
            }
        }

        public List<Location> CachedLocations
        {
            get { return _locations; }
        }

        public Location LocationToSelect { get; set; }

        public string CurrentLocationSelection { private get; set; }

        public string GetSettingsProfileNameFromId(UniqueProfileID id)
        {
            return ProfileName(_settingsProfiles, id);
        }

        public string GetFileTypesProfileNameFromId(UniqueProfileID id)
        {
            return ProfileName(_fileTypesProfiles, id);
        }

        /// <summary>
        /// Returns the path as it is to be stored; a path inside a reparse point sets the warning.
        /// </summary>
        public string CheckPath(string path, ref string warning, IResourceAccessor resourceAccessor)
        {
            string noDrives = BasicPathUtils.EnsureUNCpath(path);
            if (!string.IsNullOrEmpty(noDrives) && BasicPathUtils.PathIsInReparsePoint(noDrives))
            {
                warning = resourceAccessor.ReparsePointSelectedWarning;
            }
            return noDrives;
        }

        public void AddLocation(Location location)
        {
            _locations.Add(location);
            LocationToSelect = location;
            SaveAndNotify();
        }

        public void EditLocation(string oldPath, string newPath, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID, Location.RuleType ruleType)
        {
            // Matches on the exact, case-sensitive path, and the first match wins. An unknown
            // oldPath changes nothing and triggers no save or notification.
            int index = _locations.FindIndex(loc => loc.Path == oldPath);
            if (0 <= index)
            {
                // Whether the entry is a root comes from the old entry, not from ruleType, so an
                // edited root stays FolderTree whatever ruleType is passed.
                _locations[index] = new Location(newPath, settingsProfID, filetypesProfID, ruleType, Location.RuleType.FolderTree == _locations[index].FolderType);
                LocationToSelect = _locations[index];
                SaveAndNotify();
            }
        }

        /// <summary>
        /// The indices are positions in CachedLocations.
        /// </summary>
        public void RemoveSelectedLocations(List<int> selectedIndices)
        {
            // Removing from the highest index down keeps the lower indices valid. For example,
            // removing 1 and 3 from five entries deletes index 3 first, then index 1. A repeated
            // index removes two different entries.
            var sorted = new List<int>(selectedIndices);
            sorted.Sort();
            sorted.Reverse();
            foreach (int index in sorted)
            {
                _locations.RemoveAt(index);
            }
            // Saves and notifies even when the index list is empty.
            SaveAndNotify();
        }

        public bool PathExists(string path)
        {
            return Directory.Exists(path);
        }

        public bool PathHasAtLeastOneSubfolder(string path)
        {
            try
            {
                // Counts only direct sub-folders, so this is true when the folder has at least one
                // child folder.
                return 0 < Directory.GetDirectories(path).Length;
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                // A folder that can't be read, or no longer exists.
                return false;
            }
        }

        private void SaveAndNotify()
        {
            // Only the path and folder type are written, which is all the constructor restores.
            _persistLocations.SetIncludedLocations(_locations.ConvertAll(loc => new PersistedLocation { Path = loc.Path, FolderType = loc.FolderType }));
            if (null != LocationsChanged)
            {
                LocationsChanged();
            }
        }

        private static string ProfileName(List<IBaseProfile> profiles, UniqueProfileID id)
        {
            // The first profile whose NameAndId.ID equals id supplies the name; when there is no
            // match, the name is an empty string.
            IBaseProfile profile = (null == profiles) ? null : profiles.Find(p => p.NameAndId.ID.Equals(id));
            return (null == profile) ? string.Empty : profile.NameAndId.Name;
        }
    }
}
