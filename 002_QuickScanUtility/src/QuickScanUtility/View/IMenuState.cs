/*
 * View setter enabling or disabling the add-folder menu options.
 */
namespace QuickScanUtility.View
{
    public interface IMenuState
    {
        void SetMenuAddFolderOptionsEnabled(bool enabled);
    }
}
