/*
 * Builds one folder dialog and gives it to both an add-location and an edit-location presenter
 * over the same locations model, with the main dialog's add and edit-root buttons starting each
 * flow.
 */
using FileServerFrontEnd.Presenter;
using SharedCS.Locations.Model;
using SharedCS.Locations.Presenter;

namespace QuickScanUtility
{
    class AddFolderMVP
    {
        private AddFolderDlg _addFolderDlg;
        private AddLocation _addLocPres;
        private EditLocation _editLocPres;

        public AddFolderMVP(QSMainDlg mainDlg, LocationsModel locsModel, ResourceAccessor resourceAccessor)
        {
            _addFolderDlg = new AddFolderDlg();
            _addLocPres = new AddLocation(_addFolderDlg, locsModel, resourceAccessor);
            _editLocPres = new EditLocation(_addFolderDlg, locsModel, resourceAccessor);
            // Each presenter subscribes only to its own mode's events, so the dialog's edit-mode
            // flag decides which presenter gets OK clicks, path selections and warnings.
            _addFolderDlg.AddOkClicked += new AddFolderDlg.OkClickedHandler(_addLocPres.OnAcceptPath);
            _addFolderDlg.AddPathSelected += new AddFolderDlg.PathSelectedHandler(_addLocPres.OnPathSelected);
            _addFolderDlg.AddWarningChanged += new AddFolderDlg.WarningChangedHandler(_addLocPres.OnWarningChanged);
            mainDlg.AddFolderClicked += _addLocPres.OnAddLocation;
            _addFolderDlg.EditOkClicked += new AddFolderDlg.OkClickedHandler(_editLocPres.OnAcceptPath);
            _addFolderDlg.EditPathSelected += new AddFolderDlg.PathSelectedHandler(_editLocPres.OnPathSelected);
            _addFolderDlg.EditWarningChanged += new AddFolderDlg.WarningChangedHandler(_editLocPres.OnWarningChanged);
            mainDlg.EditRootFolderButtonClicked += new QSMainDlg.EditRootFolderButtonClickedHandler(_editLocPres.OnEditLocation);
        }
    }
}
