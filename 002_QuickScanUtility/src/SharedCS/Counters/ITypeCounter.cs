namespace SharedCS.Counters
{
    /// <summary>
    /// Totals for one kind of file.
    /// </summary>
    public interface ITypeCounter
    {
        string TypeName { get; }
        long TotalFileCount { get; }
        ulong TotalFileSize { get; }
        ulong Reclaimed { get; }
    }
}
