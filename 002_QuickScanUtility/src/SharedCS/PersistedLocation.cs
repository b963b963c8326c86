namespace SharedCS
{
    /// <summary>
    /// A location as it is saved.
    /// </summary>
    public class PersistedLocation
    {
        public string Path { get; set; }
        public Location.RuleType FolderType { get; set; }
    }
}
