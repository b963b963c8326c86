namespace FileServerFrontEnd.View
{
    /// <summary>
    /// Shows licence text given as RTF.
    /// </summary>
    public interface ILicence
    {
        void ShowLicenceView(string licenceText);
    }
}
