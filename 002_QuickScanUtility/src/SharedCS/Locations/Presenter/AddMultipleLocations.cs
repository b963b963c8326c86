using System.IO;
using SharedCS.Locations.Model;
using SharedCS.Locations.View;

namespace SharedCS.Locations.Presenter
{
    /// <summary>
    /// Presenter for the dialog that takes one folder path a line.
    /// </summary>
    public class AddMultipleLocations
    {
        private readonly IAddMultipleLocations _view;
        private readonly ILocations _model;
        private readonly IResourceAccessor _resourceAccessor;

        public AddMultipleLocations(IAddMultipleLocations view, ILocations model, IResourceAccessor resourceAccessor)
        {
            _view = view;
            _model = model;
            _resourceAccessor = resourceAccessor;
        }

        public void OnShowDialogAndAddMultipleLocations()
        {
            _view.OKEnabled = false;
            _view.ShowView();
        }

        /// <summary>
        /// OK is enabled while at least one line holds text.
        /// </summary>
        public void OnMultipleEntriesValueChanged()
        {
            bool anyPath = false;
            foreach (string line in _view.GetFolders())
            {
                anyPath |= (0 < line.Trim().Length);
            }
            _view.OKEnabled = anyPath;
        }

        /// <summary>
        /// Adds each line that names an existing folder not yet covered by the list and not inside a
        /// reparse point. Pasted lines end in '\r', so each line is trimmed first.
        /// </summary>
        public void OnAcceptPaths(string[] paths)
        {
            foreach (string line in paths)
            {
                string warning = string.Empty;
                string path = _model.CheckPath(line.Trim(), ref warning, _resourceAccessor);
                if (string.Empty == path || string.Empty != warning || !Directory.Exists(path))
                {
                    continue;
                }

                Location location = new Location(path, null, null, Location.RuleType.INCLUDE, true);
                Location parentMatch = null;
                LocationUtils.GetMatchedLocationIfAlreadyInList(location, _model.CachedLocations, ref parentMatch);
                if (null == parentMatch)
                {
                    _model.AddLocation(location);
                }
            }
        }
    }
}
