namespace FileServerFrontEnd
{
    /// <summary>
    /// A named profile.
    /// </summary>
    public interface IBaseProfile
    {
        ProfileNameIdPair NameAndId { get; }
    }
}
