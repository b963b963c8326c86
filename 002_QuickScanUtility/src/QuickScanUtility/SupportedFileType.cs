/*
 * Classifies files into a few known kinds by extension. FromPath takes a path's last extension,
 * lowercases it and looks it up in a fixed table. Any extension not in the table, including none
 * at all, gives Unknown.
 */
namespace QuickScanUtility
{
    using System.Collections.Generic;
    using System.IO;


    public class SupportedFileType
    {
        /// <summary>
        /// Unknown is -1; the rest count up in declaration order, from PowerPoint at 0 to TIFF at
        /// 6.
        /// </summary>
        public enum Type
        {
            Unknown = -1,
            PowerPoint = 0,
            Word,
            Excel,
            PDF,
            JPEG,
            ZIP,
            TIFF,
        }

        /// <summary>
        /// Keys are lowercase and include the leading dot; the dictionary compares them
        /// case-sensitively, so callers must lowercase first.
        /// </summary>
        static Dictionary<string, Type> TypeExtensions = new Dictionary<string, Type>
        {
            { ".ppt", Type.PowerPoint },
            { ".pot", Type.PowerPoint },
            { ".pps", Type.PowerPoint },
            { ".ppa", Type.PowerPoint },
            { ".ppam", Type.PowerPoint },
            { ".pptx", Type.PowerPoint },
            { ".potx", Type.PowerPoint },
            { ".ppsx", Type.PowerPoint },
            { ".sldx", Type.PowerPoint },
            { ".pptm", Type.PowerPoint },
            { ".potm", Type.PowerPoint },
            { ".ppsm", Type.PowerPoint },
            { ".sldm", Type.PowerPoint },

            { ".docx", Type.Word },
            { ".docm", Type.Word },
            { ".doc", Type.Word },
            { ".dotx", Type.Word },
            { ".dotm", Type.Word },
            { ".dot", Type.Word },

            { ".xlsx", Type.Excel },
            { ".xlsm", Type.Excel },
            { ".xls", Type.Excel },
            { ".xltx", Type.Excel },
            { ".xltm", Type.Excel },
            { ".xlt", Type.Excel },

            { ".pdf", Type.PDF },

            { ".jpeg", Type.JPEG },
            { ".jpg", Type.JPEG },
            { ".jpe", Type.JPEG },
            { ".jfif", Type.JPEG },
            { ".jif", Type.JPEG },
            { ".jfi", Type.JPEG },

            { ".zip", Type.ZIP },

            { ".tiff", Type.TIFF },
            { ".tif", Type.TIFF },
        };

        public static Type FromExtension(string ext)
        {
            Type result;
            // Called directly, ".DOCX" or "docx" gives Unknown; only a dotted lowercase key
            // matches.
            if (!TypeExtensions.TryGetValue(ext, out result))
            {
                result = Type.Unknown;
            }
            return result;
        }

        public static Type FromPath(string path)
        {
            // For example "Q3 Report.PDF" becomes ".pdf" and maps to PDF, while "archive.tar.zip"
            // uses only ".zip".
            return FromExtension(GetCanonicalExtension(path));
        }

        public static string GetCanonicalExtension(string path)
        {
            // Invariant lowercasing keeps the result the same under any current culture.
            return Path.GetExtension(path).ToLowerInvariant();
        }
    }
}
