using System.IO;
using SharedCS.Locations.Model;
using SharedCS.Locations.View;
using SharedCS.Settings;
using Resources = SharedCS.Properties.Resources;

namespace SharedCS.Locations.Presenter
{
    /// <summary>
    /// Presenter for adding a root folder through the folder dialog. OK stays disabled until a
    /// folder that passes the checks is selected.
    /// </summary>
    public class AddLocation
    {
        private readonly IAddLocation _iAddLocView;
        private readonly ILocations _iLocModel;
        private readonly IResourceAccessor _iResourcesAccessor;

        public AddLocation(IAddLocation iAddLocView, ILocations iLocModel, IResourceAccessor iResourcesAccessor)
        {
            _iAddLocView = iAddLocView;
            _iLocModel = iLocModel;
            _iResourcesAccessor = iResourcesAccessor;
        }

        public void OnAddLocation()
        {
            _iAddLocView.IsEditMode = false;
            _iAddLocView.SetTitleText(Resources.AddFolderWindowTitle);
            _iAddLocView.SetInitialControlsState();
            _iAddLocView.SetOKEnabled(false);
            _iAddLocView.ShowAddLocationView();
        }

        public void OnAcceptPath(string selPath, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID)
        {
            selPath = BasicPathUtils.EnsureUNCpath(selPath);
            _iLocModel.AddLocation(new Location(selPath, settingsProfID, filetypesProfID, Location.RuleType.INCLUDE, true));
        }

        /// <summary>
        /// Warns of a path inside a reparse point, a folder already covered by the list, or a
        /// selection that is no folder; an empty warning clears it.
        /// </summary>
        public void OnPathSelected(string selPath, UniqueProfileID settingsId, UniqueProfileID filetypesId)
        {
            string warning = string.Empty;
            string noDrives = _iLocModel.CheckPath(selPath, ref warning, _iResourcesAccessor);
            if (string.Empty == warning)
            {
                Location parentMatch = null;
                LocationUtils.GetMatchedLocationIfAlreadyInList(new Location(noDrives, settingsId, filetypesId, Location.RuleType.INCLUDE, true),
                    _iLocModel.CachedLocations,
                    ref parentMatch);

                if (parentMatch != null)
                {
                    warning = Resources.LocationAlreadyAddedWarningString;
                }
                else if (!Directory.Exists(noDrives))
                {
                    warning = Resources.NotFileSystemDirWarningString;
                }
            }
            _iAddLocView.ChangeWarning(warning);
        }

        public void OnWarningChanged(string warning)
        {
            _iAddLocView.SetWarningVisibility(warning != string.Empty);
            _iAddLocView.SetOKEnabled(warning == string.Empty);
        }
    }
}
