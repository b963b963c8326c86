using System;
using System.IO;

namespace SharedCS
{
    /// <summary>
    /// Path tests for folder locations. Paths compare without regard to case, as the scanned
    /// file systems do.
    /// </summary>
    public static class BasicPathUtils
    {
        /// <summary>
        /// Mapped drive letters would be turned into their network share here; this file system
        /// has none, so only a trailing separator is removed.
        /// </summary>
        public static string EnsureUNCpath(string path)
        {
            return TrimTrailingSeparator(path);
        }

        public static bool IsPathNetworkPath(string path)
        {
            return path.StartsWith(@"\\");
        }

        public static bool PathIsRoot(string path)
        {
            return !string.IsNullOrEmpty(path) && TrimTrailingSeparator(path) == TrimTrailingSeparator(Path.GetPathRoot(path));
        }

        /// <summary>
        /// "/a/b" is a child of "/a"; "/ab" is not.
        /// </summary>
        public static bool PathAIsChildOfOrSameAsPathB(string pathA, string pathB)
        {
            string a = TrimTrailingSeparator(pathA);
            string b = TrimTrailingSeparator(pathB);
            if (string.Equals(a, b, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            string parent = b.EndsWith(Path.DirectorySeparatorChar.ToString()) ? b : b + Path.DirectorySeparatorChar;
            return a.StartsWith(parent, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the folder or any folder above it is a reparse point (a link).
        /// </summary>
        public static bool PathIsInReparsePoint(string path)
        {
            for (var dir = new DirectoryInfo(path); dir != null; dir = dir.Parent)
            {
                if (dir.Exists && (dir.Attributes & FileAttributes.ReparsePoint) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static string TrimTrailingSeparator(string path)
        {
            if (string.IsNullOrEmpty(path) || path == Path.GetPathRoot(path))
            {
                return path;
            }
            return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }
}
