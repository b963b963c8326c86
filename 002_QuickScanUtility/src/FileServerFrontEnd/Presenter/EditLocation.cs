/*
 * Presenter for editing an existing scan location through the add-location view put into edit
 * mode. OnEditLocation must run first: it stores the location being edited, fills the view with
 * its profiles and path, and shows the view. OnPathSelected checks each chosen path against the
 * model's cached locations and sends the view a warning string, where empty means acceptable.
 * OnWarningChanged turns that string into warning visibility and the OK button state. OnAcceptPath
 * converts the chosen path to UNC form and writes it and the chosen profiles to the model.
 */
using System.Collections.Generic;
using System.IO;
using SharedCS;
using SharedCS.Locations.Model;
using SharedCS.Locations.View;
using SharedCS.Settings;
using Path = System.IO.Path;
using Resources = SharedCS.Properties.Resources;

namespace FileServerFrontEnd.Presenter
{
    internal class EditLocation
    {
        private readonly IAddLocation _iAddLocView;
        private readonly ILocations _iLocModel;
        private readonly IResourceAccessor _iResourcesAccessor;
        /// <summary>
        /// Set only by OnEditLocation; the other handlers read its Path, so they need
        /// OnEditLocation to have been called first.
        /// </summary>
        private Location _locBeingEdited;

        public EditLocation(IAddLocation iAddLocView, ILocations iLocModel, IResourceAccessor iResourcesAccessor)
        {
            _iAddLocView = iAddLocView;
            _iLocModel = iLocModel;
            _iResourcesAccessor = iResourcesAccessor;
        }

        public void OnEditLocation(Location loc)
        {
            _locBeingEdited = loc;

            _iAddLocView.IsEditMode = true;

            _iAddLocView.SetTitleText(_iResourcesAccessor.EditFolderWindowTitle);

            // Profile names are looked up from the stored IDs so the view receives both name and
            // ID for each profile.
            ProfileNameIdPair sttingsProfNameIdPair = new ProfileNameIdPair(_iLocModel.GetSettingsProfileNameFromId(loc.SettingsProfID), loc.SettingsProfID);
            ProfileNameIdPair filetypesProfNameIdPair = new ProfileNameIdPair(_iLocModel.GetFileTypesProfileNameFromId(loc.FiletypesProfID), loc.FiletypesProfID);

            _iAddLocView.SetSettingsId(sttingsProfNameIdPair);
            _iAddLocView.SetFileTypesId(filetypesProfNameIdPair);
            _iAddLocView.SetInitialControlsState();
            _iAddLocView.SelectFolderPath(loc.Path);
            _iAddLocView.ShowAddLocationView();
        }

        public void OnAcceptPath(string selPath, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID)
        {
            selPath = BasicPathUtils.EnsureUNCpath(selPath);

            // The model entry to replace is found by its previous path, and it is saved as an
            // include rule.
            _iLocModel.EditLocation(_locBeingEdited.Path, selPath, settingsProfID, filetypesProfID, Location.RuleType.INCLUDE);
        }

        public void OnPathSelected(string selPath, UniqueProfileID settingsId, UniqueProfileID filetypesId)
        {
            string tmpStr = string.Empty;
            // CheckPath reports a problem by filling tmpStr; any warning it sets skips every later
            // check, and its return value is the path used by those checks.
            string noDrives = _iLocModel.CheckPath(selPath, ref tmpStr, _iResourcesAccessor);
            if (string.Empty == tmpStr)
            {
                Location parentMatch = null;
                List<Location> cachedLocations = _iLocModel.CachedLocations;
                bool hasExcludeRules = LocationUtils.RootFolderPathContainsExcludeRules(_locBeingEdited, cachedLocations);

                // Three cases: the new path is inside or equal to the current location; otherwise,
                // with no exclude rules, it must be new and exist; otherwise it must contain the
                // current location.
                if (BasicPathUtils.PathAIsChildOfOrSameAsPathB(noDrives, _locBeingEdited.Path))
                {
                    // Parent folder cannot be a child of an existing location that has sub-folder rules.
                    // Parent folders cannot be at the same level as any sub-folder rules or they
                    // would logically make the sub-folder rule redundant since they would
                    // end up being sub-folders of the parent!
                    string parentPath = LocationUtils.GetCommonParentPathOfSubFolderRules(_locBeingEdited, cachedLocations);
                    if (parentPath != null)
                    {
                        // A root path leaves the parent empty.
                        string trimmedLocationParent = "";
                        if (BasicPathUtils.PathIsRoot(noDrives) == false)
                        {
                            // Drops the last path segment, so a\b\c gives a\b.
                            trimmedLocationParent = noDrives.Substring(0, noDrives.LastIndexOf(Path.DirectorySeparatorChar.ToString()));
                        }

                        // If this location path + sub-folder rules has sub-folder rules and 
                        // the new parent location path is below this location's parent path 
                        // then we have to fail the edit.
                        if (BasicPathUtils.PathAIsChildOfOrSameAsPathB(trimmedLocationParent, parentPath))
                        {
                            tmpStr = _iResourcesAccessor.LocationSameLevelAsSubFolderRulesWarning;
                        }
                    }
                }
                else if (hasExcludeRules == false)
                {
                    // parentMatch is set when the cached list already holds a location matching
                    // this candidate.
                    LocationUtils.GetMatchedLocationIfAlreadyInList(new Location(noDrives, settingsId, filetypesId, Location.RuleType.INCLUDE, true),
                        cachedLocations,
                        ref parentMatch);

                    if (parentMatch != null)
                    {
                        tmpStr = Resources.LocationAlreadyAddedWarningString;
                    }
                    else if (!Directory.Exists(noDrives))
                    {
                        tmpStr = Resources.NotFileSystemDirWarningString;
                    }
                }
                else
                {
                    // With exclude rules under the current location, the new path must be the same
                    // as or a parent of the current path.
                    if (BasicPathUtils.PathAIsChildOfOrSameAsPathB(_locBeingEdited.Path, noDrives) == false)
                    {
                        tmpStr = _iResourcesAccessor.LocationHasExcludeRulesWarning;
                    }
                }
            }

            // Sent even when empty, so a cleared warning reaches the view.
            _iAddLocView.ChangeWarning(tmpStr);
        }

        public void OnWarningChanged(string warning)
        {
            // An empty string means no warning; only then is OK enabled.
            _iAddLocView.SetWarningVisibility(warning != string.Empty);
            _iAddLocView.SetOKEnabled(warning == string.Empty);
        }
    }
}
