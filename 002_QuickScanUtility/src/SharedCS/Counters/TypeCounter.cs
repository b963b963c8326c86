namespace SharedCS.Counters
{
    /// <summary>
    /// Counts the files of one kind, their size and the space they could give back.
    /// </summary>
    public class TypeCounter : ITypeCounter
    {
        public TypeCounter(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; private set; }
        public long TotalFileCount { get; private set; }
        public ulong TotalFileSize { get; private set; }
        public ulong Reclaimed { get; private set; }

        public void Add(ulong fileSize, ulong reclaimed)
        {
            TotalFileCount++;
            TotalFileSize += fileSize;
            Reclaimed += reclaimed;
        }
    }
}
