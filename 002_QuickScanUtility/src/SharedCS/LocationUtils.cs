using System.Collections.Generic;

namespace SharedCS
{
    /// <summary>
    /// Checks of a location against the list of locations already chosen.
    /// </summary>
    public static class LocationUtils
    {
        /// <summary>
        /// Sets parentMatch to the root location in the list that is the same as, or a parent of,
        /// the given location; leaves it as it is when there is none.
        /// </summary>
        public static void GetMatchedLocationIfAlreadyInList(Location loc, List<Location> locations, ref Location parentMatch)
        {
            foreach (Location listed in locations)
            {
                if (Location.RuleType.FolderTree == listed.FolderType && BasicPathUtils.PathAIsChildOfOrSameAsPathB(loc.Path, listed.Path))
                {
                    parentMatch = listed;
                    return;
                }
            }
        }

        public static bool RootFolderPathContainsExcludeRules(Location root, List<Location> locations)
        {
            foreach (Location rule in SubFolderRules(root, locations))
            {
                if (Location.RuleType.EXCLUDE == rule.FolderType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The deepest folder that holds every sub-folder rule of the root, or null when the root
        /// has no rules.
        /// </summary>
        public static string GetCommonParentPathOfSubFolderRules(Location root, List<Location> locations)
        {
            string common = null;
            foreach (Location rule in SubFolderRules(root, locations))
            {
                string parent = System.IO.Path.GetDirectoryName(rule.Path);
                while (common != null && !BasicPathUtils.PathAIsChildOfOrSameAsPathB(parent, common))
                {
                    common = System.IO.Path.GetDirectoryName(common);
                }
                common = common ?? parent;
            }
            return common;
        }

        private static IEnumerable<Location> SubFolderRules(Location root, List<Location> locations)
        {
            foreach (Location loc in locations)
            {
                if (Location.RuleType.FolderTree != loc.FolderType && BasicPathUtils.PathAIsChildOfOrSameAsPathB(loc.Path, root.Path))
                {
                    yield return loc;
                }
            }
        }
    }
}
