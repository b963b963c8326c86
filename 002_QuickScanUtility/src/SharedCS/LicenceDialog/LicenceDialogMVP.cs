using FileServerFrontEnd.View;

namespace SharedCS.LicenceDialog
{
    /// <summary>
    /// Shows the licence agreement for the given language id in a new licence dialog each time it
    /// is asked; a null id gives the provider's default agreement.
    /// </summary>
    public class LicenceDialogMVP
    {
        private readonly LicenceProviderBase _licenceProvider;
        private readonly string _langId;

        public LicenceDialogMVP(LicenceProviderBase licenceProvider, IResourceAccessor resourceAccessor, string langId)
        {
            _licenceProvider = licenceProvider;
            _langId = langId;
        }

        public void OnShowLicence()
        {
            using (var dialog = new QuickScanUtility.LicenceDialog())
            {
                dialog.Text = _licenceProvider.DialogTitle;
                ILicence view = dialog;
                view.ShowLicenceView(_licenceProvider.GetLicenceText(_langId));
            }
        }
    }
}
