/*
 * Opens the file at construction and decodes it as UTF-16 little-endian. StreamReader still
 * follows a byte order mark if one is present. The file stays open until Dispose.
 */
using System;
using System.IO;
using System.Text;

namespace SharedCS
{
    /// <summary>
    /// Reads a whole UTF-16 text file.
    /// </summary>
    public class UnicodeTextFileReader : IDisposable
    {
        private readonly StreamReader _reader;

        public UnicodeTextFileReader(string path)
        {
            _reader = new StreamReader(path, Encoding.Unicode);
        }

        public string Read()
        {
            return _reader.ReadToEnd();
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
