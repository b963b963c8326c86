/*
 * Connects the multiple-folders dialog to an AddMultipleLocations presenter: the main dialog's
 * button asks the presenter to show it, and text changes and the OK click flow back to the
 * presenter.
 */
using SharedCS.Locations.Model;
using SharedCS.Locations.Presenter;

namespace QuickScanUtility
{
    class AddMultipleFoldersMVP
    {
        private ResourceAccessor _resourceAccessor;
        private AddMultipleFoldersDlg _addMultipleFoldersDlg;
        private AddMultipleLocations _addMultipleLocsPres;

        public AddMultipleFoldersMVP(QSMainDlg mainDlg, LocationsModel locsModel)
        {
            // The presenter gets its own new ResourceAccessor, separate from the static
            // ResourceAccessor.Accessor the dialog hands its base class.
            _resourceAccessor = new ResourceAccessor();
            _addMultipleFoldersDlg = new AddMultipleFoldersDlg();
            _addMultipleLocsPres = new AddMultipleLocations(_addMultipleFoldersDlg, locsModel, _resourceAccessor);
            mainDlg.AddMultipleFoldersClicked += new DlgEventHandler(_addMultipleLocsPres.OnShowDialogAndAddMultipleLocations);
            _addMultipleFoldersDlg.MultipleEntriesValueChanged += new AddMultipleFoldersDlg.MultipleEntriesValueChangedHandler(_addMultipleLocsPres.OnMultipleEntriesValueChanged);
            _addMultipleFoldersDlg.OkClicked += new AddMultipleFoldersDlg.OkClickedHandler(_addMultipleLocsPres.OnAcceptPaths);
        }
    }
}
