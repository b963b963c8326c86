/*
 * Picks the licence agreement RTF file by language: the Japanese file only when langId is exactly
 * "ja", so "ja-JP" or null gives the default file. The dialog title is also supplied from this
 * project's resources.
 */
using SharedCS.LicenceDialog;

namespace QuickScanUtility
{
    class QuickScanLicenceProvider : LicenceProviderBase
    {
        protected override string LicenceForLanguage(string langId)
        {
            string retVal = @"AlsaRa Quick Scan Licence Agreement.rtf";

            if (@"ja" == langId)
            {
                retVal = @"AlsaRa Quick Scan Licence Agreement_ja.rtf";
            }

            return retVal;
        }

        public override string DialogTitle { get { return Properties.Resources.QuickScanLicenceDialogTitle; } }
    }
}
