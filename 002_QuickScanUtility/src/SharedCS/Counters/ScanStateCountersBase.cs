using System;
using System.Collections.Generic;

namespace SharedCS.Counters
{
    /// <summary>
    /// The figures a scan gathers: a counter for each supported type, totals for supported,
    /// unsupported and all files, a counter for each unsupported extension, the folders that could
    /// not be read, and how and when the scan ran.
    /// </summary>
    public class ScanStateCountersBase
    {
        private readonly Dictionary<string, TypeCounter> _unOptimizableTypes = new Dictionary<string, TypeCounter>();

        public TypeCounter TotalCount { get; } = new TypeCounter("Total");
        public TypeCounter SupportedCount { get; } = new TypeCounter("Supported");
        public TypeCounter UnsupportedCount { get; } = new TypeCounter("Unsupported");
        public TypeCounter PowerPointCount { get; } = new TypeCounter("PPT");
        public TypeCounter WordCount { get; } = new TypeCounter("DOC");
        public TypeCounter ExcelCount { get; } = new TypeCounter("XLS");
        public TypeCounter PDFCount { get; } = new TypeCounter("PDF");
        public TypeCounter JPEGCount { get; } = new TypeCounter("JPG");
        public TypeCounter ZipCount { get; } = new TypeCounter("ZIP");
        public TypeCounter TIFFCount { get; } = new TypeCounter("TIF");
        public TypeCounter PNGCount { get; } = new TypeCounter("PNG");

        public List<string> InaccessibleFolders { get; } = new List<string>();
        public ReportStatus Status { get; set; }
        public string ErrorMsg { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        /// <summary>
        /// The unsupported types, largest total size first.
        /// </summary>
        public IList<ITypeCounter> UnOptimizableTypes
        {
            get
            {
                var types = new List<ITypeCounter>(_unOptimizableTypes.Values);
                types.Sort((a, b) => b.TotalFileSize.CompareTo(a.TotalFileSize));
                return types;
            }
        }

        public void AddUnOptimizableFile(string typeName, ulong fileSize)
        {
            TypeCounter counter;
            if (!_unOptimizableTypes.TryGetValue(typeName, out counter))
            {
                counter = new TypeCounter(typeName);
                _unOptimizableTypes.Add(typeName, counter);
            }
            counter.Add(fileSize, 0);
        }
    }
}
