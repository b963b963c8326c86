namespace SharedCS
{
    /// <summary>
    /// A location as the folder list shows it: with its profile names and whether it still
    /// exists on disk.
    /// </summary>
    public class LocationDisplayable
    {
        public LocationDisplayable(Location location, string settingsProfName, string fileTypesProfName, bool exists)
        {
            Location = location;
            SettingsProfName = settingsProfName;
            FileTypesProfName = fileTypesProfName;
            Exists = exists;
        }

        public Location Location { get; private set; }
        public string SettingsProfName { get; private set; }
        public string FileTypesProfName { get; private set; }
        public bool Exists { get; private set; }
    }
}
