namespace SharedCS.Locations.View
{
    /// <summary>
    /// The multiple-folders dialog as its presenter uses it.
    /// </summary>
    public interface IAddMultipleLocations
    {
        bool OKEnabled { set; }
        void ShowView();
        string[] GetFolders();
    }
}
