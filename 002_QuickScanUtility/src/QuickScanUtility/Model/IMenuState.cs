/*
 * Model state telling whether the add-folder menu options are enabled.
 */
namespace QuickScanUtility.Model
{
    public interface IMenuState
    {
        bool MenuAddFolderStateEnabled { get; }
    }
}
