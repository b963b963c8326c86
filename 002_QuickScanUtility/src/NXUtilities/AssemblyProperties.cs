using System.Reflection;

namespace NXUtilities
{
    public static class AssemblyProperties
    {
        /// <summary>
        /// The program's version as major.minor.build, for example "1.0.0".
        /// </summary>
        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
