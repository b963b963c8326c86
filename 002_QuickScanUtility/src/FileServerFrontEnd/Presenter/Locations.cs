/*
 * Presenter between the locations view and the locations model. OnLocationsChanged rebuilds the
 * view's rows from the model's cached list, marking each row with whether its folder exists and
 * with its profile names. OnLocationSelected stores the chosen path in the model,
 * OnRemoveSelectedLocations asks the model to drop the selected rows, and
 * OnLocationsSelectionChanged turns the view's selection into state notifications that listeners
 * receive through StateNotifications. Selected indices from the view are used directly as indices
 * into the model's cached list, so both must keep the same order.
 */
using System.Collections.Generic;


namespace FileServerFrontEnd.Presenter
{
    using System.IO;

    using FileServerFrontEnd.Model;
    using FileServerFrontEnd.View;
    using SharedCS;
    using SharedCS.Locations;

    internal class Locations
    {
        private readonly FileServerFrontEnd.View.ILocations _iLocView;
        private readonly SharedCS.Locations.Model.ILocations _iLocModel;
        private readonly LocationsStateNotificationDelegate _notificationDelegate;

        public List<Location> LocationsList
        {
            get { return _iLocModel.CachedLocations; }
        }

        public Locations( FileServerFrontEnd.View.ILocations iLocView, SharedCS.Locations.Model.ILocations iLocModel )
        {
            _iLocView = iLocView;
            _iLocModel = iLocModel;
            // Created once here and exposed through StateNotifications, so subscribers attach to
            // this single instance.
            _notificationDelegate = new LocationsStateNotificationDelegate();
        }

        public void OnLocationsChanged()
        {
            List<Location> cachedLocations = _iLocModel.CachedLocations;

            List<LocationDisplayable> locationDisplayables = new List<LocationDisplayable>();

            foreach( Location location in cachedLocations )
            {
                // Checked on every refresh; Directory.Exists yields false rather than throwing for
                // missing or unreadable paths, so one bad folder marks its row without stopping
                // the loop.
                bool pathOk = Directory.Exists( location.Path );

                LocationDisplayable displayable =
                    new LocationDisplayable(
                        location,
                        _iLocModel.GetSettingsProfileNameFromId( location.SettingsProfID ),
                        _iLocModel.GetFileTypesProfileNameFromId( location.FiletypesProfID ),
                        pathOk );

                locationDisplayables.Add( displayable );
            }

            // The view is loaded even with an empty list so old rows are replaced; the empty label
            // is then shown, and nothing in this class hides it again.
            _iLocView.LoadLocationsIntoView( locationDisplayables );

            if( 0 == locationDisplayables.Count )
            {
                _iLocView.SetEmptyLocationsLabelToVisible();
            }

            // A null location, or one with an empty path, passes an empty string to the view.
            Location location2Check = _iLocModel.LocationToSelect;
            {
                // Only set selected name if that name still exists in the model list (e.g. it wasn't just removed...):
                string selectedLocation =
                    ( ( null != location2Check ) && ( !string.IsNullOrEmpty( location2Check.Path ) ) ) ?
                        location2Check.Path : string.Empty;

                _iLocView.SetSelectedLocation( selectedLocation );
            }

        }

        public void OnLocationSelected( string path )
        {
            _iLocModel.CurrentLocationSelection = path;

            OnLocationsSelectionChanged();
        }

        public void OnRemoveSelectedLocations()
        {
            List<int> selected = _iLocView.GetLocationsListSelectedIndices();

            // Cleared before removal so a later OnLocationsChanged passes an empty selection
            // rather than a path that may just have been removed.
            _iLocModel.LocationToSelect = null;

            _iLocModel.RemoveSelectedLocations( selected );
        }

        public LocationsStateNotificationDelegate StateNotifications
        {
            get { return _notificationDelegate; }
        }

        public void OnLocationsSelectionChanged()
        {
            // Sends two counts: how many rows the view has selected and how many locations the
            // model holds.
            _notificationDelegate.NotifySelectionSizeChange( _iLocView.GetLocationsListSelectedIndices().Count );
            _notificationDelegate.NotifyNumIncludedLocationsChanged( _iLocModel.CachedLocations.Count );

            // Exactly one selected row computes both flags; zero or several rows send false for
            // both.
            if( 1 == _iLocView.GetLocationsListSelectedIndices().Count )
            {
                // Notify the View of the state of changes in the model:
                if( true == _iLocModel.PathExists( _iLocModel.CachedLocations[_iLocView.GetLocationsListSelectedIndices()[0]].Path ) )
                {
                    _notificationDelegate.NotifyThatASinglePathIsSelectedWhichExistsOnTheFileSystem( true );
                }
                else
                {
                    // Only allow to select paths that exist:
                    _notificationDelegate.NotifyThatASinglePathIsSelectedWhichExistsOnTheFileSystem( false );
                }

                Location curLoc = _iLocModel.CachedLocations[_iLocView.GetLocationsListSelectedIndices()[0]];

                // Only a FolderTree rule counts as a root with subfolders: a single selected
                // FolderTree whose path has a child folder sends true, while any other rule type
                // sends false even when it has subfolders.
                if( ( Location.RuleType.FolderTree == curLoc.FolderType ) &&
                    ( true == _iLocModel.PathHasAtLeastOneSubfolder( curLoc.Path ) ) )
                {
                    _notificationDelegate.NotifyThatASinglePathIsSelectedWhichIsRootPathWithSubfolders( true );
                }
                else
                {
                    _notificationDelegate.NotifyThatASinglePathIsSelectedWhichIsRootPathWithSubfolders( false );
                }
            }
            else
            {
                _notificationDelegate.NotifyThatASinglePathIsSelectedWhichExistsOnTheFileSystem( false );
                _notificationDelegate.NotifyThatASinglePathIsSelectedWhichIsRootPathWithSubfolders( false );
            }
        }
    }
}
