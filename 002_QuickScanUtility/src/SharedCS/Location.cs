using SharedCS.Settings;

namespace SharedCS
{
    /// <summary>
    /// A folder to scan. A root folder reports FolderTree as its type; a rule below a root reports
    /// whether it includes or excludes its sub-folder.
    /// </summary>
    public class Location
    {
        public enum RuleType
        {
            INCLUDE,
            EXCLUDE,
            FolderTree
        }

        private readonly RuleType _ruleType;
        private readonly bool _isRootPath;

        public Location(string path, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID, RuleType ruleType, bool isRootPath)
        {
            Path = path;
            SettingsProfID = settingsProfID;
            FiletypesProfID = filetypesProfID;
            _ruleType = ruleType;
            _isRootPath = isRootPath;
        }

        public string Path { get; private set; }
        public UniqueProfileID SettingsProfID { get; private set; }
        public UniqueProfileID FiletypesProfID { get; private set; }

        public RuleType FolderType
        {
            get { return _isRootPath ? RuleType.FolderTree : _ruleType; }
        }
    }
}
