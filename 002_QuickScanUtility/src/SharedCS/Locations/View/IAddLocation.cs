using FileServerFrontEnd;

namespace SharedCS.Locations.View
{
    /// <summary>
    /// The folder dialog as the add and edit presenters use it.
    /// </summary>
    public interface IAddLocation
    {
        bool IsEditMode { set; }
        void ShowAddLocationView();
        void ChangeWarning(string warning);
        void SetWarningVisibility(bool isVisible);
        void SetOKEnabled(bool state);
        void SetInitialControlsState();
        void SetTitleText(string title);
        void SetSettingsId(ProfileNameIdPair settingsId);
        void SetFileTypesId(ProfileNameIdPair filetypesId);
        void SelectFolderPath(string pathToSelect);
    }
}
