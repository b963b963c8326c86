using System;
using System.IO;

namespace SharedCS.LicenceDialog
{
    /// <summary>
    /// Names the licence agreement file for a language; the files are shipped beside the program.
    /// </summary>
    public abstract class LicenceProviderBase
    {
        protected abstract string LicenceForLanguage(string langId);

        public abstract string DialogTitle { get; }

        public string GetLicenceText(string langId)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LicenceForLanguage(langId)));
        }
    }
}
