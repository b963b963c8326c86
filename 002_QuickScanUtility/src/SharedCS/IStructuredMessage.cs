namespace SharedCS
{
    /// <summary>
    /// A message that can be filled from its text form.
    /// </summary>
    public interface IStructuredMessage
    {
        void FromString(string message);
    }
}
